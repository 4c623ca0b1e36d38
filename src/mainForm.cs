/*
 * Main window that connects the server list, system information, note and console areas to their
 * panel objects. The constructor builds the controls, creates the shared services and the panels,
 * and loads the server list, ending the process if any of that throws. It then sets the UI state
 * and, when the list is empty, schedules a startup wizard. Selection changes in the list drive the
 * rest: SetUI enables or hides actions by how many servers are selected, and the selected IP is
 * passed to each panel and its toolbar label. Panels receive the form itself and reach its private
 * toolbar items through the public getters.
 */
using System;
using System.Windows.Forms;

namespace NixManager
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// These fields are public so that objects holding the form can reach the shared services
        /// and panels. They are assigned only in InitNixManager.
        /// </summary>
        public Cipher aesCipher;
        public DataAccess dataAccess;
        public DataParser dataParser;
        public ServerListPanel serverListPanel;
        public SystemInfoPanel systemInfoPanel;
        public NotePanel notePanel;
        public ConsolePanel consolePanel;

        public mainForm()
        {
            InitializeComponent();
            // When initialization fails the program ends here: no message loop runs yet, so
            // Application.Exit would not stop it, and SetUI would touch panels never assigned.
            if (!InitNixManager())
            {
                Environment.Exit(1);
            }

            SetUI();
            ShowStartupWizard();
        }

        /// <summary>
        /// Nothing is shown from the constructor itself. The wizard waits for a timer tick, which
        /// can only fire once the message loop is running and the form is on screen.
        /// </summary>
        private void ShowStartupWizard()
        {
            if (Util.LV_GetCount(serverList) == 0)
            {
                startupTimer = new Timer();
                startupTimer.Interval = 500;
                startupTimer.Tick += new EventHandler(StartupWizard_tick);
                startupTimer.Start();
            }
        }

        /// <summary>
        /// Assigned only when the list is empty at startup, so the null check in the tick handler
        /// covers a tick without a timer.
        /// </summary>
        private Timer startupTimer;
        private void StartupWizard_tick(object sender, EventArgs e)
        {
            if (startupTimer == null)
                return;

            // The timer is stopped before ShowDialog. Otherwise the modal dialog's own message
            // loop would keep delivering ticks every 500 ms and open more wizards.
            startupTimer.Stop();
            StartupForm f = new StartupForm();
            if (f.ShowDialog() == DialogResult.OK)
            {
                serverListPanel.NewServer();
            }
        }

        /// <summary>
        /// The services are created before the panels that are handed this form, so they are
        /// already set if a panel constructor reads them. Any exception from construction or from
        /// loading the server config files shows one error message and returns false.
        /// </summary>
        private bool InitNixManager()
        {
            // Turns off the WinForms check that throws when a control is used from a thread other
            // than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
            try
            {
                this.aesCipher = new Cipher();
                this.dataAccess = new DataAccess(this);
                this.dataParser = new DataParser();
                this.serverListPanel = new ServerListPanel(this, this.serverList);
                this.systemInfoPanel = new SystemInfoPanel(this, this.systemOutput);
                this.notePanel = new NotePanel(this, this.noteOutput);
                this.consolePanel = new ConsolePanel(this, this.consoleOutput);

                this.serverListPanel.LoadServerConfigFiles();
            }
            catch
            {
                Util.displayErrorMessage(Defs.msg_failed_init);
                return false;
            }

            return true;
        }

        private void server_new_Click(object sender, EventArgs e)
        {
            serverListPanel.NewServer();
        }

        private void serverList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SetUI runs first so the enabled states and the "selected/total" count match the new
            // selection before the panels reload.
            SetUI();

            string ipaddr = "";
            int selectedCount = serverListPanel.GetSelectedCount();

            // The IP is taken only when exactly one row is selected. It is the item's Text, which
            // is the first column, "IP Address". With zero or several rows, every panel gets an
            // empty string.
            if (selectedCount == 1)
            {
                ListViewItem lvi = serverList.SelectedItems[0];
                ipaddr = lvi.Text;
            }

            systemInfoPanel.SetIP(ipaddr);
            systemInfoPanel.LoadData();

            notePanel.SetIP(ipaddr);
            consolePanel.SetIP(ipaddr);

            SetSelectedIPtoPanels(selectedCount, ipaddr);
        }

        /// <summary>
        /// The console label shows the selection count instead of an IP when several servers are
        /// selected. With 3 selected, consoleIP reads "3" while the sysinfo and note labels are
        /// blank, so GetConsoleIP then returns "3".
        /// </summary>
        private void SetSelectedIPtoPanels(int selectedCount, string ipaddr)
        {
            if (selectedCount == 0)
            {
                sysinfoIP.Text = "";
                consoleIP.Text = "";
                noteIP.Text = "";
            }
            else if (selectedCount == 1)
            {
                sysinfoIP.Text = ipaddr;
                consoleIP.Text = ipaddr;
                noteIP.Text = ipaddr;
            }
            else if (selectedCount > 1)
            {
                sysinfoIP.Text = "";
                consoleIP.Text = selectedCount.ToString();
                noteIP.Text = "";
            }
        }

        private void serverListContextEdit_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one selected row. Double-click and the toolbar button both
            // route here, so they share this guard.
            if (serverList.SelectedItems.Count != 1) return;
            serverListPanel.EditServer();
        }

        private void serverListContextDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs at least one selected row and a confirmed question. Several rows may
            // be deleted at once.
            if (serverList.SelectedItems.Count <= 0) return;
            if (!Util.displayQuestion(Defs.msg_suretodelete)) return;
            this.serverListPanel.DeleteServer();
        }

        private void CheckTrialVersionLimit()
        {
            // Runs on every SetUI call, so with four or more servers the dialog appears at startup
            // and again on each selection change.
            if (Util.LV_GetCount(serverList) > 3)
            {
                //only 3 servers are allowed in the trial version.
                TrialLimit tl = new TrialLimit();
                tl.ShowDialog();
            }
        }

        /// <summary>
        /// Sets action availability by selection count. System info, notes and Copy need exactly
        /// one server. Delete and the console (command, Run, Ping, new window) work with one or
        /// many. Nothing server-specific is available with none. noteSave is disabled on every call
        /// whatever the count.
        /// </summary>
        private void SetUI()
        {
            CheckTrialVersionLimit();
            UpdateServerListCount();
            int selectedCount = serverList.SelectedItems.Count;

            if (selectedCount == 0)
            {
                #region 0 SELECTED
                serverListContextEdit.Enabled = false;
                serverListContextDelete.Enabled = false;
                serverListContextCopy.Enabled = false;

                server_edit.Enabled = false;
                server_delete.Enabled = false;

                sysinfoUpdate.Enabled = false;
                newSysinfoPanel.Enabled = false;

                noteSave.Enabled = false;
                noteOutput.Enabled = false;
                newNotePanel.Enabled = false;

                consoleCommand.Visible = false;
                consoleRun.Enabled = false;
                consolePing.Enabled = false;
                newConsolePanel.Enabled = false;

                sysinfoContextCopytoClipboard.Enabled = false;
                #endregion
            }
            else if (selectedCount == 1)
            {
                #region 1 SELECTED
                serverListContextEdit.Enabled = true;
                serverListContextDelete.Enabled = true;
                serverListContextCopy.Enabled = true;

                server_edit.Enabled = true;
                server_delete.Enabled = true;

                sysinfoUpdate.Enabled = true;
                newSysinfoPanel.Enabled = true;

                noteSave.Enabled = false;
                noteOutput.Enabled = true;
                newNotePanel.Enabled = true;

                consoleCommand.Visible = true;
                consoleRun.Enabled = true;
                consolePing.Enabled = true;
                newConsolePanel.Enabled = true;

                sysinfoContextCopytoClipboard.Enabled = true;
                #endregion
            }
            else if (selectedCount > 1)
            {
                #region >1 SELECTED
                serverListContextEdit.Enabled = false;
                serverListContextDelete.Enabled = true;
                serverListContextCopy.Enabled = false;

                server_edit.Enabled = false;
                server_delete.Enabled = true;

                sysinfoUpdate.Enabled = false;
                newSysinfoPanel.Enabled = false;

                noteSave.Enabled = false;
                noteOutput.Enabled = false;
                newNotePanel.Enabled = false;

                consoleCommand.Visible = true;
                consoleRun.Enabled = true;
                consolePing.Enabled = true;
                newConsolePanel.Enabled = true;

                sysinfoContextCopytoClipboard.Enabled = false;
                #endregion
            }
        }

        /// <summary>
        /// Shows "selected/total" from the panel; 2 selected out of 10 servers reads "2/10".
        /// </summary>
        public void UpdateServerListCount()
        {
            serverListCount.Text = this.serverListPanel.GetSelectedCount().ToString() + "/" + this.serverListPanel.GetListCount().ToString();
        }

        private void serverList_DoubleClick(object sender, EventArgs e)
        {
            serverListContextEdit_Click(sender, e);
        }

        private void server_edit_Click(object sender, EventArgs e)
        {
            serverListContextEdit_Click(sender, e);
        }

        private void server_delete_Click(object sender, EventArgs e)
        {
            serverListContextDelete_Click(sender, e);
        }

        private void serverListFind_Click(object sender, EventArgs e)
        {
            // Selecting the box's text first lets the next typed keyword replace it.
            serverListSearchKeyword.SelectAll();
            // The keyword is trimmed and lowercased before the search starts at index 0; "  Web01
            // " becomes "web01". A blank keyword does nothing.
            string keyword = this.serverListSearchKeyword.Text.Trim();
            if (string.IsNullOrEmpty(keyword)) return;
            this.serverListPanel.Find(0, keyword.ToLower());
        }

        private void serverListFindNext_Click(object sender, EventArgs e)
        {
            this.serverListPanel.FindNext();
        }

        /// <summary>
        /// Return in the keyword box runs the same search as the Find button.
        /// </summary>
        private void serverListSearchKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                serverListFind_Click(sender, e);
            }
        }

        private void serverList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.serverListPanel.ColumnClick(e);
        }

        private void sysinfoUpdate_Click(object sender, EventArgs e)
        {
            this.systemInfoPanel.Fetch();
        }

        private void openDataFolder_Click(object sender, EventArgs e)
        {
            Util.openLocation(Defs.dataFolder);
        }

        private void version_Click(object sender, EventArgs e)
        {
            VersionForm vf = new VersionForm();
            vf.ShowDialog();
        }

        /// <summary>
        /// These getters give panel objects access to the form's private toolbar items, such as the
        /// loading indicator and the Update button, which the designer declares private.
        /// </summary>
        public ToolStripButton GetSysInfoCircle()
        {
            return this.sysinfoCircle;
        }

        public ToolStripButton GetSysInfoUpdate()
        {
            return this.sysinfoUpdate;
        }

        private void serverListContextNew_Click(object sender, EventArgs e)
        {
            this.serverListPanel.NewServer();
        }

        private void consoleRun_Click(object sender, EventArgs e)
        {
            // Selecting the command text before running means the next command typed overwrites
            // it.
            this.consoleCommand.SelectAll();
            this.consolePanel.Run();
        }

        public ToolStripButton GetConsoleRun()
        {
            return this.consoleRun;
        }

        public ToolStripButton GetConsoleCircle()
        {
            return this.consoleCircle;
        }

        public ToolStripTextBox GetConsoleCommand()
        {
            return this.consoleCommand;
        }

        public ToolStripButton GetConsoleStop()
        {
            return this.consoleStop;
        }

        public ToolStripButton GetConsolePing()
        {
            return this.consolePing;
        }

        /// <summary>
        /// Returns the trimmed label text, which is an IP with one selection, empty with none, and
        /// the selection count with several.
        /// </summary>
        public string GetConsoleIP()
        {
            return this.consoleIP.Text.Trim();
        }

        private void consoleStop_Click(object sender, EventArgs e)
        {
            this.consolePanel.StopRunning();
        }

        /// <summary>
        /// Return in the command box runs the command just as the Run button does.
        /// </summary>
        private void consoleCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                consoleRun_Click(sender, e);
            }
        }

        private void systemOutput_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click selects the clicked node, so the context menu's copy acts on that node
            // rather than on the previous selection.
            if (e.Button == MouseButtons.Right)
            {
                this.systemOutput.SelectedNode = e.Node;
            }
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.systemInfoPanel.CopySelectedNode();
        }

        /// <summary>
        /// Enables the copy menu item only while a node is selected, so it follows clicks after
        /// SetUI has set it.
        /// </summary>
        private void systemOutput_MouseClick(object sender, MouseEventArgs e)
        {
            if (systemOutput.SelectedNode != null)
            {
                sysinfoContextCopytoClipboard.Enabled = true;
            }
            else
            {
                sysinfoContextCopytoClipboard.Enabled = false;
            }
        }

        private void serverListContextCopyIP_Click(object sender, EventArgs e)
        {
            this.serverListPanel.CopyIP();
        }

        private void serverListContextCopyHostname_Click(object sender, EventArgs e)
        {
            this.serverListPanel.CopyHostname();
        }

        private void serverListContextCopyVersion_Click(object sender, EventArgs e)
        {
            this.serverListPanel.CopyVersion();
        }

        private void serverListContextCopyAll_Click(object sender, EventArgs e)
        {
            this.serverListPanel.CopyAll();
        }

        public ToolStripButton GetNoteSave()
        {
            return noteSave;
        }

        private void noteSave_Click(object sender, EventArgs e)
        {
            notePanel.SaveContent();
        }

        public string GetNoteIP()
        {
            return noteIP.Text.Trim();
        }

        public string GetSysinfoIP()
        {
            return sysinfoIP.Text.Trim();
        }

        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The note panel is told the main window is closing before the form goes away.
            notePanel.ParentDies();
        }

        private void ping_Click(object sender, EventArgs e)
        {
            consolePanel.Ping();
        }

        private void noteOutput_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed with Alt held is ignored here; text typed with Shift (capitals,
            // symbols, Shift+Insert) marks the note as changed like any other key.
            if (e.Alt)
            {
                return;
            }

            if (e.Control)
            {
                // Ctrl alone, Ctrl+C and Ctrl+A leave the text unchanged, so they return without
                // marking the note as changed; any other Ctrl combination, such as Ctrl+V or
                // Ctrl+X, falls through and does mark it.
                if (e.KeyCode == Keys.ControlKey)
                {
                    //ctrl
                    return;
                }
                else if (e.KeyCode == Keys.C)
                {
                    //copy
                    return;
                }
                else if (e.KeyCode == Keys.A)
                {
                    //select all
                    noteOutput.SelectAll();
                    return;
                }

                notePanel.ContentChanged();
                return;
            }

            // Every other key reaches here, including arrows, Shift alone and function keys, so
            // any of them marks the note as changed.
            notePanel.ContentChanged();
        }

        private void serverList_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A in the server list selects every row, which in turn raises
            // SelectedIndexChanged and refreshes the panels.
            if (e.Control)
            {
                if (e.KeyCode == Keys.A)
                {
                    Util.LV_SelectAll(serverList);
                }
            }
        }

        private void newNotePanel_Click(object sender, EventArgs e)
        {
            this.notePanel.OpenNewPanel();
        }

        private void newConsolePanel_Click(object sender, EventArgs e)
        {
            this.consolePanel.OpenNewPanel();
        }

        private void consoleOutput_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A in the console output selects all of its text. Other keys are left to the
            // text box.
            if (e.Control)
            {
                if (e.KeyCode == Keys.A)
                {
                    this.consoleOutput.SelectAll();
                }
            }
        }

        private void newSysinfoPanel_Click(object sender, EventArgs e)
        {
            this.systemInfoPanel.OpenNewPanel();
        }

        private void exportData_Click(object sender, EventArgs e)
        {
            // With an empty server list the export dialog is not opened; an information message is
            // shown instead.
            if (Util.LV_GetCount(serverList) == 0)
            {
                Util.displayInfoMessage(Defs.msg_no_data);
                return;
            }

            ExportForm exp = new ExportForm(this);
            exp.ShowDialog();
        }

        /// <summary>
        /// Exposes the private list control to other objects, such as the export form that receives
        /// this window.
        /// </summary>
        public ListView GetServerListControl()
        {
            return serverList;
        }
    }
}
