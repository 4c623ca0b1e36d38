// Stand-in for Tamir.SharpSsh.SshExec, which no package registry serves: the members ComExec calls,
// handing the work on to SSH.NET (Renci.SshNet) with a password login.
using Renci.SshNet;

namespace Tamir.SharpSsh
{
	public class SshExec
	{
		SshClient client;

		public SshExec(string host, int port, string user, string password)
		{
			client = new SshClient(host, port, user, password);
		}

		public void Connect()
		{
			client.Connect();
		}

		/// <summary>
		/// Runs the command and returns its standard output. SSH.NET reads the whole output, so
		/// maxReadCount, a read limit for the Telnet path, is not needed here.
		/// </summary>
		public string RunCommand(string command, int maxReadCount)
		{
			using (SshCommand cmd = client.RunCommand(command)) {
				return cmd.Result;
			}
		}

		public void Close()
		{
			client.Disconnect();
			client.Dispose();
		}
	}
}
