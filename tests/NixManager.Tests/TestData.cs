using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NixManager.Tests
{
    /// <summary>
    /// Points the program's data folder at a fresh temporary folder before the program reads it,
    /// so no test touches the user's own data.
    /// </summary>
    public static class TestData
    {
        static TestData()
        {
            string home = Path.Combine(Path.GetTempPath(), "nixmanager-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
        }

        /// <summary>
        /// Empties the server, system info and note folders.
        /// </summary>
        public static void Clear()
        {
            foreach (string folder in new[] { Defs.serverFolder, Defs.sysinfoFolder, Defs.noteFolder }) {
                Directory.CreateDirectory(folder);
                foreach (string file in Directory.GetFiles(folder)) {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// A saved server config in the program's format, its password encrypted by Cipher.
        /// </summary>
        public static string Config(string ip, string protocol = "ssh", string port = "22", string password = Ui.Password)
        {
            return "ip=" + ip + "\nprotocol=" + protocol + "\nport=" + port + "\ntype=Linux" +
                "\nusername=" + Ui.User + "\npassword=" + new Cipher().Encrypt(password) + "\nclass1=\nhostname=\nversion=";
        }

        public static void WriteConfig(string config)
        {
            string ip = config.Substring(3, config.IndexOf('\n') - 3);
            File.WriteAllText(Defs.serverFolder + "\\" + ip + ".cfg", config);
        }
    }
}
