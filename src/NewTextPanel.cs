/*
 * A read-only window that shows a copy of the given text, with a title and server IP in its
 * toolbar and the caller's font; Ctrl+A selects all the text.
 */
namespace NixManager
{
  using System.Windows.Forms;
  using System.Drawing;

  public partial class NewTextPanel : Form
  {
    public NewTextPanel(string title, string ip, string content, Font font)
    {
      InitializeComponent();
      this.Text = title + " (Read only)";
      panelTitle.Text = " " + title;
      serverIP.Text = ip;
      textBox.Font = font;
      textBox.Text = content;
    }

    private void textBox_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Control == true && e.KeyCode == Keys.A)
      {
        textBox.SelectAll();
      }
    }
  }
}
