/*
 * Checks the Edit and Help menus and Exit on a live form. Copy, cut and paste act on whichever
 * text box or log list is the active control, About opens its dialog, and the user guide sits next
 * to the built program. Exit disposes the form and releases both the server's peer connection and
 * its listening port.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace TCP_TestTool.Tests {
  public class MenuTests {
    [Fact]
    public void CopyPasteAndCut() {
      using (App app = new App()) {
        ToolStripMenuItem paste = app.Get<ToolStripMenuItem>("pasteToolStripMenuItem");
        TextBox from = app.Get<TextBox>("txtOutputData"), to = app.Get<TextBox>("txtOutputData2");
        from.Text = "hello world";
        to.Text = "";
        app.Form.ActiveControl = from;
        from.Select(6, 5);
        // Paste starts disabled and becomes enabled once Copy has put text on the clipboard.
        Assert.False(paste.Enabled);
        app.Get<ToolStripMenuItem>("copyToolStripMenuItem").PerformClick();
        Assert.True(paste.Enabled);
        app.Form.ActiveControl = to;
        paste.PerformClick();
        Assert.Equal("world", to.Text);

        app.Form.ActiveControl = from;
        from.Select(0, 6);
        app.Get<ToolStripMenuItem>("cutToolStripMenuItem").PerformClick();
        Assert.Equal("world", from.Text);

        // On a log list, Copy takes the text of the selected entry and Cut removes that entry.
        ListBox log = app.Get<ListBox>("lstDataLog2");
        log.Items.AddRange(new object[] { "first", "second" });
        log.SelectedIndex = 1;
        app.Form.ActiveControl = log;
        app.Get<ToolStripMenuItem>("copyToolStripMenuItem").PerformClick();
        Assert.Equal("second", Clipboard.GetText());
        app.Get<ToolStripMenuItem>("cutToolStripMenuItem").PerformClick();
        Assert.Equal(new[] { "first" }, log.Items.Cast<string>());

        // A pasted entry shorter than a log prefix can be selected.
        app.Form.ActiveControl = from;
        from.Select(0, 2);
        app.Get<ToolStripMenuItem>("copyToolStripMenuItem").PerformClick();
        app.Form.ActiveControl = log;
        // Pasting into the log adds the clipboard text as a new entry, here wo, the first two
        // characters of world.
        paste.PerformClick();
        log.SelectedIndex = 1;
        Assert.Equal(new[] { "first", "wo" }, log.Items.Cast<string>());
      }
    }

    [Fact]
    public void HelpShowsAboutAndGuideIsShipped() {
      using (App app = new App()) {
        app.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
        // There are two About entries, one shown as the form opens and one from the menu; the
        // About box has no message text, so each entry ends after the colon.
        Assert.Equal(new[] { "About TCP Test Tool: ", "About TCP Test Tool: " }, app.Dialogs);
        // Application.StartupPath is the program's folder; under the test host it names the host's, so
        // the program's folder is taken from where its assembly is built to.
        string folder = Path.GetDirectoryName(new System.Uri(typeof(Main).Assembly.CodeBase).LocalPath);
        Assert.StartsWith("%PDF-", File.ReadAllText(Path.Combine(folder, "TCP Test Tool.pdf")));
      }
    }

    [Fact]
    public void ExitClosesEverySocket() {
      using (App app = new App())
      using (Socket peer = App.Peer(12345)) {
        Assert.True(App.Until(() => app.Get<ListBox>("lstCurrentConnections").Items.Count == 1));
        app.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
        Assert.True(app.Form.IsDisposed);
        // A poll that turns readable with no data available means the peer saw the connection
        // close.
        Assert.True(peer.Poll(2000000, SelectMode.SelectRead) && peer.Available == 0);
        // Starting a listener on 12345 again only works once Exit has released the form's
        // listening socket.
        TcpListener again = new TcpListener(IPAddress.Any, 12345);
        again.Start();
        again.Stop();
      }
    }
  }
}
