/*
 * Runs a shell command, or a ping, against every server selected in the main form's list and
 * streams the results into a text box. Run and Ping copy the selected names into a shared list,
 * clear the stop flag and start a worker that becomes the current runThread. The worker reports
 * through AppendText and TurnCircleOn, which both hop to the UI thread. StopRunning restores the
 * buttons at once and raises the flag, which the worker reads only after finishing its current
 * server. A worker replaced by a newer Run or Ping ends without writing anything.
 */
namespace NixManager
{
  using System;
  using System.Windows.Forms;
  using System.Threading;
  using System.Net;
  using System.Net.NetworkInformation;
  using System.Text;

  public class ConsolePanel
  {
    private mainForm parent;
    private string selectedIP = "";
    private TextBox textBox;
    private string[] runServerList;
    private int maxReadCount;
    /// <summary>
    /// Written on the UI thread and polled by the worker after each server or address, hence
    /// volatile.
    /// </summary>
    private volatile bool threadKill = false;
    // The thread of the latest Run or Ping; one that Stop left behind ends without output.
    private volatile Thread runThread;

    public ConsolePanel(mainForm form, TextBox output)
    {
      parent = form;
      textBox = output;
      maxReadCount = Defs.max_comm_read_count_console;
    }
    public void SetIP(string ipaddr)
    {
      selectedIP = ipaddr;
      return;
    }

    public void KillThread(bool kill)
    {
      threadKill = kill;
    }

    public void Run()
    {
      int runCount = parent.serverListPanel.GetSelectedCount();
      string command = parent.GetConsoleCommand().Text.Trim();
      if (String.IsNullOrEmpty(command) || runCount == 0)
        return;

      ListView view = parent.serverListPanel.GetListView();
      int listcount = 0;

      if (view != null)
      {
        // Sized to the selection count, then filled in list order with each selected item's text.
        // RunThread reads that text as a config name and PingThread parses it as an IP.
        runServerList = new string[runCount];
        for (int i = 0; i < parent.serverListPanel.GetListCount(); i++)
        {
          if (view.Items[i].Selected == true)
          {
            runServerList[listcount++] = view.Items[i].Text;
          }
        }
      }

      textBox.Clear();

      // The flag must be cleared before the thread starts, or a Stop left over from the previous
      // run would end this one after its first server.
      KillThread(false);

      runThread = new Thread(new ThreadStart(RunThread));
      runThread.Start();
    }

    public void RunThread()
    {
      try
      {
        TurnCircleOn(true);

        for (int i = 0; i < runServerList.Length; i++)
        {
          ServerData data = parent.dataAccess.ReadServerConfig(runServerList[i]);
          if (data != null)
          {
            AppendText("--- " + data.ip + " ---\r\n\r\n");

            string result = "";
            ComExec comm = null;
            try
            {
              // Controls may only be read on their own thread, so the command text is fetched
              // through Invoke for each server.
              string runCommand = (string)parent.Invoke((Func<string>)delegate { return parent.GetConsoleCommand().Text.Trim(); });
              comm = new ComExec(data.ip, Int32.Parse(data.port), data.username, data.password, data.protocol);
              comm.Connect();
              result = comm.RunCommand(runCommand, maxReadCount);
              comm.Close();
            }
            catch
            {
              // A failed connect or command leaves result empty, which is reported as no result
              // below; the connection is still closed.
              if (comm != null)
                comm.Close();
            }

            // Checked before any output: once Run or Ping has started a newer thread, this one
            // stops without touching the text box or buttons.
            if (runThread != Thread.CurrentThread)
              return;

            if (String.IsNullOrEmpty(result))
              AppendText(Defs.msg_no_result + "\r\n\r\n");
            else
              AppendText(result + "\r\n\r\n");

            // Stop takes effect here, after the current server's output, so a long command still
            // finishes and prints before the thread quits.
            if (threadKill == true)
            {
              TurnCircleOn(false);
              runServerList = null;
              return;
            }
          }
        }
        TurnCircleOn(false);
        runServerList = null;
      }
      catch
      {
      }
    }
    /// <summary>
    /// The run and ping threads append through the window's own thread: under Mono, a text box
    /// scrolled from another thread can wait for ever on the X server. There, what a thread that
    /// Stop left behind appends after the next Run or Ping has begun is dropped.
    /// </summary>
    private void AppendText(string text)
    {
      // Captured here because inside the invoked delegate CurrentThread is the UI thread, which
      // would never equal runThread.
      Thread caller = Thread.CurrentThread;
      textBox.Invoke((MethodInvoker)delegate { if (runThread == caller) textBox.AppendText(text); });
    }
    private void TurnCircleOn(bool on)
    {
      // Workers call this too; Invoke reruns it on the form's thread, where the controls can be
      // changed.
      if (parent.InvokeRequired)
      {
        parent.Invoke((MethodInvoker)delegate { TurnCircleOn(on); });
        return;
      }
      parent.GetConsoleCircle().Visible = on;
      parent.GetConsoleRun().Visible = !on;
      parent.GetConsoleStop().Enabled = on;
      parent.GetConsoleCommand().Enabled = !on;
      parent.GetConsolePing().Enabled = !on;

      // When idle, Run and Ping are re-enabled only if at least one server is still selected.
      if (on == false)
      {
        SetUI();
      }
    }
    private void SetUI()
    {
      int selcount = parent.serverListPanel.GetSelectedCount();
      if (selcount == 0)
      {
        parent.GetConsoleRun().Enabled = false;
        parent.GetConsolePing().Enabled = false;
        return;
      }
      parent.GetConsoleRun().Enabled = true;
      parent.GetConsolePing().Enabled = true;
    }
    public void StopRunning()
    {
      // The buttons come back immediately even though the worker may still be finishing its
      // current server.
      TurnCircleOn(false);
      KillThread(true);
    }
    public void Ping()
    {
      int runCount = parent.serverListPanel.GetSelectedCount();
      if (runCount == 0)
        return;

      ListView view = parent.serverListPanel.GetListView();
      int listcount = 0;

      if (view != null)
      {
        runServerList = new string[runCount];
        for (int i = 0; i < parent.serverListPanel.GetListCount(); i++)
        {
          if (view.Items[i].Selected == true)
          {
            runServerList[listcount++] = view.Items[i].Text;
          }
        }
      }

      textBox.Clear();

      KillThread(false);

      runThread = new Thread(new ThreadStart(PingThread));
      runThread.Start();
    }
    public void PingThread()
    {
      try
      {
        TurnCircleOn(true);

        Ping ping = new Ping();
        PingOptions pingoptions = new PingOptions();
        pingoptions.DontFragment = true;
        string data = "12345678901234567890123456789012";
        byte[] buffer = Encoding.ASCII.GetBytes(data);
        int timeout = Defs.ping_timeout_secs;
        int alivecount = 0;
        int deadcount = 0;
        PingReply reply = null;
        for (int i = 0; i < runServerList.Length; i++)
        {
          string outmsg = "";
          IPAddress ipaddr = IPAddress.Parse(runServerList[i]);
          if (ipaddr.ToString() != "0.0.0.0")
          {
            reply = ping.Send(runServerList[i], timeout, buffer, pingoptions);
            if (reply.Status == IPStatus.Success)
            {
              outmsg = Defs.msg_pingalive;
              alivecount++;
            }
            else
            {
              outmsg = Defs.msg_pingdead;
              deadcount++;
            }
          }
          else
          {
            outmsg = Defs.msg_pingdead;
            deadcount++;
          }
          if (runThread != Thread.CurrentThread)
            return;
          AppendText(runServerList[i] + ": " + outmsg + "\r\n");
          if (threadKill == true)
          {
            TurnCircleOn(false);
            runServerList = null;
            return;
          }
        }
        // Printed only when the loop ends normally; a stopped run shows no totals.
        AppendText("\r\nAlive: " + alivecount + ", Dead: " + deadcount + "\r\n");
        TurnCircleOn(false);
        runServerList = null;
      }
      catch
      {
      }
    }
    public void OpenNewPanel()
    {
      string ipString = parent.GetConsoleIP();
      if (String.IsNullOrEmpty(ipString))
        return;

      // The new window gets a copy of the current text, so output appended later doesn't reach it.
      string contents = textBox.Text;
      NewTextPanel newPanel = new NewTextPanel("Batch Console", ipString, contents, textBox.Font);
      newPanel.Show();
    }
  }
}
