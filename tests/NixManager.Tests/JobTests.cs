/*
 * Drives the main window through each job that needs no server, starting it with the given
 * configurations and then checking the list rows, the dialogs it raises and the files it leaves
 * under the Defs folders. The helpers at the top read what the tests assert on: list rows by IP,
 * saved files by folder, IP and extension, and single key=value settings from a server's .cfg.
 * Dialog steps sit in the second lambda of each Ui.Drive call, and file state is checked only
 * after that work is done.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NixManager.Tests
{
    /// <summary>
    /// The jobs that need no server, each run from the main window as a user runs it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Only the base Control.Text is written, so any kind of control works, such as the text
        /// boxes for IP, port, username, password or note.
        /// </summary>
        static void Set(Form form, string field, string text)
        {
            Ui.On(form, () => { Ui.Get<Control>(form, field).Text = text; });
        }

        /// <summary>
        /// Gives the first-column text, the IP, of each row in the list's current order, so after a
        /// sort it shows the new order.
        /// </summary>
        static string[] Rows(mainForm form)
        {
            return form.GetServerListControl().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static string Saved(string folder, string ip, string extension)
        {
            string path = folder + "\\" + ip + extension;
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        /// <summary>
        /// Splits the .cfg on '\n' and takes the text after key= on the one line that starts with
        /// it, so key port on the line port=65535 gives 65535. A missing or repeated key makes
        /// Single throw, and a missing file makes Split throw.
        /// </summary>
        static string SavedValue(string ip, string key)
        {
            return Saved(Defs.serverFolder, ip, ".cfg").Split('\n').Single(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
        }

        /// <summary>
        /// Fills the note box, then calls the window's private noteOutput_KeyDown by reflection
        /// with the key (X by default), as if the user had typed; the text is set before the call.
        /// </summary>
        static void Type(mainForm form, string note, Keys key = Keys.X)
        {
            TextBox box = Ui.Get<TextBox>(form, "noteOutput");
            box.Text = note;
            typeof(mainForm).GetMethod("noteOutput_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { box, new KeyEventArgs(key) });
        }

        /// <summary>
        /// With no configurations the window opens StartupForm. OK there leads on to a ServerForm
        /// titled New Server, and cancelling that leaves no server, which the export click then
        /// shows with its No server data message.
        /// </summary>
        [Fact]
        public void StartupWizardOverAnEmptyListOpensNewServer()
        {
            using (mainForm form = Ui.Start()) {
                // Set only at the end of the second lambda, once both forms are handled, for the
                // first lambda's wait.
                bool answered = false;
                Ui.Drive(() => Ui.WaitUntil(() => answered), () => {
                    StartupForm wizard = Ui.WaitForm<StartupForm>();
                    Ui.Press(wizard, "okButton");
                    ServerForm sf = Ui.WaitForm<ServerForm>();
                    Assert.Equal("New Server", Ui.On(sf, () => sf.Text));
                    Ui.Press(sf, "cancelButton");
                    answered = true;
                });
                Ui.Drive(() => Ui.Click(form, "exportData"), () => Assert.Equal("No server data to export.", Ui.Answer()));
            }
        }

        /// <summary>
        /// The ServerForm checks run in this order: IP format, duplicate IP, port range, username,
        /// password. Each wrong entry must give its own message before OK succeeds, and a second
        /// server with protocol none is accepted with just an IP.
        /// </summary>
        [Fact]
        public void NewServerChecksTheEntryThenWritesListsAndSelectsIt()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1", "none", ""))) {
                Ui.Drive(() => Ui.Click(form, "server_new"), () => {
                    ServerForm sf = Ui.WaitForm<ServerForm>();
                    Action<string> expect = message => {
                        Ui.Press(sf, "okButton");
                        Assert.Equal(message, Ui.Answer());
                    };
                    // An octet of 300 is outside the 0 to 255 range.
                    Set(sf, "serverIP", "300.1.1.1");
                    expect("Invalid Server IP address.");
                    Set(sf, "serverIP", "127.0.0.1");
                    expect("The given server IP address is already exist.");
                    Set(sf, "serverIP", "127.0.0.5");
                    // Both 0 and 65536 are refused while 65535 passes, so the top valid port is
                    // 65535.
                    Set(sf, "port", "0");
                    expect("Invalid port number.");
                    Set(sf, "port", "65536");
                    expect("Invalid port number.");
                    Set(sf, "port", "65535");
                    expect("Please enter the username.");
                    Set(sf, "username", Ui.User);
                    expect("Please enter the password.");
                    Set(sf, "password", "pw");
                    Set(sf, "note", "first note");
                    Ui.Press(sf, "okButton");
                    Ui.WaitClosed(sf);
                });
                Ui.Drive(() => Ui.Click(form, "server_new"), () => {
                    ServerForm sf = Ui.WaitForm<ServerForm>();
                    Set(sf, "serverIP", "127.0.0.6");
                    // With protocol none, no username or password is asked for.
                    Ui.On(sf, () => { Ui.Get<RadioButton>(sf, "useNone").Checked = true; });
                    Ui.Press(sf, "okButton");
                    Ui.WaitClosed(sf);
                });

                Assert.Equal("ssh", SavedValue("127.0.0.5", "protocol"));
                Assert.Equal("65535", SavedValue("127.0.0.5", "port"));
                Assert.Equal(Ui.User, SavedValue("127.0.0.5", "username"));
                // The password is stored encrypted, and a new Cipher decrypts it back to pw.
                Assert.NotEqual("pw", SavedValue("127.0.0.5", "password"));
                Assert.Equal("pw", new Cipher().Decrypt(SavedValue("127.0.0.5", "password")));
                // The note is written to the note folder as IP.txt.
                Assert.Equal("first note", Saved(Defs.noteFolder, "127.0.0.5", ".txt"));
                Assert.Equal("none", SavedValue("127.0.0.6", "protocol"));
                Assert.Equal("", SavedValue("127.0.0.6", "username"));
                // OrderBy is used because row order is not what is checked here.
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.5", "127.0.0.6" }, Rows(form).OrderBy(r => r));
                Assert.Equal("127.0.0.6", form.GetServerListControl().SelectedItems.Cast<ListViewItem>().Single().Text);
            }
        }

        /// <summary>
        /// Four configurations are given but three rows load, which together with the Only 3
        /// servers text pins the trial cap at 3. New then shows TrialLimit and no ServerForm, and
        /// the list stays at three rows.
        /// </summary>
        [Fact]
        public void TrialLoadsThreeServersAndRefusesAFourth()
        {
            string[] configs = new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3", "127.0.0.4" }.Select(ip => TestData.Config(ip, "none", "")).ToArray();
            using (mainForm form = Ui.Start(configs)) {
                Assert.Equal(3, Rows(form).Length);
                Ui.Drive(() => Ui.Click(form, "server_new"), () => {
                    TrialLimit trial = Ui.WaitForm<TrialLimit>();
                    Assert.Contains("Only 3 servers", Ui.On(trial, () => Ui.Get<Label>(trial, "message").Text));
                    Ui.Press(trial, "okButton");
                });
                Assert.False(Application.OpenForms.OfType<ServerForm>().Any());
                Assert.Equal(3, Rows(form).Length);
            }
        }

        /// <summary>
        /// Edit must fill the form from the saved .cfg and note and show the IP disabled. On OK it
        /// must write the class and note back without altering the password.
        /// </summary>
        [Fact]
        public void EditLoadsConfigAndNoteWithTheIpLockedAndWritesThemBack()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1"))) {
                File.WriteAllText(Defs.noteFolder + "\\127.0.0.1.txt", "old note");
                Ui.Select(form, "127.0.0.1");
                Ui.Drive(() => Ui.Click(form, "server_edit"), () => {
                    ServerForm sf = Ui.WaitForm<ServerForm>();
                    Ui.On(sf, () => {
                        Assert.Equal("Edit Server", sf.Text);
                        Assert.False(Ui.Get<TextBox>(sf, "serverIP").Enabled);
                        Assert.Equal("127.0.0.1", Ui.Get<TextBox>(sf, "serverIP").Text);
                        Assert.True(Ui.Get<RadioButton>(sf, "useSSH").Checked);
                        Assert.True(Ui.Get<RadioButton>(sf, "radioLinux").Checked);
                        Assert.Equal("22", Ui.Get<TextBox>(sf, "port").Text);
                        Assert.Equal(Ui.User, Ui.Get<TextBox>(sf, "username").Text);
                        Assert.Equal(Ui.Password, Ui.Get<TextBox>(sf, "password").Text);
                        Assert.Equal("old note", Ui.Get<TextBox>(sf, "note").Text);
                        Ui.Get<TextBox>(sf, "class1").Text = "web";
                        Ui.Get<TextBox>(sf, "note").Text = "new note";
                    });
                    Ui.Press(sf, "okButton");
                    Ui.WaitClosed(sf);
                });
                // SubItems[2] is the classification column, the third after IP and type, as the
                // Copy All order also shows.
                Assert.Equal("web", form.GetServerListControl().Items[0].SubItems[2].Text);
                Assert.Equal("web", SavedValue("127.0.0.1", "class1"));
                // The password field was left as loaded, and reading the config back still gives
                // Ui.Password.
                Assert.Equal(Ui.Password, form.dataAccess.ReadServerConfig("127.0.0.1").password);
                Assert.Equal("new note", Saved(Defs.noteFolder, "127.0.0.1", ".txt"));
            }
        }

        /// <summary>
        /// Answering No must leave rows and files alone. Yes removes the selected server's .cfg,
        /// .dat and .txt and its row, and leaves the other server's files.
        /// </summary>
        [Fact]
        public void DeleteRemovesFilesAndRowsOnlyAfterTheQuestion()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1", "none", ""), TestData.Config("127.0.0.2", "none", ""))) {
                File.WriteAllText(Defs.sysinfoFolder + "\\127.0.0.1.dat", "host");
                File.WriteAllText(Defs.noteFolder + "\\127.0.0.1.txt", "note");
                Ui.Select(form, "127.0.0.1");
                Ui.Drive(() => Ui.Click(form, "server_delete"), () => Assert.Equal("Are you sure you want to delete selected servers?", Ui.Answer(DialogResult.No)));
                Assert.Equal(2, Rows(form).Length);
                Assert.NotNull(Saved(Defs.serverFolder, "127.0.0.1", ".cfg"));

                Ui.Drive(() => Ui.Click(form, "server_delete"), () => Ui.Answer(DialogResult.Yes));
                Assert.Equal(new[] { "127.0.0.2" }, Rows(form));
                Assert.Null(Saved(Defs.serverFolder, "127.0.0.1", ".cfg"));
                Assert.Null(Saved(Defs.sysinfoFolder, "127.0.0.1", ".dat"));
                Assert.Null(Saved(Defs.noteFolder, "127.0.0.1", ".txt"));
                Assert.NotNull(Saved(Defs.serverFolder, "127.0.0.2", ".cfg"));
            }
        }

        [Fact]
        public void FindLooksInColumnsNoteAndSystemInfoAndFindNextGoesOn()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1", "none", "").Replace("hostname=", "hostname=Alpha-Host"),
                                            TestData.Config("127.0.0.2", "none", ""), TestData.Config("127.0.0.3", "none", ""))) {
                File.WriteAllText(Defs.noteFolder + "\\127.0.0.2.txt", "The Keyword In Note");
                File.WriteAllText(Defs.sysinfoFolder + "\\127.0.0.3.dat", "host-xsplit-Found-In-Sysinfo");
                ListView list = form.GetServerListControl();
                Func<string, string> find = keyword => {
                    Ui.Get<ToolStripTextBox>(form, "serverListSearchKeyword").Text = keyword;
                    Ui.Click(form, "serverListFind");
                    return list.SelectedItems.Cast<ListViewItem>().Single().Text;
                };
                Assert.Equal("127.0.0.1", find("ALPHA"));
                Assert.Equal("127.0.0.2", find("keyword in note"));
                Assert.Equal("127.0.0.3", find("in-sysinfo"));

                // A keyword that every IP holds selects the top row, and each Find Next moves one
                // row on; past the last row the answer is Not found.
                Assert.Equal(list.Items[0].Text, find("127.0.0."));
                Ui.Click(form, "serverListFindNext");
                Assert.True(list.Items[1].Selected);
                Ui.Click(form, "serverListFindNext");
                Assert.True(list.Items[2].Selected);
                Ui.Drive(() => Ui.Click(form, "serverListFindNext"), () => Assert.Equal("Not found.", Ui.Answer()));
                // A keyword found nowhere gives the same message.
                Ui.Drive(() => find("nowhere"), () => Assert.Equal("Not found.", Ui.Answer()));
            }
        }

        /// <summary>
        /// Column 2 holds the classification, set to b, a and c. The first click orders rows c, b,
        /// a, and the second reverses them to a, b, c.
        /// </summary>
        [Fact]
        public void SortByAColumnAndReverseOnTheSecondClick()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1").Replace("class1=", "class1=b"),
                                            TestData.Config("127.0.0.2").Replace("class1=", "class1=a"),
                                            TestData.Config("127.0.0.3").Replace("class1=", "class1=c"))) {
                Ui.ClickColumn(form, 2);
                Assert.Equal(new[] { "127.0.0.3", "127.0.0.1", "127.0.0.2" }, Rows(form));
                Ui.ClickColumn(form, 2);
                Assert.Equal(new[] { "127.0.0.2", "127.0.0.1", "127.0.0.3" }, Rows(form));
            }
        }

        /// <summary>
        /// Each copy item puts one field of the selected row on the clipboard. Copy All joins IP,
        /// type, classification, hostname and version, each followed by \r\n, the last one
        /// included.
        /// </summary>
        [Fact]
        public void CopyIpHostnameVersionAndAll()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1").Replace("class1=", "class1=web").Replace("hostname=", "hostname=host1").Replace("version=", "version=v1"))) {
                Ui.Select(form, "127.0.0.1");
                Ui.Click(form, "serverListContextCopyIP");
                Assert.Equal("127.0.0.1", Clipboard.GetText());
                Ui.Click(form, "serverListContextCopyHostname");
                Assert.Equal("host1", Clipboard.GetText());
                Ui.Click(form, "serverListContextCopyVersion");
                Assert.Equal("v1", Clipboard.GetText());
                Ui.Click(form, "serverListContextCopyAll");
                Assert.Equal("127.0.0.1\r\nLinux\r\nweb\r\nhost1\r\nv1\r\n", Clipboard.GetText());
            }
        }

        /// <summary>
        /// The Save button turns on after typing and off after saving. Leaving the server or
        /// closing the window with unsaved edits asks first, and Yes writes the note.
        /// </summary>
        [Fact]
        public void NoteSavesAsksBeforeSwitchingOrClosingAndOpensReadOnly()
        {
            // Not in a using block, because the test closes the window itself at the end while
            // answering the save question.
            mainForm form = Ui.Start(TestData.Config("127.0.0.1", "none", ""), TestData.Config("127.0.0.2", "none", ""));
            File.WriteAllText(Defs.noteFolder + "\\127.0.0.1.txt", "note A");
            TextBox box = Ui.Get<TextBox>(form, "noteOutput");
            Ui.Select(form, "127.0.0.1");
            Assert.Equal("note A", box.Text);
            // Handed straight from one server to another with no note, the box empties.
            form.notePanel.SetIP("127.0.0.2");
            Assert.Equal("", box.Text);
            form.notePanel.SetIP("127.0.0.1");

            // The key passed is Shift plus D2; the Save button must turn on after typing and off
            // again once the note is written.
            Type(form, "note A2", Keys.Shift | Keys.D2);
            Assert.True(form.GetNoteSave().Enabled);
            Ui.Click(form, "noteSave");
            Assert.Equal("note A2", Saved(Defs.noteFolder, "127.0.0.1", ".txt"));
            Assert.False(form.GetNoteSave().Enabled);

            // The new note panel opens as a separate read-only NewTextPanel holding the saved
            // text.
            Ui.Click(form, "newNotePanel");
            using (NewTextPanel panel = Application.OpenForms.OfType<NewTextPanel>().Single()) {
                TextBox shown = Ui.Get<TextBox>(panel, "textBox");
                Assert.Equal("note A2", shown.Text);
                Assert.True(shown.ReadOnly);
            }

            Type(form, "note A3");
            Ui.Drive(() => Ui.Select(form, "127.0.0.2"), () => Assert.Equal("Would you like to save current note?", Ui.Answer(DialogResult.Yes)));
            Assert.Equal("note A3", Saved(Defs.noteFolder, "127.0.0.1", ".txt"));
            Assert.Equal("", box.Text);

            Type(form, "note B");
            Ui.Drive(form.Close, () => Assert.Equal("Would you like to save current note?", Ui.Answer(DialogResult.Yes)));
            Assert.Equal("note B", Saved(Defs.noteFolder, "127.0.0.2", ".txt"));
        }

        /// <summary>
        /// With nothing selected, the Selected choice refuses to export. All writes every server,
        /// and Selected writes only the selected one, each to the chosen CSV file.
        /// </summary>
        [Fact]
        public void ExportWritesAllOrSelectedServersToCsv()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1").Replace("class1=", "class1=web"), TestData.Config("127.0.0.2", "none", ""))) {
                File.WriteAllText(Defs.sysinfoFolder + "\\127.0.0.1.dat", RulesTests.Linux);
                File.WriteAllText(Defs.noteFolder + "\\127.0.0.1.txt", "say \"hi\"");
                File.WriteAllText(Defs.noteFolder + "\\127.0.0.2.txt", "");
                // GetTempFileName creates an empty file, so the suffix gives a fresh path beside
                // it for the export to write.
                string all = Path.GetTempFileName() + "-all.csv", selected = Path.GetTempFileName() + "-selected.csv";

                Ui.Drive(() => Ui.Click(form, "exportData"), () => {
                    ExportForm export = Ui.WaitForm<ExportForm>();
                    Ui.On(export, () => { Ui.Get<RadioButton>(export, "radioSelected").Checked = true; });
                    Ui.Press(export, "okButton");
                    Assert.Equal("No selected data to export.", Ui.Answer());
                    Ui.On(export, () => { Ui.Get<RadioButton>(export, "radioAll").Checked = true; });
                    Ui.Press(export, "okButton");
                    Ui.SaveAs(Ui.Get<SaveFileDialog>(export, "saveFileDialog"), all);
                    Ui.WaitClosed(export);
                });
                Ui.Select(form, "127.0.0.2");
                Ui.Drive(() => Ui.Click(form, "exportData"), () => {
                    ExportForm export = Ui.WaitForm<ExportForm>();
                    Ui.On(export, () => { Ui.Get<RadioButton>(export, "radioSelected").Checked = true; });
                    Ui.Press(export, "okButton");
                    Ui.SaveAs(Ui.Get<SaveFileDialog>(export, "saveFileDialog"), selected);
                    Ui.WaitClosed(export);
                });

                // Every field is quoted, the first header cell is a blank for the row number, and
                // fields spanning lines keep \r\n inside the quotes.
                string header = "\" \",\"IP\",\"Type\",\"Classification\",\"Hostname\",\"Version\",\"CPU\",\"Memory\",\"Disk\",\"Network\",\"Note\"" + Environment.NewLine;
                // The note say "hi" shows CSV quote doubling: each " inside a field becomes "",
                // giving "say ""hi""". The CPU, memory, disk and network fields are expected from
                // RulesTests.Linux.
                string row1 = "\"127.0.0.1\",\"Linux\",\"web\",\"\",\"\",\"Intel(R) Xeon(R) CPU E5-2670 0 @ 2.60GHz\r\nIntel(R) Xeon(R) CPU E5-2670 0 @ 2.60GHz\r\n\"," +
                    "\"16331712 kB\",\"sda: 488386584\r\nsdb: 976762584\r\n\",\"" + string.Concat(RulesTests.LinuxNetwork.Select(l => l + "\r\n")) + "\",\"say \"\"hi\"\"\"" + Environment.NewLine;
                string row2 = "\"127.0.0.2\",\"Linux\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\"" + Environment.NewLine;
                string[] order = Rows(form);
                // Row numbers count from 1 in the list's display order, so that order decides
                // which server gets which number.
                Assert.Equal(header + string.Concat(order.Select((ip, i) => "\"" + (i + 1) + "\"," + (ip == "127.0.0.1" ? row1 : row2))), File.ReadAllText(all));
                // The selected export numbers its one row as 1.
                Assert.Equal(header + "\"1\"," + row2, File.ReadAllText(selected));
            }
        }

        /// <summary>
        /// The version dialog's label must hold Defs.versionString exactly.
        /// </summary>
        [Fact]
        public void VersionDialogShowsTheVersion()
        {
            using (mainForm form = Ui.Start(TestData.Config("127.0.0.1", "none", ""))) {
                Ui.Drive(() => Ui.Click(form, "version"), () => {
                    VersionForm version = Ui.WaitForm<VersionForm>();
                    Assert.Equal(Defs.versionString, Ui.On(version, () => Ui.Get<Label>(version, "versionText").Text));
                    Ui.Press(version, "okButton");
                });
            }
        }

        [Fact]
        public void OpenDataFolderHandsTheFolderToTheSystem()
        {
            // The system's opener, xdg-open, is a script here that writes down the folder it is handed.
            string bin = Path.Combine(Path.GetTempPath(), "nixmanager-open-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            string opened = Path.Combine(bin, "opened");
            // The script writes to a .new file and then renames it, so the file appears whole and
            // the wait below never reads it half written.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + ".new && mv " + opened + ".new " + opened + "\n");
            // WriteAllText leaves the script without execute permission, so chmod adds it.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The folder is prepended so its xdg-open is found first; the finally block restores
            // PATH even when an assertion fails.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try {
                using (mainForm form = Ui.Start(TestData.Config("127.0.0.1", "none", ""))) {
                    Ui.Click(form, "openDataFolder");
                    Ui.WaitUntil(() => File.Exists(opened));
                    // The data folder's backslashes are expected as slashes, and echo adds the
                    // trailing newline.
                    Assert.Equal(Defs.dataFolder.Replace('\\', '/') + "\n", File.ReadAllText(opened));
                }
            }
            finally {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
