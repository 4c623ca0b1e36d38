/*
 * Builds a fixed-size dialog with an image, a welcome text naming Defs.appName, and OK and Cancel
 * buttons that Enter and Escape also press, each closing the dialog with its own DialogResult.
 */
using System;
using System.Windows.Forms;

namespace NixManager
{
    /// <summary>
    /// Startup wizard shown over an empty server list. OK returns DialogResult.OK, and the caller
    /// then opens the New Server form.
    /// </summary>
    public class StartupForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox picture;
        private System.Windows.Forms.Label message;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        public StartupForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.picture = new System.Windows.Forms.PictureBox();
            this.message = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            // 
            // picture
            // 
            this.picture.Image = global::NixManager.Properties.Resources.startup_dialog;
            this.picture.Location = new System.Drawing.Point(12, 12);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(64, 64);
            this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picture.TabStop = false;
            // 
            // message
            // 
            this.message.Location = new System.Drawing.Point(88, 12);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(280, 64);
            this.message.Text = "Welcome to " + Defs.appName + ".\n\nNo server is registered yet. Press OK to add your first server.";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(212, 88);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(293, 88);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // StartupForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(380, 123);
            this.Controls.Add(this.picture);
            this.Controls.Add(this.message);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartupForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Defs.dlgTitle;
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
