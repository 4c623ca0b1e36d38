/*
 * Shows a server's CPU, memory, disk and network details as a tree, built either from stored text
 * (LoadData) or from a live fetch (Fetch). Fetch turns on a busy indicator and starts a worker
 * thread. That thread reads the server config, runs OS-specific commands through ComExec, parses
 * the output, displays it, updates the server list and saves the raw text. Tree changes go through
 * the form's Invoke via private events. The address set by SetIP is the state that loading and
 * fetching share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections;

namespace NixManager
{
	public class SystemInfoPanel
	{
		mainForm parent;
		TreeView outputControl;
		/// <summary>
		/// Empty means no server is chosen, and LoadData and Fetch both check for this first.
		/// </summary>
		string selectedIP = "";

		// Define delegate functions 
		private delegate void ClearDataHandler();
		private delegate void DisplayMsgHandler(string data);
		private delegate void DisplayDataHandler(SysinfoData sid, string type);
		
		// Delegate variables 		
		private event ClearDataHandler ClearDataEvent;
		/// <summary>
		/// These events wrap the three display methods so they can be passed to Control.Invoke and
		/// run on the form's UI thread.
		/// </summary>
		private event DisplayMsgHandler DisplayMsgEvent;
		private event DisplayDataHandler DisplayDataEvent;

		int maxReadCount;

		public SystemInfoPanel(mainForm form, TreeView output)
		{
			parent = form;
			outputControl = output;
			
			maxReadCount = Defs.max_comm_read_count_sysinfo;
			
			// register delegate functions
			this.ClearDataEvent += new ClearDataHandler( this.ClearData );
			this.DisplayMsgEvent += new DisplayMsgHandler( this.DisplayMsg );
			this.DisplayDataEvent += new DisplayDataHandler( this.DisplayData );
		}

		// This method can be called inside another thread
		private void ClearData()
		{
			outputControl.Nodes.Clear();
		}

		// This method can be called inside another thread
		private void DisplayMsg(string data)
		{
			ClearData();

			// In message mode each line of the text becomes a flat root node with the message
			// icon, so root lines are hidden.
			this.outputControl.ShowRootLines = false;

			string[] lines = data.Split('\n');
			TreeNode node;

			foreach(string item in lines) {
				node = new TreeNode(item);
				node.ImageIndex = node.SelectedImageIndex = Defs.iconIndex_message;
				outputControl.Nodes.Add(node);
			}
		}

		// This method can be called inside another thread
		private void DisplayData(SysinfoData sid, string type)
		{
			// Rebuilds the whole tree with four root nodes in a fixed order (CPU, memory, disk,
			// network), each filled from the parser's result for the given OS type. A section
			// whose result is empty gets a single unknown node.
			ClearData();
			
			this.outputControl.ShowRootLines = true;

			TreeNode cpuroot = new TreeNode(Defs.treeNodeName_cpu);
			cpuroot.ImageIndex = cpuroot.SelectedImageIndex = Defs.iconIndex_cpu;
			outputControl.Nodes.Add(cpuroot);

			TreeNode memroot = new TreeNode(Defs.treeNodeName_memory);
			memroot.ImageIndex = memroot.SelectedImageIndex = Defs.iconIndex_memory;
			outputControl.Nodes.Add(memroot);

			TreeNode diskroot = new TreeNode(Defs.treeNodeName_disk);
			diskroot.ImageIndex = diskroot.SelectedImageIndex = Defs.iconIndex_disk;
			outputControl.Nodes.Add(diskroot);

			TreeNode netroot = new TreeNode(Defs.treeNodeName_network);
			netroot.ImageIndex = netroot.SelectedImageIndex = Defs.iconIndex_network;
			outputControl.Nodes.Add(netroot);

			//////////////////////////////////////////////////////
			// CPU information
			ArrayList retCpu = parent.dataParser.GetCPU(type, sid.cpu);
			if (retCpu.Count == 0) {
				TreeNode itemroot = new TreeNode(Defs.treeNodeName_unknown);
				itemroot.ImageIndex = itemroot.SelectedImageIndex = Defs.iconIndex_unknown;
				cpuroot.Nodes.Add(itemroot);
			}
			else {
				for(int i=0; i<retCpu.Count; i++) {
					TreeNode item = new TreeNode(retCpu[i] as string);
					item.ImageIndex = item.SelectedImageIndex = Defs.iconIndex_cpu;
					cpuroot.Nodes.Add(item);
				}
			}
			cpuroot.Expand();

			//////////////////////////////////////////////////////
			// Memory information
			string retMem = parent.dataParser.GetMemory(type, sid.memory);
			if (retMem.Length == 0) {
				TreeNode itemroot = new TreeNode(Defs.treeNodeName_unknown);
				itemroot.ImageIndex = itemroot.SelectedImageIndex = Defs.iconIndex_unknown;
				memroot.Nodes.Add(itemroot);
			}
			else {
				// The memory parser returns one string, so memory gets a single child node.
				TreeNode item = new TreeNode(retMem);
				item.ImageIndex = item.SelectedImageIndex = Defs.iconIndex_memory;
				memroot.Nodes.Add(item);
			}
			memroot.Expand();

			//////////////////////////////////////////////////////
			// Disk Information
			ArrayList retDisk = parent.dataParser.GetDisk(type, sid.disk);

			if (retDisk.Count == 0) {
				TreeNode itemroot = new TreeNode(Defs.treeNodeName_unknown);
				itemroot.ImageIndex = itemroot.SelectedImageIndex = Defs.iconIndex_unknown;
				diskroot.Nodes.Add(itemroot);
			}
			else {
				for(int i=0; i<retDisk.Count; i++) {
					TreeNode item = new TreeNode(retDisk[i] as string);
					item.ImageIndex = item.SelectedImageIndex = Defs.iconIndex_disk;
					diskroot.Nodes.Add(item);
				}
			}
			diskroot.Expand();

			//////////////////////////////////////////////////////
			// Network Information
			ArrayList retNet = parent.dataParser.GetNetwork(type, sid.network);
			
			if (retNet.Count == 0) {
				TreeNode itemroot = new TreeNode(Defs.treeNodeName_unknown);
				itemroot.ImageIndex = itemroot.SelectedImageIndex = Defs.iconIndex_unknown;
				netroot.Nodes.Add(itemroot);
			}
			else {
				// Network lines are grouped by interface, and itemroot holds the current header so
				// the lines after it can be attached under it.
				TreeNode itemroot = null, itemchild = null;

				if (type == Defs.type_linux) {
					for(int i=0; i<retNet.Count; i++) {
						string line = retNet[i] as string;
						// On Linux, a line containing "link encap" starts a new interface node.
						// Lines before the first such header have no parent and are dropped.
						if (line.ToLower().IndexOf("link encap") != -1) {
							itemroot = new TreeNode(line);
							itemroot.ImageIndex = itemroot.SelectedImageIndex = Defs.iconIndex_network;
							netroot.Nodes.Add(itemroot);
						}
						else {
							itemchild = new TreeNode(line);
							itemchild.ImageIndex = itemchild.SelectedImageIndex = Defs.iconIndex_network;
							if (itemroot != null) {
								itemroot.Nodes.Add(itemchild);
							}
						}
					}
				}
				else if (type == Defs.type_sun || type == Defs.type_ibm || type == Defs.type_bsd) {
					for(int i=0; i<retNet.Count; i++) {
						string line = retNet[i] as string;
						// The other Unix types use the same grouping, with "flags" marking a
						// header. For example, lines A (with flags), B and C give node A with
						// children B and C.
						if (line.ToLower().IndexOf("flags") != -1) {
							itemroot = new TreeNode(line);
							itemroot.ImageIndex = itemroot.SelectedImageIndex = Defs.iconIndex_network;
							netroot.Nodes.Add(itemroot);
						}
						else {
							itemchild = new TreeNode(line);
							itemchild.ImageIndex = itemchild.SelectedImageIndex = Defs.iconIndex_network;
							if (itemroot != null) {
								itemroot.Nodes.Add(itemchild);
							}
						}
					}
				}
				else if (type == Defs.type_hp) {
					// HP-UX output is shown flat, one node per line. A type that matches none of
					// these branches adds nothing under the network root.
					for(int i=0; i<retNet.Count; i++) {
						itemroot = new TreeNode(retNet[i] as string);
						itemroot.ImageIndex = itemroot.SelectedImageIndex = Defs.iconIndex_network;
						netroot.Nodes.Add(itemroot);
					}
				}
			}
			
			return;
		}

		public void SetIP(string ipaddr)
		{
			// Only stores the address and clears the tree; nothing is shown until LoadData or
			// Fetch runs.
			this.selectedIP = ipaddr;
			parent.Invoke(this.ClearDataEvent);
		}

		public void LoadData() 
		{
			if (string.IsNullOrEmpty(selectedIP)) {
				return;
			}

			// DivideSysinfo needs the OS type from the server config to parse the stored text. Any
			// failure while reading, loading or parsing shows one error message.
			if (parent.dataAccess.SysInfoExist(selectedIP)) {
				try {
					ServerData sd = parent.dataAccess.ReadServerConfig(selectedIP);
					string content = parent.dataAccess.LoadSystemInfo(selectedIP);
					SysinfoData sid = parent.dataParser.DivideSysinfo(content, sd.type);	
	
					parent.Invoke(this.DisplayDataEvent, new object[] { sid, sd.type });
				}
				catch {
					Util.displayErrorMessage(Defs.msg_failed_loadLocalSysInfo);
				}
			}
			else {
				parent.Invoke(this.DisplayMsgEvent, new object[] { Defs.msg_no_sysinfoyet });
			}
		}

		public void Fetch() 
		{
			if (string.IsNullOrEmpty(selectedIP)) {
				parent.Invoke(this.DisplayMsgEvent, new object[] { Defs.msg_select_serverfirst });

				return;
			}
            
			// The indicator goes on before the worker starts, and each return in FetchThread turns
			// it off again.
			TurnCircleOn(true);

            parent.Invoke(this.DisplayMsgEvent,new object[] { Defs.msg_fetch_sysinfo });
		
			// fetch system information from remote server
			Thread fetchInfoThread = new Thread(new ThreadStart(this.FetchThread));
			fetchInfoThread.Start();
		}

		public void FetchThread()
		{
			//////////////////////////////////////////////////////
			// Read server info to get os type
			ServerData sd = parent.dataAccess.ReadServerConfig(selectedIP);

			if (sd == null) {
				Util.displayErrorMessage(Defs.msg_failed_readservercfg);
				TurnCircleOn(false);
				return;
			}

			// Because detectOs is false, the OS type stored in the config decides which commands
			// run.
			string ret = FetchSysinfoData(sd, false);

			// On these paths FetchSysinfoData has already shown its own failure message.
			if (string.IsNullOrEmpty(ret)) {
				Util.displayInfoMessage(Defs.msg_failed_fetch_sysinfo);
				TurnCircleOn(false);
				return;
			}
			
			SysinfoData sid = parent.dataParser.DivideSysinfo(ret, sd.type);
			parent.Invoke(this.DisplayDataEvent, new object[] { sid, sd.type });

			// The server list is updated only when parsing found a hostname or version.
			if (sid.hostname.Length > 0 || sid.version.Length > 0) {
				// Change the OS information in the server list panel
				parent.Invoke((MethodInvoker)delegate { parent.serverListPanel.UpdateServerData(sd.ip, sid.hostname, sid.version); });
			}

			// Write system info to a file
			if (!parent.dataAccess.WriteSystemInfo(sd.ip, ret)) {
				Util.displayErrorMessage(Defs.msg_failed_writesysinfo);
				TurnCircleOn(false);
				return;
			}

			TurnCircleOn(false);
		}

		/// <summary>
		/// Connects with the stored credentials and may set sd.type on the caller's object from
		/// uname output. It then runs the commands for that type and joins their outputs into one
		/// divider-separated string. Returns an empty string if connecting or any command throws,
		/// or if the first output is empty.
		/// </summary>
		public string FetchSysinfoData(ServerData sd, bool detectOs)
		{
			string sys_info = "", sys_info2 = "";
			string ibm3="", ibm4="", ibm5="", ibm6="", ibm7="";
			string ibm8="", ibm9="", ibm10="", ibm11="", ibm12="", ibm13="";

			ComExec ce = null;
			try {
				ce = new ComExec(sd.ip, int.Parse(sd.port), sd.username, sd.password, sd.protocol);
				ce.Connect();

				if (detectOs) {
					string os = ce.RunCommand(Defs.uname_command, maxReadCount);
					if (!string.IsNullOrEmpty(os)) {
						// Matching uses lower-case substrings in this order, so output containing
						// "Linux" gives type_linux. Output that matches none leaves sd.type
						// unchanged.
						string os2 = os.Trim().ToLower();
						if (os2.IndexOf("linux") != -1) {
							sd.type = Defs.type_linux;
						}
						else if (os2.IndexOf("sunos") != -1) {
							sd.type = Defs.type_sun;
						}
						else if (os2.IndexOf("hp-ux") != -1) {
							sd.type = Defs.type_hp;						
						}
						else if (os2.IndexOf("aix") != -1) {
							sd.type = Defs.type_ibm;
						}
						else if (os2.IndexOf("freebsd") != -1) {
							sd.type = Defs.type_bsd;
						}
					}
				}

				// Linux, SunOS and FreeBSD each need one command, HP-UX two and AIX thirteen. An
				// unknown type runs none and so ends with the empty-output message.
				if ( sd.type == Defs.type_linux ) {
					sys_info = ce.RunCommand(Defs.systeminfo_linux, maxReadCount);
				}
				else if ( sd.type == Defs.type_sun ) {
					sys_info = ce.RunCommand(Defs.systeminfo_sun, maxReadCount);
				}
				else if ( sd.type == Defs.type_hp ) {
					sys_info = ce.RunCommand(Defs.systeminfo_hp1, maxReadCount);
					sys_info2 = ce.RunCommand(Defs.systeminfo_hp2, maxReadCount);
				}
				else if ( sd.type == Defs.type_ibm ) {
					sys_info = ce.RunCommand(Defs.systeminfo_ibm1, maxReadCount);
					sys_info2 = ce.RunCommand(Defs.systeminfo_ibm2, maxReadCount);
					ibm3 = ce.RunCommand(Defs.systeminfo_ibm3, maxReadCount);
					ibm4 = ce.RunCommand(Defs.systeminfo_ibm4, maxReadCount);
					ibm5 = ce.RunCommand(Defs.systeminfo_ibm5, maxReadCount);
					ibm6 = ce.RunCommand(Defs.systeminfo_ibm6, maxReadCount);
					ibm7 = ce.RunCommand(Defs.systeminfo_ibm7, maxReadCount);
					ibm8 = ce.RunCommand(Defs.systeminfo_ibm8, maxReadCount);
					ibm9 = ce.RunCommand(Defs.systeminfo_ibm9, maxReadCount);
					ibm10 = ce.RunCommand(Defs.systeminfo_ibm10, maxReadCount);
					ibm11 = ce.RunCommand(Defs.systeminfo_ibm11, maxReadCount);
					ibm12 = ce.RunCommand(Defs.systeminfo_ibm12, maxReadCount);
					ibm13 = ce.RunCommand(Defs.systeminfo_ibm13, maxReadCount); 
				
				}
				else if ( sd.type == Defs.type_bsd ) {
					sys_info = ce.RunCommand(Defs.systeminfo_freebsd, maxReadCount);
				}

				ce.Close();
			}
			catch {
                // Any exception, including a non-numeric port from int.Parse, closes the session,
                // reports a connection failure and turns the indicator off. Errors from that
                // reporting are swallowed.
                if (ce != null) {
                    ce.Close();
                }
                if (parent != null) { 
                    try {
                        parent.Invoke(this.DisplayMsgEvent,new object[] { Defs.msg_failed_connect });
                        TurnCircleOn(false);
                    }
                    catch {};
                
                    return "";
				}
			}
		
			if (string.IsNullOrEmpty(sys_info) ) {
				parent.Invoke(this.DisplayMsgEvent,new object[] { Defs.msg_failed_fetch_sysinfo });
				TurnCircleOn(false);
				return "";
			}

			try {
				// replace whole unix_info string data
				if ( sd.type == Defs.type_hp ) {
					// HP-UX gives four sections: the two command outputs plus two placeholder
					// texts.
					sys_info = sys_info + Defs.divider + sys_info2 + Defs.divider + "N/A on HP-UX" + Defs.divider + "N/A on HP-UX";
				}
				else if ( sd.type == Defs.type_ibm ) {
					// AIX gives five sections: output 1; then output 2, a line break and outputs 3
					// to 7; then output 8; then outputs 9 to 12; then output 13.
					sys_info = 
						sys_info + Defs.divider + sys_info2 + "\r\n" + 
						ibm3 + ibm4 + ibm5 + ibm6 + ibm7 + Defs.divider +
						ibm8 + Defs.divider + ibm9 + ibm10 + ibm11 + ibm12 +
						Defs.divider + ibm13;
				}
			}
			catch {}

			return sys_info;			
		}

		void TurnCircleOn(bool on)
		{
			// When called from the worker thread, it re-invokes itself on the UI thread before
			// touching the controls.
			if (parent.InvokeRequired) {
				parent.Invoke((MethodInvoker)delegate { TurnCircleOn(on); });
				return;
			}
			parent.GetSysInfoCircle().Visible = on;
			parent.GetSysInfoUpdate().Visible = !on;
		}

		public void CopySelectedNode()
		{
			TreeNode selectedNode = outputControl.SelectedNode;
			if (selectedNode != null) {
				// A leaf copies its own text. A node with children copies its own text plus each
				// direct child's text, one per line ending in CRLF, so a header with two children
				// gives three lines; grandchildren are left out.
				if (selectedNode.Nodes.Count == 0 ) {
					// End node
					Clipboard.SetText(selectedNode.Text);
				}
				else {
					// Root node
					string data = selectedNode.Text + "\r\n";
					for(int i=0; i<selectedNode.Nodes.Count; i++) {
						data += selectedNode.Nodes[i].Text;
						data += "\r\n";
					}
					Clipboard.SetText(data);
				}
			}			
		}

        public void OpenNewPanel()
        {
            // Uses the address reported by the form, not selectedIP, and does nothing when it is
            // empty. The new panel reuses this tree's font and icons.
            string ip = parent.GetSysinfoIP();
            if (string.IsNullOrEmpty(ip))
                return;

            NewTreePanel panel = new NewTreePanel(parent, "System Information", ip, outputControl.Font, outputControl.ImageList);
            panel.Show();
        }
	}
}
