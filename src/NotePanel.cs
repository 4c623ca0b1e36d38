/*
 * Edits one note per server in a text box, loaded from and saved through the form's data access.
 * An unsaved-edit flag is raised by ContentChanged and cleared by loads and saves. That flag
 * decides whether switching servers in SetIP, or closing through ParentDies, first asks to save. A
 * failed save shows an error and clears the flag, so the user isn't asked again.
 */
namespace NixManager
{
  using System;
  using System.Windows.Forms;

  public class NotePanel
  {
    private TextBox textBox;
    private string selectedIP = "";
    private bool contentChanged = false;
    private mainForm parent;

    public NotePanel(mainForm form, TextBox output)
    {
      parent = form;
      textBox = output;
    }
    public void ParentDies()
    {
      if (contentChanged == true)
      {
        string ipString = parent.GetNoteIP();
        if (!String.IsNullOrEmpty(ipString))
        {
          if (Util.displayQuestion(Defs.msg_willsavenote) == true)
          {
            if (parent.dataAccess.WriteNoteFile(ipString, textBox.Text) == false)
            {
              Util.displayErrorMessage(Defs.msg_failed_savenote);
              contentChanged = false;
            }
          }
        }
      }
    }
    public void SetIP(string ipaddr)
    {
      if (contentChanged == true)
      {
        if (Util.displayQuestion(Defs.msg_willsavenote) == true)
        {
          // Saves under selectedIP, the server this text belongs to, and must run before
          // selectedIP is replaced below.
          if (parent.dataAccess.WriteNoteFile(selectedIP, textBox.Text) == false)
          {
            Util.displayErrorMessage(Defs.msg_failed_savenote);
            contentChanged = false;
            // After a failed save the switch is abandoned: the box keeps the old note and
            // selectedIP stays as it was.
            return;
          }
        }
      }

      // An empty address clears the box and disables Save but leaves selectedIP unchanged.
      if (String.IsNullOrEmpty(ipaddr))
      {
        textBox.Clear();
        parent.GetNoteSave().Enabled = false;
        contentChanged = false;
        return;
      }

      selectedIP = ipaddr;
      // The box starts empty for each server, so an empty or missing note shows as empty.
      textBox.Clear();
      contentChanged = false;

      string path = parent.dataAccess.GetNoteFileName(selectedIP);
      // An empty path from GetNoteFileName leaves the box cleared.
      if (String.IsNullOrEmpty(path))
      {
        contentChanged = false;
        return;
      }

      string content = parent.dataAccess.LoadNoteFile(selectedIP);
      if (!String.IsNullOrEmpty(content))
      {
        textBox.Text = content;
        // Reset after loading so the loaded text counts as unsaved only once it is edited.
        contentChanged = false;
      }
    }
    public void ContentChanged()
    {
      parent.GetNoteSave().Enabled = true;
      contentChanged = true;
    }
    public void SaveContent()
    {
      string ipString = parent.GetNoteIP();
      if (String.IsNullOrEmpty(ipString))
        return;

      if (parent.dataAccess.WriteNoteFile(ipString, textBox.Text) == false)
      {
        Util.displayErrorMessage(Defs.msg_failed_savenote);
        contentChanged = false;
        return;
      }
      parent.GetNoteSave().Enabled = false;
      contentChanged = false;
    }
    public void OpenNewPanel()
    {
      string ipString = parent.GetNoteIP();
      if (String.IsNullOrEmpty(ipString))
        return;

      string contents = textBox.Text;
      NewTextPanel newPanel = new NewTextPanel("Note", ipString, contents, textBox.Font);
      newPanel.Show();
    }
  }
}
