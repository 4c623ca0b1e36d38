/*
 * A dialog for adding a server entry or editing an existing one, with the choice fixed by which
 * constructor runs. InitDialog then sets the title and fills the controls, either with defaults or
 * with the stored config and note read through the parent form's dataAccess. OK validates the
 * fields, builds a ServerData, writes it and the note, adds the IP to the parent's server list and
 * closes. Fetch Data starts a worker thread that reads the fields through Invoke and calls the
 * parent's systemInfoPanel. The OS radios, hostname and version are then filled back on the UI
 * thread. The protocol radio handlers switch the port, credential and manual-edit controls on and
 * off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace NixManager
{
	public class ServerForm: System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Main form that supplies dataAccess, serverListPanel and systemInfoPanel; it is set in
		/// both constructors before InitDialog uses it.
		/// </summary>
		private NixManager.mainForm parent;
		private System.Windows.Forms.TextBox serverIP;
		private System.Windows.Forms.TextBox class1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.RadioButton radioLinux;
		private System.Windows.Forms.RadioButton radioSun;
		private System.Windows.Forms.RadioButton radioHP;
		private System.Windows.Forms.RadioButton radioIBM;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox port;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox username;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox password;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox note;
		private System.Windows.Forms.Label label3;
		private TextBox version;
		private TextBox hostname;
		private Label label8;
		private Label label4;
		/// <summary>
		/// True only from the one-argument constructor; it selects the title, the defaults and
		/// whether OK checks for a duplicate IP.
		/// </summary>
		private bool newServer;
		/// <summary>
		/// Set only in edit mode, where it is the key for reading the stored config and the note.
		/// </summary>
		private string ipAddr;
		private Button connectionTest;
		private PictureBox fetchCircle;
		private RadioButton radioBSD;
		private RadioButton useNone;
		private RadioButton useTelnet;
		private RadioButton useSSH;
		private RadioButton radioOther;
		private CheckBox editHostnameVersion;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;

		public ServerForm(mainForm main)
		{
			InitializeComponent();

			parent = main;
			newServer = true;
			// Must follow InitializeComponent and the parent/mode assignments, because InitDialog
			// reads both.
			InitDialog();
		}

		public ServerForm(mainForm main, string ip)
		{
			InitializeComponent();

			parent = main;
			newServer = false;
			ipAddr = ip;
			InitDialog();
		}

		void InitDialog()
		{
			SetTitle();
			SetDefaultValues();
		}

		void SetTitle()
		{
			if (newServer)
			{
				this.Text = "New Server";
			}
			else
			{
				this.Text = "Edit Server";
			}
		}

		void SetDefaultValues()
		{
			if (newServer)
			{
				// Checking useSSH below raises useSSH_CheckedChanged when the value changes, which
				// also enables the fields and resets the port to the same default.
				port.Text = Defs.defaultSSHPort;
				radioLinux.Checked = true;
				radioSun.Checked = false;
				radioHP.Checked = false;
				radioIBM.Checked = false;
				radioBSD.Checked = false;
				radioOther.Checked = false;
				useSSH.Checked = true;
				useNone.Checked = false;
				useTelnet.Checked = false;
				username.Enabled = true;
				password.Enabled = true;
				port.Enabled = true;
				connectionTest.Enabled = true;
				hostname.Text = "";
				version.Text = "";
			}
			else
			{
				// In edit mode the IP is the record's key, so it is locked; OK likewise skips the
				// duplicate check.
				serverIP.Enabled = false;

				ServerData sd = parent.dataAccess.ReadServerConfig(ipAddr);
				if (sd == null)
				{
					// Returns with the controls left at their designer values; the dialog stays
					// open.
					Util.displayErrorMessage(Defs.msg_failed_readservercfg);
					return;
				}

				try
				{
					serverIP.Text = sd.ip;

					radioLinux.Checked = radioSun.Checked = radioHP.Checked = radioIBM.Checked = radioBSD.Checked = false;
					string type = sd.type;
					if (type == Defs.type_linux) radioLinux.Checked = true;
					if (type == Defs.type_sun) radioSun.Checked = true;
					if (type == Defs.type_hp) radioHP.Checked = true;
					if (type == Defs.type_ibm) radioIBM.Checked = true;
					if (type == Defs.type_bsd) radioBSD.Checked = true;
					if (type == Defs.type_other) radioOther.Checked = true;

					useSSH.Checked = useTelnet.Checked = useNone.Checked = false;
					string protocol = sd.protocol;
					// These assignments raise the protocol CheckedChanged handlers, which
					// overwrite port.Text with a default, so the stored port is assigned only
					// after them.
					if (protocol == Defs.protocol_SSH) useSSH.Checked = true;
					else if (protocol == Defs.protocol_Telnet) useTelnet.Checked = true;
					else if (protocol == Defs.protocol_None) useNone.Checked = true;

					port.Text = sd.port;
					username.Text = sd.username;
					password.Text = sd.password;
					hostname.Text = sd.hostname;
					version.Text = sd.version;

					if (protocol == Defs.protocol_None)
					{
						username.Enabled = false;
						password.Enabled = false;
						port.Enabled = false;
						connectionTest.Enabled = false;
					}
					else
					{
						username.Enabled = true;
						password.Enabled = true;
						port.Enabled = true;
						connectionTest.Enabled = true;
					}

					class1.Text = sd.class1;
				}
				catch
				{
					// Any exception while copying fields shows the error and closes the dialog.
					Util.displayErrorMessage(Defs.msg_failed_readservercfg);
					Close();
				}

				string noteStr = parent.dataAccess.LoadNoteFile(ipAddr);
				// A null or empty note leaves the note box as it is.
				if (noteStr != null && noteStr != "") note.Text = noteStr;
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each validation failure shows a message, focuses the offending field and returns with
		/// the dialog still open.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			string ipStr = serverIP.Text.Trim();
			if (Util.isValidIP(ipStr) == false)
			{
				Util.displayInfoMessage(Defs.msg_invalid_ip);
				serverIP.Focus();
				return;
			}

			// 기존에 이미 있는 서버인가?
			if (newServer)
			{
				// Only new entries are checked; an existing IP gets its row selected in the list
				// instead of being overwritten.
				int index = parent.serverListPanel.GetServerIndex(ipStr);
				if (index >= 0)
				{
					Util.displayInfoMessage(Defs.msg_server_alreadyexist);
					Util.LV_SelectOne(parent.serverListPanel.GetListView(), index);
					return;
				}
			}

			// Stays empty if no OS radio is checked.
			string type = "";
			if (radioLinux.Checked) type = Defs.type_linux;
			else if (radioSun.Checked) type = Defs.type_sun;
			else if (radioHP.Checked) type = Defs.type_hp;
			else if (radioIBM.Checked) type = Defs.type_ibm;
			else if (radioBSD.Checked) type = Defs.type_bsd;
			else if (radioOther.Checked) type = Defs.type_other;

			// class1 는 검증하지 않는다.
			string class1 = this.class1.Text.Trim();
			string protocol = "";
			if (useSSH.Checked) protocol = Defs.protocol_SSH;
			else if (useTelnet.Checked) protocol = Defs.protocol_Telnet;
			else if (useNone.Checked) protocol = Defs.protocol_None;

			ServerData sd = new ServerData();
			sd.ip = ipStr;
			sd.type = type;
			sd.class1 = class1;
			sd.protocol = protocol;
			sd.hostname = hostname.Text;
			sd.version = version.Text;

			// With protocol None, port, username and password are neither validated nor copied, so
			// a None entry with blank credentials still saves.
			if (protocol != Defs.protocol_None)
			{
				string portStr = this.port.Text.Trim();
				if (Util.isValidPort(portStr) == false)
				{
					Util.displayInfoMessage(Defs.msg_invalid_port);
					port.Focus();
					return;
				}

				string userStr = username.Text.Trim();
				if (userStr == null || userStr == "")
				{
					Util.displayInfoMessage(Defs.msg_invalid_username);
					username.Focus();
					return;
				}

				string passwdStr = password.Text.Trim();
				if (passwdStr == null || passwdStr == "")
				{
					Util.displayInfoMessage(Defs.msg_invalid_password);
					password.Focus();
					return;
				}

				sd.port = portStr;
				sd.username = userStr;
				sd.password = passwdStr;
			}

			try
			{
				parent.dataAccess.WriteServerConfig(sd);
			}
			catch
			{
				Util.displayErrorMessage(Defs.msg_failed_writeservercfg);
				// Returns without closing, so the user can retry without losing the entries.
				return;
			}

			if (parent.dataAccess.WriteNoteFile(ipStr, note.Text) == false)
			{
				// The note text is put on the clipboard so it survives the failed save; the config
				// is already written, so the flow still continues and closes.
				note.SelectAll();
				note.Copy();
				Util.displayErrorMessage(Defs.msg_failed_savenote);
			}

			parent.serverListPanel.AddToList(ipStr, true);
			Close();
		}

		private void connectionTest_Click(object sender, System.EventArgs e)
		{
			TurnCircleOn(true);
			// The spinner is shown and the button disabled before the thread starts; the thread
			// turns them back off on its exit paths.
			Thread fetchThread = new Thread(new ThreadStart(FetchThread));
			fetchThread.Start();
		}

		/// <summary>
		/// Runs on the thread started by connectionTest_Click. Every early exit while the dialog
		/// is open calls TurnCircleOn(false) so the spinner hides and the Fetch button is usable
		/// again.
		/// </summary>
		public void FetchThread()
		{
			ServerData sd = new ServerData();
			// The dialog's fields are read and written on its own thread.
			if ((bool)Invoke((Func<bool>)delegate {
				sd.ip = serverIP.Text.Trim();

				if (String.IsNullOrEmpty(sd.ip) == true)
				{
					Util.displayInfoMessage(Defs.msg_invalid_ip);
					TurnCircleOn(false);
					return false;
				}

				sd.port = port.Text.Trim();
				sd.username = username.Text.Trim();
				if (String.IsNullOrEmpty(sd.username) == true)
				{
					Util.displayInfoMessage(Defs.msg_invalid_username);
					TurnCircleOn(false);
					return false;
				}

				sd.password = password.Text.Trim();
				if (String.IsNullOrEmpty(sd.password) == true)
				{
					Util.displayInfoMessage(Defs.msg_invalid_password);
					TurnCircleOn(false);
					return false;
				}

				if (useSSH.Checked) sd.protocol = Defs.protocol_SSH;
				else if (useTelnet.Checked) sd.protocol = Defs.protocol_Telnet;
				else if (useNone.Checked) sd.protocol = Defs.protocol_None;
				return true;
			}) == false)
				return;

			// Blocks this worker thread, not the UI. This method never sets sd.type itself, so the
			// radios below show whatever the fetch leaves in it.
			string sysInfo = parent.systemInfoPanel.FetchSysinfoData(sd, true);
			// A dialog closed during the fetch has no window left to show the result in.
			if (IsHandleCreated == false)
				return;
			if (String.IsNullOrEmpty(sysInfo) == true)
			{
				Util.displayInfoMessage(Defs.msg_failed_fetch_sysinfo);
				TurnCircleOn(false);
				return;
			}

			// Back on the UI thread: the result is stored, read back from local storage and shown.
			Invoke((MethodInvoker)delegate {
				radioLinux.Checked = false;
				radioSun.Checked = false;
				radioHP.Checked = false;
				radioIBM.Checked = false;
				radioBSD.Checked = false;
				radioOther.Checked = false;
				if (sd.type == Defs.type_linux) radioLinux.Checked = true;
				if (sd.type == Defs.type_sun) radioSun.Checked = true;
				if (sd.type == Defs.type_hp) radioHP.Checked = true;
				if (sd.type == Defs.type_ibm) radioIBM.Checked = true;
				if (sd.type == Defs.type_bsd) radioBSD.Checked = true;
				if (sd.type == Defs.type_other) radioOther.Checked = true;

				try
				{
					bool result = parent.dataAccess.WriteSystemInfo(sd.ip, sysInfo);
					if (result == false)
					{
						Util.displayErrorMessage(Defs.msg_failed_writesysinfo);
						TurnCircleOn(false);
						return;
					}

					string sInfo = parent.dataAccess.LoadSystemInfo(serverIP.Text.Trim());
					if (sInfo == null)
					{
						Util.displayErrorMessage(Defs.msg_failed_loadLocalSysInfo);
						TurnCircleOn(false);
						return;
					}

					// Token 0 becomes the hostname and token 1 the version; a result with only one
					// token leaves the version box unchanged.
					string[] tokens = Regex.Split(sInfo, Defs.divider);

					if (tokens.Length > 0)
					{
						hostname.Text = tokens[0].Trim();
						if (String.IsNullOrEmpty(hostname.Text) == true)
						{
							hostname.Text = "";
						}
					}
					if (tokens.Length > 1)
					{
						version.Text = tokens[1].Trim();
						if (String.IsNullOrEmpty(version.Text) == true)
						{
							version.Text = "";
						}
					}

					TurnCircleOn(false);
				}
				catch
				{
					TurnCircleOn(false);
				}
			});
		}

		/// <summary>
		/// Can be called from either thread. Off the UI thread it re-invokes itself synchronously,
		/// then shows or hides the spinner and disables Fetch while it is shown.
		/// </summary>
		void TurnCircleOn(bool on)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)delegate { TurnCircleOn(on); });
				return;
			}
			fetchCircle.Visible = on;
			connectionTest.Enabled = !on;
		}

		private void useSSH_CheckedChanged(object sender, System.EventArgs e)
		{
			// Selecting SSH replaces any custom port with the SSH default and disables manual
			// hostname/version editing.
			if (useSSH.Checked)
			{
				port.Enabled = username.Enabled = password.Enabled = connectionTest.Enabled = true;
				port.Text = Defs.defaultSSHPort;
				editHostnameVersion.Enabled = false;
			}
			else
			{
				port.Enabled = username.Enabled = password.Enabled = connectionTest.Enabled = false;
			}
		}

		private void useTelnet_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same as SSH but with the Telnet default port.
			if (useTelnet.Checked)
			{
				port.Enabled = username.Enabled = password.Enabled = connectionTest.Enabled = true;
				port.Text = Defs.defaultTelnetPort;
				editHostnameVersion.Enabled = false;
			}
			else
			{
				port.Enabled = username.Enabled = password.Enabled = connectionTest.Enabled = false;
			}
		}

		private void useNone_CheckedChanged(object sender, System.EventArgs e)
		{
			// There is no unchecked branch; leaving None relies on the newly checked SSH or Telnet
			// handler to re-enable the fields.
			if (useNone.Checked)
			{
				port.Enabled = username.Enabled = password.Enabled = connectionTest.Enabled = false;
				port.Text = Defs.defaultNonePort;
				editHostnameVersion.Enabled = true;
			}
		}

		void editHostnameVersion_CheckedChanged(object sender, EventArgs e)
		{
			// Only toggles ReadOnly; OK saves the hostname and version boxes whatever this box's
			// state.
			if (editHostnameVersion.Checked)
			{
				hostname.ReadOnly = false;
				version.ReadOnly = false;
			}
			else
			{
				hostname.ReadOnly = true;
				version.ReadOnly = true;
			}
		}

		void note_KeyDown(object sender, KeyEventArgs e)
		{
			// A multiline TextBox does not handle Ctrl+A by itself, so select-all is done here.
			if (e.Control == true && e.KeyCode == Keys.A)
			{
				note.SelectAll();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The port starts at "22" with MaxLength 5, hostname/version start
		/// read-only, manual editing starts disabled and the spinner hidden, and cancelButton is
		/// the form's CancelButton so Esc closes the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerForm));
			this.label1 = new System.Windows.Forms.Label();
			this.serverIP = new System.Windows.Forms.TextBox();
			this.class1 = new System.Windows.Forms.TextBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.radioLinux = new System.Windows.Forms.RadioButton();
			this.radioSun = new System.Windows.Forms.RadioButton();
			this.radioHP = new System.Windows.Forms.RadioButton();
			this.radioIBM = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.useNone = new System.Windows.Forms.RadioButton();
			this.useTelnet = new System.Windows.Forms.RadioButton();
			this.useSSH = new System.Windows.Forms.RadioButton();
			this.port = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.username = new System.Windows.Forms.TextBox();
			this.password = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.radioOther = new System.Windows.Forms.RadioButton();
			this.radioBSD = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.editHostnameVersion = new System.Windows.Forms.CheckBox();
			this.fetchCircle = new System.Windows.Forms.PictureBox();
			this.version = new System.Windows.Forms.TextBox();
			this.hostname = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.connectionTest = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.note = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fetchCircle)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(31, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Server IP:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// serverIP
			// 
			this.serverIP.Location = new System.Drawing.Point(93, 29);
			this.serverIP.MaxLength = 30;
			this.serverIP.Name = "serverIP";
			this.serverIP.Size = new System.Drawing.Size(99, 20);
			this.serverIP.TabIndex = 0;
			// 
			// class1
			// 
			this.class1.Location = new System.Drawing.Point(89, 22);
			this.class1.MaxLength = 80;
			this.class1.Name = "class1";
			this.class1.Size = new System.Drawing.Size(99, 20);
			this.class1.TabIndex = 0;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(425, 478);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(64, 21);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// radioLinux
			// 
			this.radioLinux.AutoSize = true;
			this.radioLinux.Location = new System.Drawing.Point(32, 68);
			this.radioLinux.Name = "radioLinux";
			this.radioLinux.Size = new System.Drawing.Size(50, 17);
			this.radioLinux.TabIndex = 1;
			this.radioLinux.TabStop = true;
			this.radioLinux.Text = "Linux";
			this.radioLinux.UseVisualStyleBackColor = true;
			// 
			// radioSun
			// 
			this.radioSun.AutoSize = true;
			this.radioSun.Location = new System.Drawing.Point(128, 69);
			this.radioSun.Name = "radioSun";
			this.radioSun.Size = new System.Drawing.Size(56, 17);
			this.radioSun.TabIndex = 2;
			this.radioSun.TabStop = true;
			this.radioSun.Text = "Solaris";
			this.radioSun.UseVisualStyleBackColor = true;
			// 
			// radioHP
			// 
			this.radioHP.AutoSize = true;
			this.radioHP.Location = new System.Drawing.Point(32, 91);
			this.radioHP.Name = "radioHP";
			this.radioHP.Size = new System.Drawing.Size(55, 17);
			this.radioHP.TabIndex = 3;
			this.radioHP.TabStop = true;
			this.radioHP.Text = "HP-UX";
			this.radioHP.UseVisualStyleBackColor = true;
			// 
			// radioIBM
			// 
			this.radioIBM.AutoSize = true;
			this.radioIBM.Location = new System.Drawing.Point(128, 91);
			this.radioIBM.Name = "radioIBM";
			this.radioIBM.Size = new System.Drawing.Size(63, 17);
			this.radioIBM.TabIndex = 4;
			this.radioIBM.TabStop = true;
			this.radioIBM.Text = "IBM AIX";
			this.radioIBM.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.serverIP);
			this.groupBox1.Controls.Add(this.useNone);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.useTelnet);
			this.groupBox1.Controls.Add(this.useSSH);
			this.groupBox1.Controls.Add(this.port);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.username);
			this.groupBox1.Controls.Add(this.password);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Location = new System.Drawing.Point(10, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(211, 236);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Server Information";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(21, 71);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 13);
			this.label9.TabIndex = 3;
			this.label9.Text = "Connect by:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// useNone
			// 
			this.useNone.AutoSize = true;
			this.useNone.Location = new System.Drawing.Point(93, 114);
			this.useNone.Name = "useNone";
			this.useNone.Size = new System.Drawing.Size(50, 17);
			this.useNone.TabIndex = 3;
			this.useNone.TabStop = true;
			this.useNone.Text = "None";
			this.useNone.UseVisualStyleBackColor = true;
			this.useNone.CheckedChanged += new System.EventHandler(this.useNone_CheckedChanged);
			// 
			// useTelnet
			// 
			this.useTelnet.AutoSize = true;
			this.useTelnet.Location = new System.Drawing.Point(93, 91);
			this.useTelnet.Name = "useTelnet";
			this.useTelnet.Size = new System.Drawing.Size(55, 17);
			this.useTelnet.TabIndex = 2;
			this.useTelnet.TabStop = true;
			this.useTelnet.Text = "Telnet";
			this.useTelnet.UseVisualStyleBackColor = true;
			this.useTelnet.CheckedChanged += new System.EventHandler(this.useTelnet_CheckedChanged);
			// 
			// useSSH
			// 
			this.useSSH.AutoSize = true;
			this.useSSH.Location = new System.Drawing.Point(93, 68);
			this.useSSH.Name = "useSSH";
			this.useSSH.Size = new System.Drawing.Size(44, 17);
			this.useSSH.TabIndex = 1;
			this.useSSH.TabStop = true;
			this.useSSH.Text = "SSH";
			this.useSSH.UseVisualStyleBackColor = true;
			this.useSSH.CheckedChanged += new System.EventHandler(this.useSSH_CheckedChanged);
			// 
			// port
			// 
			this.port.Location = new System.Drawing.Point(92, 145);
			this.port.MaxLength = 5;
			this.port.Name = "port";
			this.port.Size = new System.Drawing.Size(33, 20);
			this.port.TabIndex = 4;
			this.port.Text = "22";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(28, 180);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "Username:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(56, 148);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 13);
			this.label2.TabIndex = 11;
			this.label2.Text = "Port:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// username
			// 
			this.username.Location = new System.Drawing.Point(92, 177);
			this.username.MaxLength = 30;
			this.username.Name = "username";
			this.username.Size = new System.Drawing.Size(100, 20);
			this.username.TabIndex = 5;
			// 
			// password
			// 
			this.password.Location = new System.Drawing.Point(92, 199);
			this.password.MaxLength = 30;
			this.password.Name = "password";
			this.password.PasswordChar = '*';
			this.password.Size = new System.Drawing.Size(100, 20);
			this.password.TabIndex = 6;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(30, 202);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 13);
			this.label6.TabIndex = 16;
			this.label6.Text = "Password:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// radioOther
			// 
			this.radioOther.AutoSize = true;
			this.radioOther.Location = new System.Drawing.Point(128, 115);
			this.radioOther.Name = "radioOther";
			this.radioOther.Size = new System.Drawing.Size(53, 17);
			this.radioOther.TabIndex = 6;
			this.radioOther.TabStop = true;
			this.radioOther.Text = "Other";
			this.radioOther.UseVisualStyleBackColor = true;
			// 
			// radioBSD
			// 
			this.radioBSD.AutoSize = true;
			this.radioBSD.Location = new System.Drawing.Point(32, 115);
			this.radioBSD.Name = "radioBSD";
			this.radioBSD.Size = new System.Drawing.Size(66, 17);
			this.radioBSD.TabIndex = 5;
			this.radioBSD.TabStop = true;
			this.radioBSD.Text = "FreeBSD";
			this.radioBSD.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(73, 13);
			this.label3.TabIndex = 12;
			this.label3.Text = "Classification:";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.editHostnameVersion);
			this.groupBox3.Controls.Add(this.radioSun);
			this.groupBox3.Controls.Add(this.fetchCircle);
			this.groupBox3.Controls.Add(this.version);
			this.groupBox3.Controls.Add(this.radioOther);
			this.groupBox3.Controls.Add(this.hostname);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.radioLinux);
			this.groupBox3.Controls.Add(this.radioHP);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.radioIBM);
			this.groupBox3.Controls.Add(this.radioBSD);
			this.groupBox3.Controls.Add(this.connectionTest);
			this.groupBox3.Location = new System.Drawing.Point(227, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(262, 236);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "OS Identification";
			// 
			// editHostnameVersion
			// 
			this.editHostnameVersion.AutoSize = true;
			this.editHostnameVersion.Enabled = false;
			this.editHostnameVersion.Location = new System.Drawing.Point(155, 154);
			this.editHostnameVersion.Name = "editHostnameVersion";
			this.editHostnameVersion.Size = new System.Drawing.Size(89, 17);
			this.editHostnameVersion.TabIndex = 7;
			this.editHostnameVersion.Text = "Edit manually";
			this.editHostnameVersion.UseVisualStyleBackColor = true;
			this.editHostnameVersion.CheckedChanged += new System.EventHandler(this.editHostnameVersion_CheckedChanged);
			// 
			// fetchCircle
			// 
			this.fetchCircle.Image = global::NixManager.Properties.Resources.ajax_loader__10_;
			this.fetchCircle.Location = new System.Drawing.Point(117, 26);
			this.fetchCircle.Name = "fetchCircle";
			this.fetchCircle.Size = new System.Drawing.Size(26, 22);
			this.fetchCircle.TabIndex = 20;
			this.fetchCircle.TabStop = false;
			this.fetchCircle.Visible = false;
			// 
			// version
			// 
			this.version.Location = new System.Drawing.Point(81, 199);
			this.version.Name = "version";
			this.version.ReadOnly = true;
			this.version.Size = new System.Drawing.Size(163, 20);
			this.version.TabIndex = 9;
			// 
			// hostname
			// 
			this.hostname.Location = new System.Drawing.Point(81, 177);
			this.hostname.Name = "hostname";
			this.hostname.ReadOnly = true;
			this.hostname.Size = new System.Drawing.Size(163, 20);
			this.hostname.TabIndex = 8;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(29, 202);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(46, 13);
			this.label8.TabIndex = 19;
			this.label8.Text = "Version:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 180);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 13);
			this.label4.TabIndex = 18;
			this.label4.Text = "Hostname:";
			// 
			// connectionTest
			// 
			this.connectionTest.Location = new System.Drawing.Point(25, 26);
			this.connectionTest.Name = "connectionTest";
			this.connectionTest.Size = new System.Drawing.Size(86, 23);
			this.connectionTest.TabIndex = 0;
			this.connectionTest.Text = "Fetch Data";
			this.connectionTest.UseVisualStyleBackColor = true;
			this.connectionTest.Click += new System.EventHandler(this.connectionTest_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.note);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.class1);
			this.groupBox4.Location = new System.Drawing.Point(10, 264);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(479, 204);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Optional Data";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(49, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(34, 13);
			this.label7.TabIndex = 13;
			this.label7.Text = "Note:";
			// 
			// note
			// 
			this.note.Font = new System.Drawing.Font("Tahoma", 9F);
			this.note.Location = new System.Drawing.Point(89, 48);
			this.note.Multiline = true;
			this.note.Name = "note";
			this.note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.note.Size = new System.Drawing.Size(374, 140);
			this.note.TabIndex = 1;
			this.note.KeyDown += new System.Windows.Forms.KeyEventHandler(this.note_KeyDown);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(355, 478);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(64, 21);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// ServerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(499, 511);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Server";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fetchCircle)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
