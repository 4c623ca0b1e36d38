/*
 * Starts the main window only if this process creates the named mutex; if the mutex already exists
 * or can't be made, it shows the already-running message and exits instead.
 */
namespace NixManager
{
  using System;
  using System.Threading;
  using System.Windows.Forms;

  static class Program
  {
    /// <summary>
    /// Static so the mutex stays referenced while the form runs.
    /// </summary>
    static Mutex mutex = null;
    static bool mutexCreated = false;

    [STAThread]
    static void Main()
    {
      try
      {
        mutex = new Mutex(false, Defs.mutexName, out mutexCreated);
      }
      catch
      {
        mutexCreated = false;
      }

      if (mutexCreated == true)
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new mainForm());
      }
      else
      {
        Util.displayInfoMessage(Defs.msg_already_running);
        Application.Exit();
      }
    }
  }
}
