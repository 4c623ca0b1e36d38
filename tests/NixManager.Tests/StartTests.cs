/*
 * Starts the main window over two saved servers and checks that the list shows both and that a
 * stored password reads back in plain text. It then writes a new server through dataAccess and
 * reads the raw file, showing that the password is kept encrypted and that a fresh Cipher recovers
 * it.
 */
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
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.2", password: "pw-2"), TestData.Config("127.0.0.3", password: "pw-3"))) {
                ListView list = form.GetServerListControl();
                // Sorted before comparing, since the test does not rely on the list's order.
                Assert.Equal(new[] { "127.0.0.2", "127.0.0.3" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                Assert.Equal("pw-3", form.dataAccess.ReadServerConfig("127.0.0.3").password);

                ServerData sd = new ServerData();
                sd.ip = "127.0.0.4";
                sd.password = "secret";
                form.dataAccess.WriteServerConfig(sd);
                // Reads the password line straight from the file, bypassing the decryption that
                // ReadServerConfig does.
                string saved = File.ReadAllLines(form.dataAccess.GetServerConfigFileName("127.0.0.4"))
                    .Single(l => l.StartsWith("password=")).Substring("password=".Length);
                Assert.NotEqual("secret", saved);
                Assert.Equal("secret", new Cipher().Decrypt(saved));
            }
        }
    }
}
