using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NixManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormListsSavedServersAndPasswordsRoundTripThroughCipher()
        {
            TestData.Clear();
            Cipher cipher = new Cipher();
            foreach (string ip in new[] { "127.0.0.2", "127.0.0.3" }) {
                File.WriteAllText(TestData.Folder("serverFolder") + "\\" + ip + ".cfg",
                    "ip=" + ip + "\nprotocol=ssh\nport=22\ntype=Linux\nusername=tester\npassword=" + cipher.Encrypt("pw-" + ip) + "\nhostname=host-" + ip);
            }

            using (mainForm form = new mainForm()) {
                ListView list = form.GetServerListControl();
                Assert.Equal(new[] { "127.0.0.2", "127.0.0.3" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                Assert.Equal("pw-127.0.0.3", form.dataAccess.ReadServerConfig("127.0.0.3").password);

                ServerData sd = new ServerData();
                sd.ip = "127.0.0.4";
                sd.password = "secret";
                form.dataAccess.WriteServerConfig(sd);
                string saved = File.ReadAllLines(form.dataAccess.GetServerConfigFileName("127.0.0.4"))
                    .Single(l => l.StartsWith("password=")).Substring("password=".Length);
                Assert.NotEqual("secret", saved);
                Assert.Equal("secret", cipher.Decrypt(saved));
            }
        }
    }
}
