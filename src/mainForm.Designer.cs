namespace NixManager
{
    partial class mainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.mainSplit = new System.Windows.Forms.SplitContainer();
            this.subSplit1 = new System.Windows.Forms.SplitContainer();
            this.serverList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.serverListContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.serverListContextCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.serverListContextCopyIP = new System.Windows.Forms.ToolStripMenuItem();
            this.serverListContextCopyHostname = new System.Windows.Forms.ToolStripMenuItem();
            this.serverListContextCopyVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.serverListContextCopyAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.serverListContextNew = new System.Windows.Forms.ToolStripMenuItem();
            this.serverListContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.serverListContextDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.serverTypeIcons = new System.Windows.Forms.ImageList(this.components);
            this.serverTool = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.serverListCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.server_new = new System.Windows.Forms.ToolStripButton();
            this.server_edit = new System.Windows.Forms.ToolStripButton();
            this.server_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.serverListSearchKeyword = new System.Windows.Forms.ToolStripTextBox();
            this.serverListFind = new System.Windows.Forms.ToolStripButton();
            this.serverListFindNext = new System.Windows.Forms.ToolStripButton();
            this.version = new System.Windows.Forms.ToolStripButton();
            this.openDataFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exportData = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.systemOutput = new System.Windows.Forms.TreeView();
            this.sysinfoContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sysinfoContextCopytoClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.sysinfoIcons = new System.Windows.Forms.ImageList(this.components);
            this.sysinfoTool = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sysinfoIP = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.sysinfoCircle = new System.Windows.Forms.ToolStripButton();
            this.sysinfoUpdate = new System.Windows.Forms.ToolStripButton();
            this.newSysinfoPanel = new System.Windows.Forms.ToolStripButton();
            this.noteOutput = new System.Windows.Forms.TextBox();
            this.noteTool = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.noteIP = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.noteSave = new System.Windows.Forms.ToolStripButton();
            this.newNotePanel = new System.Windows.Forms.ToolStripButton();
            this.consoleOutput = new System.Windows.Forms.TextBox();
            this.consoleTool = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.consoleIP = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.consoleCommand = new System.Windows.Forms.ToolStripTextBox();
            this.consoleCircle = new System.Windows.Forms.ToolStripButton();
            this.consoleRun = new System.Windows.Forms.ToolStripButton();
            this.consoleStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.consolePing = new System.Windows.Forms.ToolStripButton();
            this.newConsolePanel = new System.Windows.Forms.ToolStripButton();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.subSplit1.Panel1.SuspendLayout();
            this.subSplit1.Panel2.SuspendLayout();
            this.subSplit1.SuspendLayout();
            this.serverListContext.SuspendLayout();
            this.serverTool.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.sysinfoContext.SuspendLayout();
            this.sysinfoTool.SuspendLayout();
            this.noteTool.SuspendLayout();
            this.consoleTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplit
            // 
            this.mainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplit.Location = new System.Drawing.Point(0, 0);
            this.mainSplit.Name = "mainSplit";
            this.mainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplit.Panel1
            // 
            this.mainSplit.Panel1.Controls.Add(this.subSplit1);
            // 
            // mainSplit.Panel2
            // 
            this.mainSplit.Panel2.Controls.Add(this.consoleOutput);
            this.mainSplit.Panel2.Controls.Add(this.consoleTool);
            this.mainSplit.Size = new System.Drawing.Size(934, 682);
            this.mainSplit.SplitterDistance = 480;
            this.mainSplit.TabIndex = 0;
            // 
            // subSplit1
            // 
            this.subSplit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subSplit1.Location = new System.Drawing.Point(0, 0);
            this.subSplit1.Name = "subSplit1";
            // 
            // subSplit1.Panel1
            // 
            this.subSplit1.Panel1.Controls.Add(this.serverList);
            this.subSplit1.Panel1.Controls.Add(this.serverTool);
            // 
            // subSplit1.Panel2
            // 
            this.subSplit1.Panel2.Controls.Add(this.splitContainer1);
            this.subSplit1.Size = new System.Drawing.Size(934, 480);
            this.subSplit1.SplitterDistance = 467;
            this.subSplit1.SplitterWidth = 3;
            this.subSplit1.TabIndex = 1;
            // 
            // serverList
            // 
            this.serverList.BackColor = System.Drawing.SystemColors.Window;
            this.serverList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.serverList.ContextMenuStrip = this.serverListContext;
            this.serverList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverList.Font = new System.Drawing.Font("Tahoma", 8F);
            this.serverList.FullRowSelect = true;
            this.serverList.GridLines = true;
            this.serverList.HideSelection = false;
            this.serverList.Location = new System.Drawing.Point(0, 25);
            this.serverList.Name = "serverList";
            this.serverList.Size = new System.Drawing.Size(467, 455);
            this.serverList.StateImageList = this.serverTypeIcons;
            this.serverList.TabIndex = 1;
            this.serverList.UseCompatibleStateImageBehavior = false;
            this.serverList.View = System.Windows.Forms.View.Details;
            this.serverList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.serverList_ColumnClick);
            this.serverList.SelectedIndexChanged += new System.EventHandler(this.serverList_SelectedIndexChanged);
            this.serverList.DoubleClick += new System.EventHandler(this.serverList_DoubleClick);
            this.serverList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.serverList_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "IP Address";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Classification";
            this.columnHeader3.Width = 85;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Hostname";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Version";
            this.columnHeader5.Width = 300;
            // 
            // serverListContext
            // 
            this.serverListContext.Font = new System.Drawing.Font("Tahoma", 9F);
            this.serverListContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverListContextCopy,
            this.toolStripSeparator14,
            this.serverListContextNew,
            this.serverListContextEdit,
            this.toolStripSeparator6,
            this.serverListContextDelete});
            this.serverListContext.Name = "serverListContext";
            this.serverListContext.Size = new System.Drawing.Size(123, 104);
            // 
            // serverListContextCopy
            // 
            this.serverListContextCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverListContextCopyIP,
            this.serverListContextCopyHostname,
            this.serverListContextCopyVersion,
            this.toolStripSeparator13,
            this.serverListContextCopyAll});
            this.serverListContextCopy.Image = global::NixManager.Properties.Resources.document;
            this.serverListContextCopy.Name = "serverListContextCopy";
            this.serverListContextCopy.Size = new System.Drawing.Size(122, 22);
            this.serverListContextCopy.Text = "Copy";
            // 
            // serverListContextCopyIP
            // 
            this.serverListContextCopyIP.Image = global::NixManager.Properties.Resources.document;
            this.serverListContextCopyIP.Name = "serverListContextCopyIP";
            this.serverListContextCopyIP.Size = new System.Drawing.Size(132, 22);
            this.serverListContextCopyIP.Text = "IP Address";
            this.serverListContextCopyIP.Click += new System.EventHandler(this.serverListContextCopyIP_Click);
            // 
            // serverListContextCopyHostname
            // 
            this.serverListContextCopyHostname.Image = global::NixManager.Properties.Resources.document;
            this.serverListContextCopyHostname.Name = "serverListContextCopyHostname";
            this.serverListContextCopyHostname.Size = new System.Drawing.Size(132, 22);
            this.serverListContextCopyHostname.Text = "Hostname";
            this.serverListContextCopyHostname.Click += new System.EventHandler(this.serverListContextCopyHostname_Click);
            // 
            // serverListContextCopyVersion
            // 
            this.serverListContextCopyVersion.Image = global::NixManager.Properties.Resources.document;
            this.serverListContextCopyVersion.Name = "serverListContextCopyVersion";
            this.serverListContextCopyVersion.Size = new System.Drawing.Size(132, 22);
            this.serverListContextCopyVersion.Text = "Version";
            this.serverListContextCopyVersion.Click += new System.EventHandler(this.serverListContextCopyVersion_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(129, 6);
            // 
            // serverListContextCopyAll
            // 
            this.serverListContextCopyAll.Image = global::NixManager.Properties.Resources.document;
            this.serverListContextCopyAll.Name = "serverListContextCopyAll";
            this.serverListContextCopyAll.Size = new System.Drawing.Size(132, 22);
            this.serverListContextCopyAll.Text = "All";
            this.serverListContextCopyAll.Click += new System.EventHandler(this.serverListContextCopyAll_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(119, 6);
            // 
            // serverListContextNew
            // 
            this.serverListContextNew.Image = global::NixManager.Properties.Resources.server;
            this.serverListContextNew.Name = "serverListContextNew";
            this.serverListContextNew.Size = new System.Drawing.Size(122, 22);
            this.serverListContextNew.Text = "New...";
            this.serverListContextNew.Click += new System.EventHandler(this.serverListContextNew_Click);
            // 
            // serverListContextEdit
            // 
            this.serverListContextEdit.Enabled = false;
            this.serverListContextEdit.Image = global::NixManager.Properties.Resources.pencil;
            this.serverListContextEdit.Name = "serverListContextEdit";
            this.serverListContextEdit.Size = new System.Drawing.Size(122, 22);
            this.serverListContextEdit.Text = "Edit...";
            this.serverListContextEdit.Click += new System.EventHandler(this.serverListContextEdit_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(119, 6);
            // 
            // serverListContextDelete
            // 
            this.serverListContextDelete.Enabled = false;
            this.serverListContextDelete.Image = global::NixManager.Properties.Resources.x;
            this.serverListContextDelete.Name = "serverListContextDelete";
            this.serverListContextDelete.Size = new System.Drawing.Size(122, 22);
            this.serverListContextDelete.Text = "Delete...";
            this.serverListContextDelete.Click += new System.EventHandler(this.serverListContextDelete_Click);
            // 
            // serverTypeIcons
            // 
            this.serverTypeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("serverTypeIcons.ImageStream")));
            this.serverTypeIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.serverTypeIcons.Images.SetKeyName(0, "server-icon.png");
            this.serverTypeIcons.Images.SetKeyName(1, "linux_icon.png");
            this.serverTypeIcons.Images.SetKeyName(2, "img-176-96x96.png");
            this.serverTypeIcons.Images.SetKeyName(3, "HP.png");
            this.serverTypeIcons.Images.SetKeyName(4, "ibm-aix-logo.png");
            this.serverTypeIcons.Images.SetKeyName(5, "freebsd.png");
            // 
            // serverTool
            // 
            this.serverTool.BackColor = System.Drawing.SystemColors.Control;
            this.serverTool.Font = new System.Drawing.Font("Tahoma", 8F);
            this.serverTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.toolStripSeparator4,
            this.serverListCount,
            this.toolStripSeparator8,
            this.server_new,
            this.server_edit,
            this.server_delete,
            this.toolStripSeparator12,
            this.serverListSearchKeyword,
            this.serverListFind,
            this.serverListFindNext,
            this.version,
            this.openDataFolder,
            this.toolStripSeparator3,
            this.exportData});
            this.serverTool.Location = new System.Drawing.Point(0, 0);
            this.serverTool.Name = "serverTool";
            this.serverTool.Size = new System.Drawing.Size(467, 25);
            this.serverTool.TabIndex = 0;
            this.serverTool.Text = "toolStrip1";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(64, 22);
            this.toolStripLabel3.Text = "  Server List";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // serverListCount
            // 
            this.serverListCount.Name = "serverListCount";
            this.serverListCount.Size = new System.Drawing.Size(23, 22);
            this.serverListCount.Text = "0/0";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // server_new
            // 
            this.server_new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.server_new.Image = global::NixManager.Properties.Resources.server;
            this.server_new.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.server_new.Name = "server_new";
            this.server_new.Size = new System.Drawing.Size(23, 22);
            this.server_new.Text = "New Server...";
            this.server_new.Click += new System.EventHandler(this.server_new_Click);
            // 
            // server_edit
            // 
            this.server_edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.server_edit.Enabled = false;
            this.server_edit.Image = global::NixManager.Properties.Resources.pencil;
            this.server_edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.server_edit.Name = "server_edit";
            this.server_edit.Size = new System.Drawing.Size(23, 22);
            this.server_edit.Text = "Edit Server...";
            this.server_edit.Click += new System.EventHandler(this.server_edit_Click);
            // 
            // server_delete
            // 
            this.server_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.server_delete.Enabled = false;
            this.server_delete.Image = global::NixManager.Properties.Resources.multiply;
            this.server_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.server_delete.Name = "server_delete";
            this.server_delete.Size = new System.Drawing.Size(23, 22);
            this.server_delete.Text = "Delete Server...";
            this.server_delete.Click += new System.EventHandler(this.server_delete_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // serverListSearchKeyword
            // 
            this.serverListSearchKeyword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.serverListSearchKeyword.Font = new System.Drawing.Font("Tahoma", 8F);
            this.serverListSearchKeyword.MaxLength = 80;
            this.serverListSearchKeyword.Name = "serverListSearchKeyword";
            this.serverListSearchKeyword.Size = new System.Drawing.Size(120, 25);
            // Mono sizes a tool strip text box to its text; the minimum keeps it usable when empty.
            this.serverListSearchKeyword.TextBox.MinimumSize = new System.Drawing.Size(120, 0);
            this.serverListSearchKeyword.ToolTipText = "Find Keyword";
            this.serverListSearchKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.serverListSearchKeyword_KeyDown);
            // 
            // serverListFind
            // 
            this.serverListFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.serverListFind.Image = global::NixManager.Properties.Resources.search;
            this.serverListFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.serverListFind.Name = "serverListFind";
            this.serverListFind.Size = new System.Drawing.Size(23, 22);
            this.serverListFind.Text = "Find";
            this.serverListFind.Click += new System.EventHandler(this.serverListFind_Click);
            // 
            // serverListFindNext
            // 
            this.serverListFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.serverListFindNext.Image = global::NixManager.Properties.Resources.right;
            this.serverListFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.serverListFindNext.Name = "serverListFindNext";
            this.serverListFindNext.Size = new System.Drawing.Size(23, 22);
            this.serverListFindNext.Text = "Find Next";
            this.serverListFindNext.Click += new System.EventHandler(this.serverListFindNext_Click);
            // 
            // version
            // 
            this.version.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.version.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.version.Image = global::NixManager.Properties.Resources.information;
            this.version.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.version.Name = "version";
            this.version.Size = new System.Drawing.Size(23, 22);
            this.version.Text = "Version";
            this.version.Click += new System.EventHandler(this.version_Click);
            // 
            // openDataFolder
            // 
            this.openDataFolder.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.openDataFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openDataFolder.Image = global::NixManager.Properties.Resources.folder;
            this.openDataFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openDataFolder.Name = "openDataFolder";
            this.openDataFolder.Size = new System.Drawing.Size(23, 22);
            this.openDataFolder.Text = "Open Data Folder";
            this.openDataFolder.Click += new System.EventHandler(this.openDataFolder_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // exportData
            // 
            this.exportData.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.exportData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportData.Image = global::NixManager.Properties.Resources.documents2;
            this.exportData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportData.Name = "exportData";
            this.exportData.Size = new System.Drawing.Size(23, 22);
            this.exportData.Text = "Export Data...";
            this.exportData.Click += new System.EventHandler(this.exportData_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.systemOutput);
            this.splitContainer1.Panel1.Controls.Add(this.sysinfoTool);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.noteOutput);
            this.splitContainer1.Panel2.Controls.Add(this.noteTool);
            this.splitContainer1.Size = new System.Drawing.Size(464, 480);
            this.splitContainer1.SplitterDistance = 273;
            this.splitContainer1.TabIndex = 0;
            // 
            // systemOutput
            // 
            this.systemOutput.ContextMenuStrip = this.sysinfoContext;
            this.systemOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemOutput.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.systemOutput.ImageIndex = 0;
            this.systemOutput.ImageList = this.sysinfoIcons;
            this.systemOutput.Location = new System.Drawing.Point(0, 25);
            this.systemOutput.Name = "systemOutput";
            this.systemOutput.SelectedImageIndex = 0;
            this.systemOutput.Size = new System.Drawing.Size(464, 248);
            this.systemOutput.TabIndex = 1;
            this.systemOutput.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.systemOutput_NodeMouseClick);
            this.systemOutput.MouseClick += new System.Windows.Forms.MouseEventHandler(this.systemOutput_MouseClick);
            // 
            // sysinfoContext
            // 
            this.sysinfoContext.Font = new System.Drawing.Font("Tahoma", 9F);
            this.sysinfoContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sysinfoContextCopytoClipboard});
            this.sysinfoContext.Name = "sysinfoContext";
            this.sysinfoContext.Size = new System.Drawing.Size(171, 26);
            // 
            // sysinfoContextCopytoClipboard
            // 
            this.sysinfoContextCopytoClipboard.Image = global::NixManager.Properties.Resources.document;
            this.sysinfoContextCopytoClipboard.Name = "sysinfoContextCopytoClipboard";
            this.sysinfoContextCopytoClipboard.Size = new System.Drawing.Size(170, 22);
            this.sysinfoContextCopytoClipboard.Text = "Copy to Clipboard";
            this.sysinfoContextCopytoClipboard.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // sysinfoIcons
            // 
            this.sysinfoIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("sysinfoIcons.ImageStream")));
            this.sysinfoIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.sysinfoIcons.Images.SetKeyName(0, "empty.png");
            this.sysinfoIcons.Images.SetKeyName(1, "warning.png");
            this.sysinfoIcons.Images.SetKeyName(2, "information.png");
            this.sysinfoIcons.Images.SetKeyName(3, "server.png");
            this.sysinfoIcons.Images.SetKeyName(4, "Windows 7 (33).png");
            this.sysinfoIcons.Images.SetKeyName(5, "Windows 7 (95).png");
            this.sysinfoIcons.Images.SetKeyName(6, "Windows 7 (34).png");
            this.sysinfoIcons.Images.SetKeyName(7, "Windows 7 (32).png");
            // 
            // sysinfoTool
            // 
            this.sysinfoTool.BackColor = System.Drawing.SystemColors.Control;
            this.sysinfoTool.Font = new System.Drawing.Font("Tahoma", 8F);
            this.sysinfoTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.toolStripSeparator5,
            this.sysinfoIP,
            this.toolStripSeparator9,
            this.sysinfoCircle,
            this.sysinfoUpdate,
            this.newSysinfoPanel});
            this.sysinfoTool.Location = new System.Drawing.Point(0, 0);
            this.sysinfoTool.Name = "sysinfoTool";
            this.sysinfoTool.Size = new System.Drawing.Size(464, 25);
            this.sysinfoTool.TabIndex = 0;
            this.sysinfoTool.Text = "toolStrip1";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(107, 22);
            this.toolStripLabel4.Text = "  System Information";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // sysinfoIP
            // 
            this.sysinfoIP.Name = "sysinfoIP";
            this.sysinfoIP.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // sysinfoCircle
            // 
            this.sysinfoCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sysinfoCircle.Image = global::NixManager.Properties.Resources.ajax_loader__10_;
            this.sysinfoCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sysinfoCircle.Name = "sysinfoCircle";
            this.sysinfoCircle.Size = new System.Drawing.Size(23, 22);
            this.sysinfoCircle.Visible = false;
            // 
            // sysinfoUpdate
            // 
            this.sysinfoUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sysinfoUpdate.Image = global::NixManager.Properties.Resources.recycle;
            this.sysinfoUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sysinfoUpdate.Name = "sysinfoUpdate";
            this.sysinfoUpdate.Size = new System.Drawing.Size(23, 22);
            this.sysinfoUpdate.Text = "Update";
            this.sysinfoUpdate.Click += new System.EventHandler(this.sysinfoUpdate_Click);
            // 
            // newSysinfoPanel
            // 
            this.newSysinfoPanel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.newSysinfoPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newSysinfoPanel.Image = global::NixManager.Properties.Resources.newpanel;
            this.newSysinfoPanel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newSysinfoPanel.Name = "newSysinfoPanel";
            this.newSysinfoPanel.Size = new System.Drawing.Size(23, 22);
            this.newSysinfoPanel.Text = "Open in New Window";
            this.newSysinfoPanel.Click += new System.EventHandler(this.newSysinfoPanel_Click);
            // 
            // noteOutput
            // 
            this.noteOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteOutput.Font = new System.Drawing.Font("Tahoma", 9F);
            this.noteOutput.Location = new System.Drawing.Point(0, 25);
            this.noteOutput.Multiline = true;
            this.noteOutput.Name = "noteOutput";
            this.noteOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.noteOutput.Size = new System.Drawing.Size(464, 178);
            this.noteOutput.TabIndex = 1;
            this.noteOutput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noteOutput_KeyDown);
            // 
            // noteTool
            // 
            this.noteTool.Font = new System.Drawing.Font("Tahoma", 8F);
            this.noteTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator7,
            this.noteIP,
            this.toolStripSeparator10,
            this.noteSave,
            this.newNotePanel});
            this.noteTool.Location = new System.Drawing.Point(0, 0);
            this.noteTool.Name = "noteTool";
            this.noteTool.Size = new System.Drawing.Size(464, 25);
            this.noteTool.TabIndex = 0;
            this.noteTool.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(30, 22);
            this.toolStripLabel2.Text = "Note";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // noteIP
            // 
            this.noteIP.Name = "noteIP";
            this.noteIP.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // noteSave
            // 
            this.noteSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.noteSave.Image = global::NixManager.Properties.Resources.diskette;
            this.noteSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.noteSave.Name = "noteSave";
            this.noteSave.Size = new System.Drawing.Size(23, 22);
            this.noteSave.Text = "Save";
            this.noteSave.Click += new System.EventHandler(this.noteSave_Click);
            // 
            // newNotePanel
            // 
            this.newNotePanel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.newNotePanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newNotePanel.Image = global::NixManager.Properties.Resources.newpanel;
            this.newNotePanel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newNotePanel.Name = "newNotePanel";
            this.newNotePanel.Size = new System.Drawing.Size(23, 22);
            this.newNotePanel.Text = "Open in New Window";
            this.newNotePanel.Click += new System.EventHandler(this.newNotePanel_Click);
            // 
            // consoleOutput
            // 
            this.consoleOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.consoleOutput.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.consoleOutput.Location = new System.Drawing.Point(0, 25);
            this.consoleOutput.Multiline = true;
            this.consoleOutput.Name = "consoleOutput";
            this.consoleOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.consoleOutput.Size = new System.Drawing.Size(934, 173);
            this.consoleOutput.TabIndex = 1;
            this.consoleOutput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.consoleOutput_KeyDown);
            // 
            // consoleTool
            // 
            this.consoleTool.Font = new System.Drawing.Font("Tahoma", 9F);
            this.consoleTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.consoleIP,
            this.toolStripSeparator2,
            this.consoleCommand,
            this.consoleCircle,
            this.consoleRun,
            this.consoleStop,
            this.toolStripSeparator11,
            this.consolePing,
            this.newConsolePanel});
            this.consoleTool.Location = new System.Drawing.Point(0, 0);
            this.consoleTool.Name = "consoleTool";
            this.consoleTool.Size = new System.Drawing.Size(934, 25);
            this.consoleTool.TabIndex = 0;
            this.consoleTool.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(75, 22);
            this.toolStripLabel1.Text = "Batch Console";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // consoleIP
            // 
            this.consoleIP.Font = new System.Drawing.Font("Tahoma", 8F);
            this.consoleIP.Name = "consoleIP";
            this.consoleIP.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // consoleCommand
            // 
            this.consoleCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.consoleCommand.Font = new System.Drawing.Font("Tahoma", 8F);
            this.consoleCommand.Name = "consoleCommand";
            this.consoleCommand.Size = new System.Drawing.Size(150, 25);
            this.consoleCommand.TextBox.MinimumSize = new System.Drawing.Size(150, 0);
            this.consoleCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.consoleCommand_KeyDown);
            // 
            // consoleCircle
            // 
            this.consoleCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.consoleCircle.Image = global::NixManager.Properties.Resources.ajax_loader__10_;
            this.consoleCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.consoleCircle.Name = "consoleCircle";
            this.consoleCircle.Size = new System.Drawing.Size(23, 22);
            this.consoleCircle.Text = "toolStripButton1";
            this.consoleCircle.Visible = false;
            // 
            // consoleRun
            // 
            this.consoleRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.consoleRun.Image = global::NixManager.Properties.Resources.recycle;
            this.consoleRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.consoleRun.Name = "consoleRun";
            this.consoleRun.Size = new System.Drawing.Size(23, 22);
            this.consoleRun.Text = "Run";
            this.consoleRun.Click += new System.EventHandler(this.consoleRun_Click);
            // 
            // consoleStop
            // 
            this.consoleStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.consoleStop.Enabled = false;
            this.consoleStop.Image = global::NixManager.Properties.Resources.multiply;
            this.consoleStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.consoleStop.Name = "consoleStop";
            this.consoleStop.Size = new System.Drawing.Size(23, 22);
            this.consoleStop.Text = "Stop";
            this.consoleStop.Click += new System.EventHandler(this.consoleStop_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // consolePing
            // 
            this.consolePing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.consolePing.Image = global::NixManager.Properties.Resources.favorite;
            this.consolePing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.consolePing.Name = "consolePing";
            this.consolePing.Size = new System.Drawing.Size(23, 22);
            this.consolePing.Text = "Ping";
            this.consolePing.Click += new System.EventHandler(this.ping_Click);
            // 
            // newConsolePanel
            // 
            this.newConsolePanel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.newConsolePanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newConsolePanel.Image = global::NixManager.Properties.Resources.newpanel;
            this.newConsolePanel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newConsolePanel.Name = "newConsolePanel";
            this.newConsolePanel.Size = new System.Drawing.Size(23, 22);
            this.newConsolePanel.Text = "Open in New Window";
            this.newConsolePanel.Click += new System.EventHandler(this.newConsolePanel_Click);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 682);
            this.Controls.Add(this.mainSplit);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mainForm";
            this.Text = "Nix Manager - Zalriza";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.Panel2.PerformLayout();
            this.mainSplit.ResumeLayout(false);
            this.subSplit1.Panel1.ResumeLayout(false);
            this.subSplit1.Panel1.PerformLayout();
            this.subSplit1.Panel2.ResumeLayout(false);
            this.subSplit1.ResumeLayout(false);
            this.serverListContext.ResumeLayout(false);
            this.serverTool.ResumeLayout(false);
            this.serverTool.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.sysinfoContext.ResumeLayout(false);
            this.sysinfoTool.ResumeLayout(false);
            this.sysinfoTool.PerformLayout();
            this.noteTool.ResumeLayout(false);
            this.noteTool.PerformLayout();
            this.consoleTool.ResumeLayout(false);
            this.consoleTool.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer mainSplit;
        private System.Windows.Forms.SplitContainer subSplit1;
        private System.Windows.Forms.ToolStrip serverTool;
        private System.Windows.Forms.ToolStrip sysinfoTool;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ListView serverList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ToolStripButton server_new;
        private System.Windows.Forms.ContextMenuStrip serverListContext;
        private System.Windows.Forms.ToolStripMenuItem serverListContextEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem serverListContextDelete;
        private System.Windows.Forms.ToolStripLabel serverListCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton server_edit;
        private System.Windows.Forms.ToolStripButton server_delete;
        private System.Windows.Forms.ToolStripLabel sysinfoIP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripTextBox serverListSearchKeyword;
        private System.Windows.Forms.ToolStripButton serverListFind;
        private System.Windows.Forms.ToolStripButton serverListFindNext;
        private System.Windows.Forms.ToolStripButton sysinfoUpdate;
        private System.Windows.Forms.ToolStripButton openDataFolder;
        private System.Windows.Forms.ToolStripButton version;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton sysinfoCircle;
        private System.Windows.Forms.ToolStripMenuItem serverListContextNew;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.TreeView systemOutput;
        private System.Windows.Forms.ImageList sysinfoIcons;
        private System.Windows.Forms.ContextMenuStrip sysinfoContext;
        private System.Windows.Forms.ToolStripMenuItem sysinfoContextCopytoClipboard;
        private System.Windows.Forms.ToolStripMenuItem serverListContextCopy;
        private System.Windows.Forms.ToolStripMenuItem serverListContextCopyIP;
        private System.Windows.Forms.ToolStripMenuItem serverListContextCopyHostname;
        private System.Windows.Forms.ToolStripMenuItem serverListContextCopyVersion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem serverListContextCopyAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStrip consoleTool;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel consoleIP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripTextBox consoleCommand;
        private System.Windows.Forms.ToolStripButton consoleCircle;
        private System.Windows.Forms.ToolStripButton consoleRun;
        private System.Windows.Forms.ToolStripButton consoleStop;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip noteTool;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel noteIP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton noteSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton consolePing;
        private System.Windows.Forms.TextBox noteOutput;
        private System.Windows.Forms.ImageList serverTypeIcons;
        private System.Windows.Forms.ToolStripButton newNotePanel;
        private System.Windows.Forms.ToolStripButton newConsolePanel;
        private System.Windows.Forms.TextBox consoleOutput;
        private System.Windows.Forms.ToolStripButton newSysinfoPanel;
        private System.Windows.Forms.ToolStripButton exportData;
    }
}
