/*
 * Runs commands on a remote host over SSH or Telnet, and picks the backend from the protocol
 * string given at construction. Connect creates and opens the matching session. RunCommand and
 * Close then use only that session, so Connect must come first.
 */
using Tamir.SharpSsh;

namespace NixManager
{
	public class ComExec
	{
		string ip;
		int port;
		string username;
		string password;
		string protocol;

		SshExec sshExec;
		TelnetExec telnetExec;

		public ComExec(string ip, int port, string username, string password, string protocol)
		{
			this.ip = ip;
			this.port = port;
			this.username = username;
			this.password = password;
			this.protocol = protocol;
		}
	
		public void Connect()
		{
			if (protocol == Defs.protocol_SSH) {
				sshExec = new SshExec(ip, port, username, password);
				sshExec.Connect();
			}
			else if (protocol == Defs.protocol_Telnet) {
				// Only TelnetExec takes a wait after each send; SSH gets no such value.
				telnetExec = new TelnetExec(ip, port, username, password, Defs.telnet_wait_milisecs);
				telnetExec.Connect();
			}
		}

		/// <summary>
		/// Returns an empty string if Connect has not run or if the protocol matches neither
		/// constant; otherwise it passes back the backend's output.
		/// </summary>
		public string RunCommand(string command, int maxReadCount)
		{
			string ret = "";

			if (protocol == Defs.protocol_SSH) {
				if (sshExec != null) {
					ret = sshExec.RunCommand(command, maxReadCount);
				}
			}
			else if (protocol == Defs.protocol_Telnet) {
				if (telnetExec != null) {
					ret = telnetExec.RunCommand(command, maxReadCount);
				}
			}

			return ret;
		}

		public void Close()
		{
			if (protocol == Defs.protocol_SSH) {
				if (sshExec != null) {
					sshExec.Close();
				}
			}
			else if (protocol == Defs.protocol_Telnet) {
				if (telnetExec != null) {
					telnetExec.Close();
				}
			}
		}
	}
}
