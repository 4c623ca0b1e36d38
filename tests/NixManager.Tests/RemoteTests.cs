/*
 * Runs the jobs that contact a server against this machine's own SSH and Telnet servers, and
 * checks the results against what the machine reports locally. Each test starts the main window
 * over saved configs from TestData.Config, selects servers, clicks buttons and menu items by their
 * private field names, and waits for the worker threads to finish. Jobs that open a modal dialog
 * or message box go through Ui.Drive: the click runs on the test thread, and a script on its own
 * thread answers the dialog, reaching its controls through Ui.On. Expected values come from the
 * local hostname and the /proc files, so these tests pass only on the machine that runs both
 * servers.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace NixManager.Tests
{
    /// <summary>
    /// The jobs that reach a server, against this machine's own SSH server (127.0.0.1) and Telnet
    /// server (127.0.0.1 and 127.0.0.2), logged in as the test account that .ci/run makes.
    /// </summary>
    public class RemoteTests
    {
        /// <summary>
        /// Flattens the tree to two levels of text: each top-level node, then each of its children
        /// on a new line indented by two spaces. Deeper levels are dropped. For example, CPU with
        /// children A and B gives "CPU\n  A\n  B". The tests compare these strings to show that two
        /// views hold the same tree.
        /// </summary>
        static string Dump(TreeView tree)
        {
            return string.Join("\n", tree.Nodes.Cast<TreeNode>().Select(n => n.Text + string.Concat(n.Nodes.Cast<TreeNode>().Select(c => "\n  " + c.Text))));
        }

        /// <summary>
        /// Must run on the dialog's own thread, which is why callers wrap it in Ui.On. It sets the
        /// type to "other" before the test, so a later check of radioLinux shows that detection
        /// changed it. The connectionTest click starts the fetch, and callers wait for that button
        /// to be enabled again.
        /// </summary>
        static void FillServerForm(ServerForm sf, string protocol, string password)
        {
            Ui.Get<RadioButton>(sf, "radioOther").Checked = true;
            Ui.Get<TextBox>(sf, "serverIP").Text = "127.0.0.1";
            Ui.Get<RadioButton>(sf, protocol).Checked = true;
            Ui.Get<TextBox>(sf, "username").Text = Ui.User;
            Ui.Get<TextBox>(sf, "password").Text = password;
            Ui.Click(sf, "connectionTest");
        }

        /// <summary>
        /// Runs once over SSH and once over Telnet, with the same expected results.
        /// </summary>
        [Theory]
        [InlineData("useSSH")]
        [InlineData("useTelnet")]
        public void FetchDataDetectsTheOsAndFillsHostnameAndVersion(string protocol)
        {
            // The saved server is never selected here. The main window only hosts the New Server
            // dialog, whose fields point at 127.0.0.1.
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.9", "none", ""))) {
                // The click opens the modal dialog and blocks the test thread until it closes, so
                // the script on the other thread fills the dialog, checks it and closes it.
                Ui.Drive(() => Ui.Click(form, "server_new"), () => {
                    ServerForm sf = Ui.WaitForm<ServerForm>();
                    Ui.On(sf, () => FillServerForm(sf, protocol, Ui.Password));
                    // The script thread can't pump messages, so it polls. It reads Enabled through
                    // the dialog's thread, and that flag coming back on marks the end of the
                    // fetch.
                    Ui.Poll(() => Ui.On(sf, () => Ui.Get<Button>(sf, "connectionTest").Enabled));
                    Ui.On(sf, () => {
                        Assert.True(Ui.Get<RadioButton>(sf, "radioLinux").Checked);
                        Assert.Equal(Dns.GetHostName(), Ui.Get<TextBox>(sf, "hostname").Text);
                        Assert.StartsWith("Linux version", Ui.Get<TextBox>(sf, "version").Text);
                        sf.Close();
                    });
                });
                // The fetch also stored the system output under the dialog's address. Its first
                // divided segment is the hostname, so the stored text begins with it.
                Assert.StartsWith(Dns.GetHostName(), form.dataAccess.LoadSystemInfo("127.0.0.1"));
            }
        }

        [Fact]
        public void UpdateShowsTheParsedTreeWritesBackHostnameAndVersionAndSavesTheFile()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.2", "telnet", "23"))) {
                TreeView tree = Ui.Get<TreeView>(form, "systemOutput");
                Ui.Select(form, "127.0.0.2");
                Ui.Click(form, "sysinfoUpdate");
                // The spinning indicator is hidden once the update job has finished, so its
                // absence is the signal to read the tree.
                Ui.WaitUntil(() => !Ui.Get<ToolStripButton>(form, "sysinfoCircle").Available);

                // Same rule the parser applies to Linux output: each "model name" line's value
                // after the first colon, trimmed. Duplicates are kept, one entry per line.
                string[] cpus = File.ReadAllLines("/proc/cpuinfo").Where(l => l.StartsWith("model name")).Select(l => l.Substring(l.IndexOf(':') + 1).Trim()).ToArray();
                // Value after "MemTotal:", trimmed, for example "16331712 kB".
                string memory = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal")).Substring("MemTotal:".Length).Trim();
                // Skips the header line and keeps only rows with exactly four columns whose name
                // is three characters starting with sd or hd, so whole disks stay and partitions
                // drop out. Each kept row becomes "name: blocks": "8 0 488386584 sda" gives "sda:
                // 488386584", while "sda1" and "dm-0" are dropped.
                string[] disks = File.ReadAllLines("/proc/partitions").Skip(1).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    .Where(a => a.Length == 4 && a[3].Length == 3 && (a[3].StartsWith("sd") || a[3].StartsWith("hd"))).Select(a => a[3] + ": " + a[2]).ToArray();
                string network = Regex.Split(form.dataAccess.LoadSystemInfo("127.0.0.2"), "-xsplit-")[5];
                Assert.Equal(new[] { "CPU", "Memory", "Disk", "Network" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(cpus, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(memory, tree.Nodes[1].Nodes[0].Text);
                // A machine with no matching whole disks shows a single "Unknown" node instead of
                // an empty list.
                Assert.Equal(disks.Length == 0 ? new[] { "Unknown" } : disks, tree.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(Regex.Matches(network.ToLower(), "link encap").Count, tree.Nodes[3].Nodes.Count);

                // Only one server is saved, so row 0 is it. Sub-items 3 and 4 are the hostname and
                // version columns that the update filled in.
                ListViewItem row = form.GetServerListControl().Items[0];
                ServerData saved = form.dataAccess.ReadServerConfig("127.0.0.2");
                Assert.Equal(Dns.GetHostName(), row.SubItems[3].Text);
                Assert.StartsWith("Linux version", row.SubItems[4].Text);
                Assert.Equal(row.SubItems[3].Text, saved.hostname);
                Assert.Equal(row.SubItems[4].Text, saved.version);

                // Deselecting every server and selecting this one again must rebuild exactly the
                // same tree.
                string shown = Dump(tree);
                Ui.Select(form);
                Ui.Select(form, "127.0.0.2");
                Assert.Equal(shown, Dump(tree));

                // Copying with a top node selected puts that node's text, then each child's text,
                // on the clipboard, each line followed by CRLF.
                tree.SelectedNode = tree.Nodes[0];
                Ui.Click(form, "sysinfoContextCopytoClipboard");
                Assert.Equal("CPU\r\n" + string.Concat(cpus.Select(c => c + "\r\n")), Clipboard.GetText());

                // The new window is not modal, so it is found among the open forms. Single also
                // checks that exactly one is open, and the using block disposes it.
                Ui.Click(form, "newSysinfoPanel");
                using (NewTreePanel panel = Application.OpenForms.OfType<NewTreePanel>().Single()) {
                    Assert.Equal(shown, Dump(Ui.Get<TreeView>(panel, "treeView")));
                }
            }
        }

        [Fact]
        public void BatchConsoleRunsOnEachSelectedServerStopsAndOpensTheOutputInANewWindow()
        {
            // The first server runs over SSH, the second over Telnet, and the third over SSH with
            // a password that fails to log in.
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1"), TestData.Config("127.0.0.2", "telnet", "23"), TestData.Config("127.0.0.3", password: "wrong"))) {
                TextBox output = Ui.Get<TextBox>(form, "consoleOutput");
                Ui.Select(form, "127.0.0.1", "127.0.0.2", "127.0.0.3");
                form.GetConsoleCommand().Text = "echo batch-ok";
                Ui.Click(form, "consoleRun");
                // The run's thread ends by clearing its server list, after it has set the buttons back.
                Ui.WaitUntil(() => Ui.Get<string[]>(form.consolePanel, "runServerList") == null);
                // The Run button is available again, so the job has restored the toolbar.
                Assert.True(Ui.Get<ToolStripButton>(form, "consoleRun").Available);

                // Because the pattern has a capturing group, Split keeps each matched address.
                // Three servers give 1 leading piece plus 3 pairs of address and output, which is
                // 7 pieces.
                string[] parts = Regex.Split(output.Text, "--- (127.0.0.[0-9]) ---");
                Assert.Equal(7, parts.Length);
                // Odd indexes hold addresses and the following index holds that server's output.
                // The server with the wrong password yields "No result.".
                for (int i = 1; i < parts.Length; i += 2) {
                    Assert.Equal(parts[i] == "127.0.0.3" ? "No result." : "batch-ok", parts[i + 1].Trim());
                }

                Ui.Click(form, "newConsolePanel");
                using (NewTextPanel panel = Application.OpenForms.OfType<NewTextPanel>().Single()) {
                    Assert.Equal(output.Text, Ui.Get<TextBox>(panel, "textBox").Text);
                }

                // A command that prints nothing gives no result over SSH and Telnet alike.
                form.GetConsoleCommand().Text = "true";
                // The count of 3 also shows that a new run clears the earlier output, which held
                // only one "No result.".
                Ui.Click(form, "consoleRun");
                Ui.WaitUntil(() => Ui.Get<string[]>(form.consolePanel, "runServerList") == null);
                Assert.Equal(3, Regex.Matches(output.Text, "No result.").Count);

                // Stop is pressed while the first server's two-second command is still running.
                form.GetConsoleCommand().Text = "sleep 2; echo late";
                Ui.Click(form, "consoleRun");
                Ui.WaitUntil(() => Ui.Get<ToolStripButton>(form, "consoleStop").Enabled);
                Ui.Click(form, "consoleStop");
                // Waits for the first server's result. The later WaitUntil acts as a five-second
                // sleep that keeps pumping messages, giving any run that continued time to write
                // more.
                Ui.WaitUntil(() => Regex.IsMatch(output.Text, "late|No result"));
                DateTime settle = DateTime.Now.AddSeconds(5);
                Ui.WaitUntil(() => DateTime.Now > settle);
                // Exactly one server header means Stop prevented the other two servers from
                // running.
                Assert.Single(Regex.Matches(output.Text, "--- 127"));

                // Run again after Stop, while the stopped command still runs: only the new run's
                // output is shown, and the new run ends as usual.
                Ui.Select(form, "127.0.0.1");
                form.GetConsoleCommand().Text = "sleep 2; echo late";
                Ui.Click(form, "consoleRun");
                Ui.WaitUntil(() => Ui.Get<ToolStripButton>(form, "consoleStop").Enabled);
                Ui.Click(form, "consoleStop");
                form.GetConsoleCommand().Text = "echo again";
                Ui.Click(form, "consoleRun");
                Ui.WaitUntil(() => Ui.Get<string[]>(form.consolePanel, "runServerList") == null);
                // Four seconds outlasts the stopped command's two-second sleep, so its "late"
                // output would have arrived by now if it were going to be shown.
                settle = DateTime.Now.AddSeconds(4);
                Ui.WaitUntil(() => DateTime.Now > settle);
                // Only the new run's header, a blank line and its output remain, with nothing from
                // the stopped run.
                Assert.Equal("--- 127.0.0.1 ---\r\n\r\nagain", output.Text.Trim());
                Assert.True(Ui.Get<ToolStripButton>(form, "consoleRun").Available);
            }
        }

        [Fact]
        public void PingReportsEachSelectedServerAndTheCounts()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1", "none", ""), TestData.Config("0.0.0.0", "none", ""))) {
                TextBox output = Ui.Get<TextBox>(form, "consoleOutput");
                Ui.Select(form, "127.0.0.1", "0.0.0.0");
                Ui.Click(form, "consolePing");
                // The summary line is written last, so its "Alive: " text marks the end of the
                // job.
                Ui.WaitUntil(() => output.Text.Contains("Alive: "));
                Assert.Contains("127.0.0.1: Alive\r\n", output.Text);
                Assert.Contains("0.0.0.0: *** Dead ***\r\n", output.Text);
                // The counts tally the servers above: one alive and one dead.
                Assert.EndsWith("\r\nAlive: 1, Dead: 1\r\n", output.Text);
            }
        }

        [Fact]
        public void AWrongPasswordEndsInTheProgramsMessagesAndLeavesTheFormsUsable()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1", password: "wrong"))) {
                // Mono's message box, shown here by the fetch threads, disables the other windows
                // from its own thread, which the cross-thread checks refuse.
                Control.CheckForIllegalCrossThreadCalls = false;
                TreeView tree = Ui.Get<TreeView>(form, "systemOutput");
                Ui.Drive(() => Ui.Click(form, "server_new"), () => {
                    // Picks the dialog by its title, among all open ServerForm windows.
                    ServerForm sf = Ui.WaitForm<ServerForm>(f => f.Text == "New Server");
                    Ui.On(sf, () => FillServerForm(sf, "useSSH", "wrong"));
                    // Waits for the message box that the fetch thread shows, presses OK and
                    // returns its text.
                    Assert.Equal("Failed to fetch system information.", Ui.Answer());
                    Ui.Poll(() => Ui.On(sf, () => Ui.Get<Button>(sf, "connectionTest").Enabled));
                    // The main window's tree shows the failure as its first node. It is read on
                    // the dialog's thread, which is also the main window's thread.
                    Assert.Equal("Unable to connect to server.", Ui.On(sf, () => tree.Nodes[0].Text));
                    Ui.On(sf, sf.Close);
                });

                Ui.Select(form, "127.0.0.1");
                // The message box appears while the update job runs, so the script answers it from
                // its own thread.
                Ui.Drive(() => Ui.Click(form, "sysinfoUpdate"), () => {
                    Assert.Equal("Failed to fetch system information.", Ui.Answer());
                });
                // The Update button comes back once the job ends, after the box has been answered.
                Ui.WaitUntil(() => Ui.Get<ToolStripButton>(form, "sysinfoUpdate").Available);
                Assert.Equal("Unable to connect to server.", tree.Nodes[0].Text);
                // A failed fetch stores no system info for the server.
                Assert.False(form.dataAccess.SysInfoExist("127.0.0.1"));
            }
        }
    }
}
