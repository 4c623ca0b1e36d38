/*
 * Static helpers shared by the forms: message boxes titled Nix Manager, opening a path with the
 * system handler, checks on IP and port input, ListView selection shortcuts, and splitting text
 * into lines or into blocks separated by blank lines.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace NixManager
{
    class Util
    {
        // question
        public static bool displayQuestion(string str) {
            // Only a Yes answer returns true.
            DialogResult rt = MessageBox.Show(str, "Nix Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rt == DialogResult.Yes) {
                return true;
            }
            return false;
        }

        // error message
        public static void displayErrorMessage(string str) {
            MessageBox.Show(str, "Nix Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // info message
        public static void displayInfoMessage(string str) {
            MessageBox.Show(str, "Nix Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        // open explorer
        public static void openLocation(string str) {
            try {
                System.Diagnostics.Process.Start(str);
            }
            catch {
                // Mono finds xdg-open for a folder but never runs it: hand the folder to it here,
                // with the path's backslashes as this system writes them
                try { System.Diagnostics.Process.Start("xdg-open", "\"" + str.Replace('\\', System.IO.Path.DirectorySeparatorChar) + "\""); } catch { }
            }
        }

        // ipaddr validation
        public static bool isValidIP(string addr) {
            IPAddress ip;
            // Rejects null and empty input, then accepts whatever IPAddress.TryParse accepts,
            // including IPv6 addresses.
            bool rt = !string.IsNullOrEmpty(addr) && IPAddress.TryParse(addr, out ip);
            return rt;
        }


        public static bool isValidPort(string port) {
            try {
                // The valid range is 1 to 65535. Non-numeric, null or out-of-int-range text throws
                // in int.Parse and returns false, and both "0" and "65536" are rejected.
                int num = int.Parse(port);
                if (num <= 0 || num >= 65536) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        // LV action
        public static bool LV_IsSelected(ListView lv, int index) {
            // An index outside the list counts as not selected rather than throwing.
            try {
                return lv.Items[index].Selected;
            }
            catch {
                return false;
            }
        }

        public static int LV_GetCount(ListView lv) {
            return lv.Items.Count;
        }

        public static int LV_GetSelectedCount(ListView lv) {
            return lv.SelectedItems.Count;
        }

        public static void LV_SelectAll(ListView lv) {
            for (int i = 0; i < lv.Items.Count; i++) {
                lv.Items[i].Selected = true;
            }
        }
        public static void LV_UnselectAll(ListView lv) {
            for (int i = 0; i < lv.Items.Count; i++) {
                lv.Items[i].Selected = false;
            }
        }
        public static void LV_SelectOne(ListView lv, int index) {
            // Clears every other selection first, so the given row ends up as the only one
            // selected.
            LV_UnselectAll(lv);
            lv.Items[index].EnsureVisible();
            lv.Items[index].Selected = true;
        }

        // copy action
        public static string[] OneLineSplit(string str) {
            // Null or empty input returns null rather than an empty array.
            if (string.IsNullOrEmpty(str)) {
                return null;
            }
            string tmp = str.Trim();
            string[] sep, arr;
            sep = new string[] { "\r\n" };
            // The text is trimmed and split on CRLF first. Fewer than two pieces means it may use
            // bare LF, so it is split again: "a\nb" gives two lines, and single-line text gives
            // one element.
            arr = tmp.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            if (arr.Length < 2) {
                sep = new string[] { "\n" };
                arr = tmp.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            }
            return arr;
        }

        public static string[] TwoLineSplit(string str) {
            if (string.IsNullOrEmpty(str)) {
                return null;
            }
            string tmp = str.Trim();
            string[] sep, arr;
            sep = new string[] { "\r\n\r\n" };
            // Uses the same fallback for blocks separated by blank lines: CRLF CRLF first, then LF
            // LF.
            arr = tmp.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            if (arr.Length < 2) {
                sep = new string[] { "\n\n" };
                arr = tmp.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            }
            return arr;
        }
    }
}
