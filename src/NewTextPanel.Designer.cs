namespace NixManager
{
  using System.Windows.Forms;
  using System.Drawing;

  partial class NewTextPanel
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStrip newNotePanelTool;
    private System.Windows.Forms.ToolStripLabel panelTitle;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripLabel serverIP;
    private TextBox textBox;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewTextPanel));
      this.newNotePanelTool = new System.Windows.Forms.ToolStrip();
      this.panelTitle = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.serverIP = new System.Windows.Forms.ToolStripLabel();
      this.textBox = new System.Windows.Forms.TextBox();
      this.newNotePanelTool.SuspendLayout();
      this.SuspendLayout();
      // 
      // newNotePanelTool
      // 
      this.newNotePanelTool.Font = new System.Drawing.Font("Tahoma", 8F);
      this.newNotePanelTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.panelTitle,
            this.toolStripSeparator1,
            this.serverIP});
      this.newNotePanelTool.Location = new System.Drawing.Point(0, 0);
      this.newNotePanelTool.Name = "newNotePanelTool";
      this.newNotePanelTool.Size = new System.Drawing.Size(484, 25);
      this.newNotePanelTool.TabIndex = 0;
      this.newNotePanelTool.Text = "toolStrip1";
      // 
      // panelTitle
      // 
      this.panelTitle.Font = new System.Drawing.Font("Tahoma", 8F);
      this.panelTitle.Name = "panelTitle";
      this.panelTitle.Size = new System.Drawing.Size(27, 22);
      this.panelTitle.Text = "Title";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // serverIP
      // 
      this.serverIP.Name = "serverIP";
      this.serverIP.Size = new System.Drawing.Size(52, 22);
      this.serverIP.Text = "Server IP";
      // 
      // textBox
      // 
      this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBox.Location = new System.Drawing.Point(0, 25);
      this.textBox.Multiline = true;
      this.textBox.Name = "textBox";
      this.textBox.ReadOnly = true;
      this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.textBox.Size = new System.Drawing.Size(484, 397);
      this.textBox.TabIndex = 1;
      this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
      // 
      // NewTextPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(484, 422);
      this.Controls.Add(this.textBox);
      this.Controls.Add(this.newNotePanelTool);
      this.Font = new System.Drawing.Font("Tahoma", 9F);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "NewTextPanel";
      this.Text = "Note";
      this.newNotePanelTool.ResumeLayout(false);
      this.newNotePanelTool.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
