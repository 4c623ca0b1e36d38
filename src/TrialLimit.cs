/*
 * Builds a fixed dialog whose text joins Defs.appName and Defs.trial_max_server_count; OK is both
 * the accept and the cancel button, so Enter or Escape closes it.
 */
using System;
using System.Windows.Forms;

namespace NixManager
{
    /// <summary>
    /// Tells the user that the trial version holds at most Defs.trial_max_server_count servers.
    /// </summary>
    public class TrialLimit : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label message;
        private System.Windows.Forms.Button okButton;

        public TrialLimit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.message = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // message
            // 
            this.message.Location = new System.Drawing.Point(12, 12);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(336, 48);
            this.message.Text = "This is a trial version of " + Defs.appName + ". Only " + Defs.trial_max_server_count +
                " servers are allowed in the trial version.";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(273, 66);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // TrialLimit
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(360, 101);
            this.Controls.Add(this.message);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrialLimit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Defs.dlgTitle;
            this.ResumeLayout(false);
        }
    }
}
