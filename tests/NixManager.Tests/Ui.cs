using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace NixManager.Tests
{
    /// <summary>
    /// Drives the program's windows the way a user does: clicks its buttons, answers its dialogs and
    /// message boxes (each closed by the test, its text checked), and waits for its worker threads.
    /// </summary>
    public static class Ui
    {
        public const string User = "nixtest";
        public const string Password = "nixtest-pw";

        /// <summary>
        /// Creates and shows the main window over the given saved servers.
        /// </summary>
        public static mainForm Start(params string[] configs)
        {
            TestData.Clear();
            foreach (string config in configs) {
                TestData.WriteConfig(config);
            }
            mainForm form = new mainForm();
            // The program turns the cross-thread checks off; on again, a control that a worker
            // thread touches throws, and the job's test fails.
            Control.CheckForIllegalCrossThreadCalls = true;
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); ; type = type.BaseType) {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (info != null) return (T)info.GetValue(owner);
            }
        }

        public static void Click(object owner, string field)
        {
            object item = Get<object>(owner, field);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else ((Button)item).PerformClick();
        }

        public static void Select(mainForm form, params string[] ips)
        {
            foreach (ListViewItem item in form.GetServerListControl().Items) {
                item.Selected = ips.Contains(item.Text);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Pumps the test thread's messages until the condition holds; fails after a minute.
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition()) {
                if (DateTime.Now > end) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs the user's action on the test thread, where it may open a modal dialog, while the
        /// script plays the user's answers from a thread of its own. Whatever the script leaves
        /// open is closed, and its failure is thrown here.
        /// </summary>
        public static void Drive(Action action, Action script)
        {
            List<Form> before = OpenForms();
            Exception failure = null;
            Thread thread = new Thread(() => {
                try {
                    script();
                }
                catch (Exception e) {
                    failure = e;
                    foreach (Form f in OpenForms().Except(before)) {
                        try { On(f, f.Close); } catch { }
                    }
                }
            });
            thread.Start();
            action();
            while (thread.IsAlive) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            if (failure != null) throw new Exception("script failed", failure);
        }

        /// <summary>
        /// From a script: waits for a window of the given type and returns it.
        /// </summary>
        public static T WaitForm<T>(Func<T, bool> match = null) where T : Form
        {
            T found = null;
            Poll(() => (found = OpenForms().OfType<T>().FirstOrDefault(f => match == null || match(f))) != null);
            return found;
        }

        /// <summary>
        /// From a script: waits until the window has closed (hidden, or its handle gone).
        /// </summary>
        public static void WaitClosed(Form form)
        {
            Poll(() => {
                try {
                    return form.IsDisposed || !On(form, () => form.Visible);
                }
                catch (InvalidOperationException) {
                    return true;
                }
            });
        }

        /// <summary>
        /// From a script: waits for a message box, presses the button that gives the answer, and
        /// returns the box's text.
        /// </summary>
        public static string Answer(DialogResult answer = DialogResult.OK)
        {
            Form box = WaitForm<Form>(f => f.GetType().Name == "MessageBoxForm");
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            Button[] buttons = Get<Button[]>(box, "buttons");
            On(box, () => buttons.First(b => b != null && b.Text == answer.ToString()).PerformClick());
            Poll(() => !OpenForms().Contains(box));
            return text;
        }

        /// <summary>
        /// From a script: clicks the window's button without waiting for what the click opens.
        /// </summary>
        public static void Press(Form form, string field)
        {
            form.BeginInvoke((Action)(() => Click(form, field)));
        }

        /// <summary>
        /// From a script: waits for the file dialog, enters the path and saves.
        /// </summary>
        public static void SaveAs(FileDialog dialog, string path)
        {
            Form form = null;
            Poll(() => (form = Get<Form>(dialog, "form")) != null && OpenForms().Contains(form));
            On(form, () => {
                Get<Control>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        public static void ClickColumn(mainForm form, int column)
        {
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form.GetServerListControl(), new object[] { new ColumnClickEventArgs(column) });
        }

        /// <summary>
        /// From a script: runs the step on the window's own thread and returns its result.
        /// </summary>
        public static T On<T>(Control control, Func<T> step)
        {
            return (T)control.Invoke(step);
        }

        public static void On(Control control, Action step)
        {
            control.Invoke(step);
        }

        /// <summary>
        /// From a script: waits, without pumping, until the condition holds.
        /// </summary>
        public static void Poll(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition()) {
                if (DateTime.Now > end) throw new TimeoutException();
                Thread.Sleep(50);
            }
        }

        static List<Form> OpenForms()
        {
            while (true) {
                try {
                    return Application.OpenForms.Cast<Form>().ToList();
                }
                catch (InvalidOperationException) {
                    // the collection changed while it was copied
                }
            }
        }
    }
}
