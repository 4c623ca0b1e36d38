/*
 * Builds a fixed dialog showing Defs.versionString; OK is both the accept and the cancel button,
 * so Enter or Escape closes it.
 */
using System;
using System.Windows.Forms;

namespace NixManager
{
    /// <summary>
    /// Shows Defs.versionString.
    /// </summary>
    public class VersionForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label versionText;
        private System.Windows.Forms.Button okButton;

        public VersionForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.versionText = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // versionText
            // 
            this.versionText.Location = new System.Drawing.Point(12, 12);
            this.versionText.Name = "versionText";
            this.versionText.Size = new System.Drawing.Size(256, 72);
            this.versionText.Text = Defs.versionString;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(193, 90);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // VersionForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(280, 125);
            this.Controls.Add(this.versionText);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Version";
            this.ResumeLayout(false);
        }
    }
}
