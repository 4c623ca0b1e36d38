/*
 * Manages the main window's server list view: filling it from the .cfg files in the server folder,
 * adding, editing, deleting and finding servers, sorting by column, and copying cell text to the
 * clipboard. Rows are keyed by the IP address in the item text, and subitem positions come from
 * the Defs.subItems_* constants. Per-server files are read and written through the parent's
 * dataAccess object, and the load, add, edit and delete paths ask the parent to refresh its count
 * display. ServerData, the record read from and written to a server's config file, is also defined
 * here.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NixManager
{
    public class ServerListPanel
    {
        private mainForm parent = null;
        private ListView listView = null;
        /// <summary>
        /// Installed as the list's ListViewItemSorter, so listView.Sort() orders rows by its column
        /// and direction.
        /// </summary>
        private ColumnSorter lvwColumnSorter;

        /// <summary>
        /// Row where FindNext resumes: one past the last match, or the start of the last search
        /// when nothing matched.
        /// </summary>
        private int findIndex = 0;
        /// <summary>
        /// Keyword of the last non-empty search; FindNext does nothing while it is empty.
        /// </summary>
        private string findKeyword = "";

        // state image index
        // 0 - others
        // 1 - linux
        // 2 - solaris
        // 3 - hpux
        // 4 - aix
        // 5 - freebsd

        public ServerListPanel(mainForm form, ListView list) {
            parent = form;
            listView = list;
            lvwColumnSorter = new ColumnSorter();
            listView.ListViewItemSorter = lvwColumnSorter;
        }


        /// <summary>
        /// Searches rows from start onward, checking each row first in its list cells, then in its
        /// stored note, then in its stored system info, and selects the first row that matches.
        /// Each source is passed through ToLower before the IndexOf test, while the keyword is used
        /// as given. A hit at row 4 sets findIndex to 5, so FindNext continues below it. Reaching
        /// the end shows the not-found message without wrapping to the top.
        /// </summary>
        public void Find(int start, string keyword) {
            if (string.IsNullOrEmpty(keyword)) {
                return;
            }
            findKeyword = keyword;
            findIndex = start;

            for ( int i = start; i < listView.Items.Count; i++ ) {
                // get ipaddr to read sysinfo file or note file
                string ipaddr = listView.Items[i].SubItems[Defs.subItems_ip].Text;
                for (int j = 0; j < listView.Items[0].SubItems.Count; j++) {
                    string text = listView.Items[i].SubItems[j].Text.ToLower();
                    if (!string.IsNullOrEmpty(text) && text.IndexOf(keyword) != -1) {
                        // find a server
                        Util.LV_SelectOne(listView, i);
                        findIndex = i + 1;
                        return;
                    }
                }
                

                // The note and system info are loaded from disk only for rows whose cells did not
                // match.
                string note = parent.dataAccess.LoadNoteFile(ipaddr);
                if (!string.IsNullOrEmpty(note)) {
                    note = note.ToLower();
                    if (note.IndexOf(findKeyword) != -1) {
                        Util.LV_SelectOne(listView, i);
                        findIndex = i + 1;
                        return;
                    }
                }

                string sysinfo = parent.dataAccess.LoadSystemInfo(ipaddr);
                if (!string.IsNullOrEmpty(sysinfo)) {
                    sysinfo = sysinfo.ToLower();
                    if (sysinfo.IndexOf(findKeyword) != -1) {
                        Util.LV_SelectOne(listView, i);
                        findIndex = i + 1;
                        return;
                    }
                }

            }

            Util.displayInfoMessage(Defs.msg_find_not_found);
            return;
        }

        public void FindNext() {
            if (!string.IsNullOrEmpty(findKeyword)) {
                this.Find(findIndex, findKeyword);
            }
        }
        
        public void ColumnClick(ColumnClickEventArgs e) {
            // Clicking the current sort column again flips the direction, while a different column
            // starts descending; clicking Type twice sorts it descending and then ascending.
            if (e.Column == lvwColumnSorter.SortColumn) {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == ColumnSorter.SortOrder.Ascending) {
                    lvwColumnSorter.Order = ColumnSorter.SortOrder.Descending;
                }
                else {
                    lvwColumnSorter.Order = ColumnSorter.SortOrder.Ascending;
                }
            }
            else {
                // Set the column number that is to be sorted; default to descending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = ColumnSorter.SortOrder.Descending;
            }

            // Perform the sort with these new sort options.
            listView.Sort();
        }

        /// <summary>
        /// Adds at most the first three .cfg files in the server folder, because an index past the
        /// file count throws and the catch skips it. A missing or unreadable folder leaves fi null
        /// and returns without touching the list.
        /// </summary>
        public void LoadServerConfigFiles() {
            DirectoryInfo di = new DirectoryInfo(Defs.serverFolder);
            FileInfo[] fi = null;
            try {
                fi = di.GetFiles("*.cfg");
            }
            catch {
            }
            if (fi == null) {
                return;
            }

            for ( int i = 0; i < 3; i++ ) {
                try {
                    string[] arr = Regex.Split(fi[i].Name, ".cfg");

                    AddToList(arr[0], false);
                    // Sorts by the type column after each add. When type is already the sort
                    // column, each call flips the direction, so the final order depends on how
                    // many files were added.
                    ColumnClickEventArgs e = new ColumnClickEventArgs(Defs.subItems_type);
                    this.ColumnClick(e);
                }
                catch {
                }
            }

            this.UpdateServerListCount();
        }


        private void UpdateServerListCount() {
            parent.UpdateServerListCount();
        }

        public int GetListCount() {
            return listView.Items.Count;
        }

        public int GetSelectedCount() {
            return listView.SelectedItems.Count;
        }

        /// <summary>
        /// Returns the first selected row in list order, or -1 when nothing is selected; the Copy
        /// methods rely on this.
        /// </summary>
        public int GetSelectedIndex() {
            for (int i = 0; i < listView.Items.Count; i++) {
                if (listView.Items[i].Selected) {
                    return i;
                }
            }
            return -1;
        }

        public ListView GetListView() {
            return listView;
        }

        // server

        private int GetStateImageIndex(string type) {
            if (type == Defs.type_bsd) {
                return Defs.state_image_index_bsd;
            }
            else if (type == Defs.type_hp) {
                return Defs.state_image_index_hp;
            }
            else if (type == Defs.type_sun) {
                return Defs.state_image_index_sun;
            }
            else if (type == Defs.type_linux) {
                return Defs.state_image_index_linux;
            }
            else if (type == Defs.type_ibm) {
                return Defs.state_image_index_ibm;
            }
            else {
                return Defs.state_image_index_other;
            }
        }
        /// <summary>
        /// Adds a row for ipaddr from its config file, or refreshes the existing row with that IP.
        /// With updateAllPanel set, the row is also scrolled into view and made the only selection.
        /// </summary>
        public void AddToList(string ipaddr, bool updateAllPanel) {
            // check if current ipaddr list is already in the list view
            ListView lv = listView;
            ListViewItem lvi = null;
            // FindItemWithText throws for start index 0 on an empty list, so the lookup is skipped
            // then. The search covers item text only and is not a prefix search, so it matches the
            // whole IP.
            if (lv.Items.Count > 0) {
                try {
                    lvi = lv.FindItemWithText(ipaddr, false, 0, false);
                }
                catch {
                }
            }

            ServerData svr = parent.dataAccess.ReadServerConfig(ipaddr);
            // A missing or unreadable config stops before the list or the count is touched.
            if (svr == null) {
                Util.displayErrorMessage(Defs.msg_failed_readservercfg);
                return;
            }

            ListViewItem newitem = null;
            try {
                if (lvi != null) {
                    lv.Items[lvi.Index].SubItems[Defs.subItems_ip].Text = svr.ip;
                    lv.Items[lvi.Index].SubItems[Defs.subItems_type].Text = svr.type;
                    lv.Items[lvi.Index].SubItems[Defs.subItems_class1].Text = svr.class1;
                    lv.Items[lvi.Index].SubItems[Defs.subItems_hostname].Text = svr.hostname;
                    lv.Items[lvi.Index].SubItems[Defs.subItems_version].Text = svr.version;
                    lv.Items[lvi.Index].StateImageIndex = GetStateImageIndex(svr.type);
                }
                else {
                    // New subitems are added in the order IP, type, class, hostname, version. This
                    // order must match the Defs.subItems_* indices that the update branch and the
                    // other methods read.
                    newitem = lv.Items.Add(svr.ip);
                    newitem.SubItems.Add(svr.type);
                    newitem.SubItems.Add(svr.class1);
                    newitem.SubItems.Add(svr.hostname);
                    newitem.SubItems.Add(svr.version);
                    newitem.StateImageIndex = GetStateImageIndex(svr.type);
                }
            }
            catch {
            }

            if (updateAllPanel) {
                Util.LV_UnselectAll(listView);
                if (lvi != null) {
                    lv.Items[lvi.Index].EnsureVisible();
                    lv.Items[lvi.Index].Selected = true;
                }
                else {
                    newitem.EnsureVisible();
                    newitem.Selected = true;
                }
            }

            UpdateServerListCount();
        }

        public void NewServer() {
            // With three or more rows, the TrialLimit form is shown instead of the server form,
            // matching the three-file cap in LoadServerConfigFiles.
            if (Util.LV_GetCount(listView) >= 3)
            {
                TrialLimit trialForm = new TrialLimit();
                trialForm.ShowDialog();
                return;
            }

            ServerForm form = new ServerForm(parent);
            form.ShowDialog();
        }

        public void EditServer() {
            // Needs at least one selected row, and the first selected row is the one edited.
            string ipaddr = listView.SelectedItems[0].Text;
            ServerForm form = new ServerForm(parent, ipaddr);
            // The dialog is shown only when the form has not already been disposed by the time
            // construction returns.
            if (!form.IsDisposed) {
                form.ShowDialog();
            }
            UpdateServerListCount();
        }

        public void DeleteServer() {
            // Walks backward so that removing a row does not shift the rows still to be visited.
            // Each selected server's config, system info and note are deleted before its row is
            // removed.
            for (int i = listView.Items.Count - 1; i >= 0; i--) {
                if (listView.Items[i].Selected) {
                    string ipaddr = listView.Items[i].Text;
                    parent.dataAccess.DeleteServerConfig(ipaddr);
                    parent.dataAccess.DeleteSysInfo(ipaddr);
                    parent.dataAccess.DeleteNote(ipaddr);
                    listView.Items[i].Remove();
                }
            }
            UpdateServerListCount();
        }

        /// <summary>
        /// Uses the same exact-text lookup as AddToList and returns -1 when the IP is not listed or
        /// the list is empty.
        /// </summary>
        public int GetServerIndex(string ipaddr) {
            // check if current ipaddr list is already in the list view
            ListView lv = listView;
            ListViewItem lvi = null;
            if (lv.Items.Count > 0) {
                try {
                    lvi = lv.FindItemWithText(ipaddr, false, 0, false);
                }
                catch {
                }
            }

            if (lvi == null) {
                return -1;
            }
            return lvi.Index;
        }

        /// <summary>
        /// Changes hostname and version in the row first, each in its own try so one failure does
        /// not skip the other, then rewrites the same two fields in the config file. If the config
        /// cannot be read, the row keeps the new values while the file does not.
        /// </summary>
        public void UpdateServerData(string ipaddr, string hostname, string version) {
            int index = GetServerIndex(ipaddr);
            if (index < 0) {
                return;
            }
            try {
                listView.Items[index].SubItems[Defs.subItems_hostname].Text = hostname;
            }
            catch {
            }
            try {
                listView.Items[index].SubItems[Defs.subItems_version].Text = version;
            }
            catch {
            }

            ServerData svr = parent.dataAccess.ReadServerConfig(ipaddr);
            if (svr == null) {
                Util.displayErrorMessage(Defs.msg_failed_readservercfg);
                return;
            }
            svr.hostname = hostname;
            svr.version = version;
            parent.dataAccess.WriteServerConfig(svr);
        }

        // copy
        public void CopyIP() {
            int index = GetSelectedIndex();
            if (index < 0) {
                return;
            }
            Clipboard.SetText(listView.Items[index].SubItems[Defs.subItems_ip].Text);
        }

        public void CopyHostname() {
            int index = GetSelectedIndex();
            if (index < 0) {
                return;
            }
            Clipboard.SetText(listView.Items[index].SubItems[Defs.subItems_hostname].Text);
        }

        public void CopyVersion() {
            int index = GetSelectedIndex();
            if (index < 0) {
                return;
            }
            Clipboard.SetText(listView.Items[index].SubItems[Defs.subItems_version].Text);
        }

        /// <summary>
        /// Puts one line per list column, each followed by CRLF and in column order, so five
        /// columns give five lines.
        /// </summary>
        public void CopyAll() {
            int index = GetSelectedIndex();
            if (index < 0) {
                return;
            }

            string text = "";
            for (int i = 0; i < listView.Columns.Count; i++) {
                text += listView.Items[index].SubItems[i].Text;
                text += "\r\n";
            }
            Clipboard.SetText(text);
        }
    }



    /// <summary>
    /// Fields of one server's config, all starting as empty strings rather than null.
    /// </summary>
    public class ServerData
    {
        public string ip = "";
        public string type = "";
        public string protocol = "";
        public string port = "";
        public string username = "";
        public string password = "";
        public string class1 = "";
        public string hostname = "";
        public string version = "";

        public ServerData() { }
    }
}
