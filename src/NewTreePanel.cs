/*
 * Builds a toolbar over a filling TreeView, shows the given title and IP, shares the caller's font
 * and image list with the tree, then gives the tree to a new SystemInfoPanel, setting its IP
 * before calling LoadData.
 */
namespace NixManager
{
  using System.Windows.Forms;
  using System.Drawing;

  /// <summary>
  /// The saved system information of one server in a read-only window of its own, filled by a
  /// SystemInfoPanel of its own tree. The tree twin of NewTextPanel.
  /// </summary>
  public class NewTreePanel : Form
  {
    private ToolStrip newTreePanelTool;
    private ToolStripLabel panelTitle;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripLabel serverIP;
    private TreeView treeView;

    public NewTreePanel(mainForm parent, string title, string ip, Font font, ImageList imageList)
    {
      // Must run first, because the fields set below are created here.
      InitializeComponent();
      this.Icon = parent.Icon;
      this.Text = title + " (Read only)";
      panelTitle.Text = " " + title;
      serverIP.Text = ip;
      treeView.Font = font;
      treeView.ImageList = imageList;

      SystemInfoPanel panel = new SystemInfoPanel(parent, treeView);
      panel.SetIP(ip);
      panel.LoadData();
    }

    private void InitializeComponent()
    {
      this.newTreePanelTool = new System.Windows.Forms.ToolStrip();
      this.panelTitle = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.serverIP = new System.Windows.Forms.ToolStripLabel();
      this.treeView = new System.Windows.Forms.TreeView();
      this.newTreePanelTool.SuspendLayout();
      this.SuspendLayout();
      // 
      // newTreePanelTool
      // 
      this.newTreePanelTool.Font = new System.Drawing.Font("Tahoma", 8F);
      this.newTreePanelTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.panelTitle,
            this.toolStripSeparator1,
            this.serverIP});
      this.newTreePanelTool.Location = new System.Drawing.Point(0, 0);
      this.newTreePanelTool.Name = "newTreePanelTool";
      this.newTreePanelTool.Size = new System.Drawing.Size(484, 25);
      this.newTreePanelTool.TabIndex = 0;
      // 
      // panelTitle
      // 
      this.panelTitle.Name = "panelTitle";
      this.panelTitle.Text = "Title";
      // 
      // serverIP
      // 
      this.serverIP.Name = "serverIP";
      this.serverIP.Text = "Server IP";
      // 
      // treeView
      // 
      this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeView.Location = new System.Drawing.Point(0, 25);
      this.treeView.Name = "treeView";
      this.treeView.Size = new System.Drawing.Size(484, 397);
      this.treeView.TabIndex = 1;
      // 
      // NewTreePanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(484, 422);
      this.Controls.Add(this.treeView);
      this.Controls.Add(this.newTreePanelTool);
      this.Font = new System.Drawing.Font("Tahoma", 9F);
      this.Name = "NewTreePanel";
      this.newTreePanelTool.ResumeLayout(false);
      this.newTreePanelTool.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
