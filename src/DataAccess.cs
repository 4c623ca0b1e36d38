using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NixManager {

	public class DataAccess {

		private mainForm parent;

		public DataAccess(mainForm form) {

			parent = form;

			CreateFolders();
		}

		private bool WriteTextFile(string filename, string content) {
			try {
				File.WriteAllText(filename, content, Encoding.UTF8);
			} catch {
				return false;
			}
			return true;
		}

		private string LoadTextFile(string filename) {
			string content = null;
			
			try {
				content = File.ReadAllText(filename, Encoding.UTF8);

			} catch {
				return null;
			}

			return content;
		}

		public bool WriteSystemInfo(string ipaddr, string content) {
			return WriteTextFile(GetSysInfoFileName(ipaddr), content);
		}

		public string LoadSystemInfo(string ipaddr) {
			return LoadTextFile(GetSysInfoFileName(ipaddr));
		}

		public bool WriteNoteFile(string ip, string content) {
			return WriteTextFile(GetNoteFileName(ip), content);
		}

		public string LoadNoteFile(string ip) {
			return LoadTextFile(GetNoteFileName(ip));
		}

		private void CreateFolders() {

			try {
				Directory.CreateDirectory(Defs.serverFolder);
			} catch (UnauthorizedAccessException) {
				Util.displayErrorMessage(Defs.msg_unable_to_create_server_folder);
				throw;
			}

			try {
				Directory.CreateDirectory(Defs.sysinfoFolder);
			} catch (UnauthorizedAccessException) {
				Util.displayErrorMessage(Defs.msg_unable_to_create_sysinfo_folder);
				throw;
			}

			try {
				Directory.CreateDirectory(Defs.noteFolder);

			} catch (UnauthorizedAccessException) {
				Util.displayErrorMessage(Defs.msg_unable_to_create_note_folder);
				throw;
			}
		}

		private void DeleteFile(string path) {
			try {
				File.Delete(path);
			} catch {
			}
			return;
		}

		public void WriteServerConfig(ServerData sd) {

			string content = "# PLEASE DO NOT EDIT MANUALLY\n\n" +
				"ip=" + sd.ip +
				"\nprotocol=" + sd.protocol +
				"\nport=" + sd.port +
				"\ntype=" + sd.type +
				"\nusername=" + sd.username +
				"\npassword=" + parent.aesCipher.Encrypt(sd.password) +
				"\nclass1=" + sd.class1 +
				"\nhostname=" + sd.hostname +
				"\nversion=" + sd.version;

			StreamWriter streamWriter = null;

			string filename = GetServerConfigFileName(sd.ip);

			try {
				streamWriter = new StreamWriter(filename, false, Encoding.UTF8);
				streamWriter.Write(content);

			} catch {
				throw;
			} finally {
				if (streamWriter != null) {
					streamWriter.Close();
				}
			}
		}

		public ServerData ReadServerConfig(string ipaddr) {
			Dictionary<string, string> dict = ReadConfig(GetServerConfigFileName(ipaddr));
			if (dict == null) {
				return null;
			}

			ServerData sd = new ServerData();
			try {
				sd.ip = dict["ip"];
			} catch { };

			try {
				sd.type = dict["type"];
			} catch { };

			try {
				sd.protocol = dict["protocol"];
			} catch { };

			try {
				sd.port = dict["port"];
			} catch { };

			try {
				sd.username = dict["username"];
			} catch { };

			try {
				sd.password = parent.aesCipher.Decrypt(dict["password"]);
			} catch { };

			try {
				sd.class1 = dict["class1"];
			} catch { };

			try {
				sd.hostname = dict["hostname"];
			} catch { };

			try {
				sd.version = dict["version"];
			} catch { };

			return sd;
		}

		private Dictionary<string, string> ReadConfig(string filename) {

			try {
				Dictionary<string, string> dict = new Dictionary<string, string>();

				var lines = File.ReadAllLines(filename, Encoding.UTF8);

				foreach (string s in lines) {

					// skip empty lines, comments and lines without a key/value pair
					if (!string.IsNullOrEmpty(s)
						&& !s.StartsWith(";")
						&& !s.StartsWith("#")
						&& !s.StartsWith("'")
						&& s.Contains("=")) {

						int index = s.IndexOf('=');
						string key = s.Substring(0, index).Trim();
						string val = s.Substring(index + 1).Trim();

						// remove quoting
						if ((val.StartsWith("\"") && val.EndsWith("\"")) ||
							(val.StartsWith("'") && val.EndsWith("'"))) {
							val = val.Substring(1, val.Length - 2);
						}
						dict.Add(key, val);
					}
				}

				return dict;

			} catch {
				return null;
			}
		}

		public void DeleteServerConfig(string ipaddr) {
			DeleteFile(GetServerConfigFileName(ipaddr));
		}

		public void DeleteNote(string ipaddr) {
			DeleteFile(GetNoteFileName(ipaddr));
		}

		public void DeleteSysInfo(string ipaddr) {
			DeleteFile(GetSysInfoFileName(ipaddr));
		}

		private bool FileExists(string path) {
			return File.Exists(path);
		}

		public bool SysInfoExist(string ipaddr) {
			return FileExists(GetSysInfoFileName(ipaddr));
		}

		public string GetServerConfigFileName(string ipaddr) {
			return Defs.serverFolder + @"\" + ipaddr + ".cfg";
		}
		public string GetNoteFileName(string ipaddr) {
			return Defs.noteFolder + @"\" + ipaddr + ".txt";
		}

		public string GetSysInfoFileName(string ipaddr) {
			return Defs.sysinfoFolder + @"\" + ipaddr + ".dat";
		}
	}// end class
}// end namespace
