/*
 * Dialog that writes the servers in the main window's list to a CSV file, either every row or only
 * the selected rows. The OK handler checks that there is something to export, asks for a file
 * name, writes a header line and then calls ItemReport once for each exported row. ItemReport
 * rereads each server's config, system info and note through the parent's dataAccess and
 * dataParser objects. The row field carries the running row number from the loop into ItemReport.
 * Any failure shows one error message, closes the writer and leaves the dialog open.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace NixManager
{
    public class ExportForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioAll;
        private System.Windows.Forms.RadioButton radioSelected;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

        /// <summary>
        /// Main window that supplies the list control and the dataAccess and dataParser objects
        /// used for each row.
        /// </summary>
        private mainForm parent;
        private ListView serverList;
        /// <summary>
        /// Number written in the first column of the next CSV row. It is set to 1 before the loop
        /// and advanced only after a row is written, so the numbers stay consecutive when
        /// unselected rows are skipped.
        /// </summary>
        private int row;
        
        #region all codes
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.radioSelected = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // radioAll
            // 
            this.radioAll.AutoSize = true;
            this.radioAll.Location = new System.Drawing.Point(13, 13);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(81, 18);
            this.radioAll.TabIndex = 0;
            this.radioAll.TabStop = true;
            this.radioAll.Text = "All Servers";
            this.radioAll.UseVisualStyleBackColor = true;
            // 
            // radioSelected
            // 
            this.radioSelected.AutoSize = true;
            this.radioSelected.Location = new System.Drawing.Point(100, 13);
            this.radioSelected.Name = "radioSelected";
            this.radioSelected.Size = new System.Drawing.Size(117, 18);
            this.radioSelected.TabIndex = 1;
            this.radioSelected.TabStop = true;
            this.radioSelected.Text = "Selected Servers";
            this.radioSelected.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(285, 12);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(367, 12);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            this.saveFileDialog.Filter = "CSV Files(*.csv)|*.csv|All Files(*.*)|*.*";
            this.saveFileDialog.Title = "Export to";
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(454, 47);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.radioSelected);
            this.Controls.Add(this.radioAll);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        // methods
        public ExportForm(mainForm form) {
            parent = form;
            serverList = parent.GetServerListControl();
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e) {
            bool export_all = false;
            if (radioAll.Checked) {
                export_all = true;
            }

            // Nothing is asked for or written when the chosen scope is empty, and the message
            // differs between no rows at all and no selected rows.
            if (export_all) {
                if (Util.LV_GetCount(serverList) == 0) {
                    Util.displayInfoMessage(Defs.msg_no_data);
                    return;
                }
            }
            else {
                if (Util.LV_GetSelectedCount(serverList) == 0) {
                    Util.displayInfoMessage(Defs.msg_no_selected_data);
                    return;
                }
            }

            DialogResult ret = saveFileDialog.ShowDialog();
            if (ret != DialogResult.OK) {
                return;
            }

            StreamWriter w = null;
            try {
                // The false argument overwrites an existing file instead of appending to it.
                w = new StreamWriter(saveFileDialog.FileName, false, Encoding.UTF8);
            }
            catch {
                Util.displayErrorMessage(Defs.msg_failed_export);
                try {
                    w.Close();
                }
                catch {
                }
                return;
            }

            try {
                // The header has eleven columns matching the eleven fields ItemReport writes, and
                // the first, blank header is the row-number column.
                w.WriteLine("\" \",\"IP\",\"Type\",\"Classification\",\"Hostname\",\"Version\",\"CPU\",\"Memory\",\"Disk\",\"Network\",\"Note\"");
            }
            catch {
                Util.displayErrorMessage(Defs.msg_failed_export);
                try {
                    w.Close();
                }
                catch {
                }
                return;
            }

            row = 1;
            for ( int i = 0; i < serverList.Items.Count; i++ ) {
                // An exception from ItemReport for any row stops the export, and rows already
                // written stay in the file after Close.
                try {
                    if (export_all) {
                        ItemReport(w, i);
                        row++;
                    }
                    else {
                        if (Util.LV_IsSelected(serverList, i)) {
                            ItemReport(w, i);
                            row++;
                        }
                    }
                }
                catch {
                    Util.displayErrorMessage(Defs.msg_failed_export);
                    try {
                        w.Close();
                    }
                    catch {
                    }
                    return;
                }
            }
           
            try {
                w.Close();
            }
            catch {
                Util.displayErrorMessage(Defs.msg_failed_export);
                return;
            }
            // The dialog closes only after the file has been closed without error.
            Close();
        }

        /// <summary>
        /// A single-element list is returned as is; otherwise every element gets a trailing CRLF,
        /// so ["a","b"] gives "a\r\nb\r\nand an empty list gives an empty string.
        /// </summary>
        private string StringArrayToString(ArrayList list) {
            string tmp = "";
            if (list.Count == 1) {
                tmp = list[0] as string;
            }
            else {
                foreach (string str in list) {
                    tmp += str + "\r\n";
                }
            }
            return tmp;
        }

        private string MakeCSVItem(string str) {
            // Wraps the field in quotes and doubles any inner quotes, so say "hi" becomes "say
            // ""hi"""; embedded line breaks stay inside the quotes.
            return "\"" + str.Replace("\"", "\"\"") + "\"";
        }
        private void ItemReport(StreamWriter stream, int index)
        {
            string cpu = "";
            string memory = "";
            string disk = "";
            string network = "";
            string note = "";
            string ip = serverList.Items[index].SubItems[Defs.subItems_ip].Text;
            ServerData svr = parent.dataAccess.ReadServerConfig(ip);
			string sys = parent.dataAccess.LoadSystemInfo(ip);
			// When no system info is stored, the CPU, memory, disk and network columns stay empty.
			if (!string.IsNullOrEmpty(sys)) {
				// svr.type selects how each section of the system info is parsed.
				SysinfoData info = parent.dataParser.DivideSysinfo(sys, svr.type);
				ArrayList cpuArray = parent.dataParser.GetCPU(svr.type, info.cpu);
                cpu = StringArrayToString(cpuArray);
				memory = parent.dataParser.GetMemory(svr.type, info.memory);
				ArrayList diskArray = parent.dataParser.GetDisk(svr.type, info.disk);
                disk = StringArrayToString(diskArray);
				ArrayList netstat = parent.dataParser.GetNetwork(svr.type, info.network);
                network = StringArrayToString(netstat);
			}
            note = parent.dataAccess.LoadNoteFile(ip);
            

            string txt = MakeCSVItem(row.ToString())+","+MakeCSVItem(svr.ip)+","+MakeCSVItem(svr.type)+","+MakeCSVItem(svr.class1)+","+MakeCSVItem(svr.hostname)+","+MakeCSVItem(svr.version)+","
                +MakeCSVItem(cpu)+","+MakeCSVItem(memory)+","+MakeCSVItem(disk)+","+MakeCSVItem(network)+","+MakeCSVItem(note);
            stream.WriteLine(txt);
        }

    }
}
