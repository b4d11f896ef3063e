/*
 * Drives the client pane of a live form through App. Each test connects the pane to a loopback
 * peer from App.ConnectClient, acts on controls found by their field names, and checks the bytes
 * the peer receives, the data log, the status strip and the recorded dialogs. Dialogs[0] is the
 * About box that is recorded as the form opens, so dialogs raised by a test start at index 1. The
 * App and the peer socket are disposed at the end of their using blocks, which closes the form and
 * the connection.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace TCP_TestTool.Tests {
  public class ClientTests {
    [Fact]
    public void ConnectAndDisconnect() {
      using (App app = new App())
      using (Socket peer = app.ConnectClient()) {
        Assert.True(app.Get<Button>("cmdSend").Enabled);
        Assert.True(app.Get<CheckBox>("ckbAutoSend").Enabled);
        // Pumps messages for up to five seconds until the elapsed-time label has moved past
        // 00:00:00 after connecting.
        Assert.True(App.Until(() => app.Text("lblElapsTime") != "00:00:00"));
        // Clicking Connect again while connected is expected to disconnect: the status goes back
        // to Idle and the button caption to &Connect.
        app.Get<Button>("cmdConnect").PerformClick();
        Assert.Equal("Idle", app.Text("lblStatus"));
        Assert.Equal("&Connect", app.Text("cmdConnect"));
        // Read returns an empty string when the peer sees the other end close with no data, so a
        // length of 0 shows that the form closed its socket.
        Assert.Equal(0, App.Read(peer, 1).Length);
        app.Get<TextBox>("txtIPAddress").Text = "127.0.0.1";
        // After disconnecting, a change to the address box is expected to leave both Send and
        // auto-send disabled.
        Assert.False(app.Get<Button>("cmdSend").Enabled || app.Get<CheckBox>("ckbAutoSend").Enabled);
      }
    }

    [Fact]
    public void FailedConnectEndsInIdle() {
      using (App app = new App()) {
        app.Get<TextBox>("txtIPAddress").Text = "no.such.host.invalid";
        app.Get<Button>("cmdConnect").PerformClick();
        // An unresolvable host adds two dialogs after the About box at index 0: the address
        // warning, then the connection-failed warning, making three in all.
        Assert.Equal(3, app.Dialogs.Count);
        Assert.StartsWith("Ilegal Address Setting: Please enter a valid address", app.Dialogs[1]);
        Assert.StartsWith("Warning!: TCP connection failed", app.Dialogs[2]);
        Assert.Equal("Idle", app.Text("lblStatus"));
        Assert.Equal("&Connect", app.Text("cmdConnect"));

        // Starting and stopping a listener on port 0 yields a port the OS has just assigned and
        // nothing now listens on, so connecting to it is refused and reported from the connect
        // callback.
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        app.Get<TextBox>("txtIPAddress").Text = "localhost";
        app.Get<TextBox>("txtRemotePort").Text = port.ToString();
        app.Get<Button>("cmdConnect").PerformClick();
        // The refusal arrives asynchronously, so the test pumps until the fourth dialog is
        // recorded and the status is back to Idle.
        Assert.True(App.Until(() => app.Dialogs.Count == 4 && app.Text("lblStatus") == "Idle"));
        Assert.StartsWith("Client Connect Callback Error!", app.Dialogs[3]);
        Assert.Equal("&Connect", app.Text("cmdConnect"));

        // An empty port is refused before any connect attempt is made, giving the fifth dialog.
        app.Get<TextBox>("txtRemotePort").Text = "";
        app.Get<Button>("cmdConnect").PerformClick();
        Assert.StartsWith("Ilegal Port Setting", app.Dialogs[4]);
        Assert.Equal("&Connect", app.Text("cmdConnect"));
      }
    }

    [Fact]
    public void SendAsciiAndHex() {
      using (App app = new App())
      using (Socket peer = app.ConnectClient()) {
        app.Get<TextBox>("txtOutputData").Text = "Hi";
        app.Get<CheckBox>("ckbCR").Checked = true;
        app.Get<CheckBox>("ckbLF").Checked = true;
        app.Get<Button>("cmdSend").PerformClick();
        // With CR and LF ticked, Hi goes out as four bytes, and the log shows them in hex as 48 69
        // 0D 0A.
        Assert.Equal("Hi\r\n", App.Read(peer, 4));
        Assert.Equal("-> {localhost} 48 69 0D 0A", app.LastLog("lstDataLog"));

        app.Get<CheckBox>("ckbCR").Checked = false;
        app.Get<CheckBox>("ckbLF").Checked = false;
        // In hex mode the box holds space-separated hex pairs; 41 42 43 are sent as the bytes ABC,
        // which brings the sent counter to 4 + 3 = 7.
        app.Get<RadioButton>("optOutHex").PerformClick();
        app.Get<TextBox>("txtOutputData").Text = "41 42 43";
        app.Get<Button>("cmdSend").PerformClick();
        Assert.Equal("ABC", App.Read(peer, 3));
        Assert.Equal("-> {localhost} 41 42 43", app.LastLog("lstDataLog"));
        Assert.Equal("Bytes Sent: 7  ", app.Status("tsslTBS"));

        // Neither a three-digit group nor a lone digit is accepted as hex data: each one gives an
        // error dialog and sends nothing, so a following 44 sends the single byte D and moves the
        // counter from 7 only to 8.
        foreach (string bad in new[] { "414 2", "4" }) {
          app.Get<TextBox>("txtOutputData").Text = bad;
          app.Get<Button>("cmdSend").PerformClick();
        }
        Assert.Equal(3, app.Dialogs.Count);
        Assert.StartsWith("Error in Hex data...", app.Dialogs[1]);
        Assert.StartsWith("Error in Hex data...", app.Dialogs[2]);
        app.Get<TextBox>("txtOutputData").Text = "44";
        app.Get<Button>("cmdSend").PerformClick();
        Assert.Equal("D", App.Read(peer, 1));
        Assert.Equal("Bytes Sent: 8  ", app.Status("tsslTBS"));
      }
    }

    [Fact]
    public void ReceiveThenPeerCloses() {
      using (App app = new App())
      using (Socket peer = app.ConnectClient()) {
        peer.Send(Encoding.ASCII.GetBytes("AB"));
        // The client logs received data under the sender's address/port, which here is the peer's
        // loopback endpoint.
        string from = "{127.0.0.1/" + ((IPEndPoint)peer.LocalEndPoint).Port + "}";
        Assert.True(App.Until(() => app.LastLog("lstDataLog") == "<- " + from + " 41 42"));
        Assert.Equal("Bytes Received: 2  ", app.Status("tsslTBR"));
        // Shutting down the peer ends the stream; the form is expected to notice and return to
        // Idle.
        peer.Shutdown(SocketShutdown.Both);
        Assert.True(App.Until(() => app.Text("lblStatus") == "Idle"));
        Assert.Equal("&Connect", app.Text("cmdConnect"));
      }
    }

    [Fact]
    public void LogViewFollowsDisplayOption() {
      using (App app = new App())
      using (Socket peer = app.ConnectClient()) {
        app.Get<TextBox>("txtOutputData").Text = "AB";
        app.Get<Button>("cmdSend").PerformClick();
        // Selecting a log entry shows its data in the input box in the chosen display form: AB as
        // text, 65,66 in decimal, 01000001 01000010 in binary and 41 42 in hex.
        app.Get<ListBox>("lstDataLog").SelectedIndex = 0;
        Assert.Equal("AB", app.Text("txtInputData"));
        app.Get<RadioButton>("optDecimal").PerformClick();
        Assert.Equal("65,66", app.Text("txtInputData"));
        app.Get<RadioButton>("optBinary").PerformClick();
        Assert.Equal("01000001 01000010", app.Text("txtInputData"));
        app.Get<RadioButton>("optHex").PerformClick();
        Assert.Equal("41 42", app.Text("txtInputData"));
      }
    }

    [Fact]
    public void SendBoxSwitchesTypesAndClears() {
      using (App app = new App()) {
        TextBox box = app.Get<TextBox>("txtOutputData");
        // Switching the send box to hex rewrites its text as hex pairs, so AB\r becomes 41 42 0D,
        // and switching back restores the characters.
        box.Text = "AB\r";
        app.Get<RadioButton>("optOutHex").PerformClick();
        Assert.Equal("41 42 0D", box.Text);
        app.Get<RadioButton>("optOutASCII").PerformClick();
        Assert.Equal("AB\r", box.Text);

        app.Get<RadioButton>("optOutHex").PerformClick();
        box.Text = "";
        // Typing in hex mode drops non-hex keys and spaces the pairs itself, so typing 41x42z
        // leaves 41 42.
        app.Type("txtOutputData", "41x42z");
        Assert.Equal("41 42", box.Text);
        app.Get<Button>("cmdClear").PerformClick();
        Assert.Equal("", box.Text);
      }
    }

    [Fact]
    public void AutoSendRepeatsUntilUnticked() {
      using (App app = new App())
      using (Socket peer = app.ConnectClient()) {
        // An auto-send interval of 0 is expected to be rejected with a dialog without any click,
        // so the test pumps until the dialog is recorded.
        app.Get<TextBox>("txtAutoSendTime").Text = "0";
        Assert.True(App.Until(() => app.Dialogs.Count > 1));
        Assert.StartsWith("Ilegal Time Setting: Please enter a number >= 1", app.Dialogs[1]);

        app.Get<TextBox>("txtAutoSendTime").Text = "1";
        app.Get<TextBox>("txtOutputData").Text = "x";
        // With a one-second interval, ticking auto-send should deliver x twice within Read's
        // five-second limit.
        app.Get<CheckBox>("ckbAutoSend").Checked = true;
        Assert.Equal("xx", App.Read(peer, 2));
        app.Get<CheckBox>("ckbAutoSend").Checked = false;
        // After auto-send is unticked, 1.5 seconds of pumping is longer than one interval, so no
        // further byte should arrive.
        App.Pump(1500);
        Assert.Equal(0, peer.Available);
      }
    }

    [Fact]
    public void TimeAndDateInLogAndClearLog() {
      using (App app = new App())
      using (Socket peer = app.ConnectClient()) {
        app.Get<CheckBox>("ckbTime").Checked = true;
        app.Get<CheckBox>("ckbDate").Checked = true;
        app.Get<TextBox>("txtOutputData").Text = "A";
        app.Get<Button>("cmdSend").PerformClick();
        // With time and date ticked, the braces in the log entry hold the endpoint, a 12-hour time
        // with AM or PM and a date, and the hex data follows them.
        Assert.Matches(@"^-> \{localhost, \d+:\d\d:\d\d [AP]M, \d+-\d+-\d\d\} 41$", app.LastLog("lstDataLog"));
        peer.Send(new byte[] { 66 });
        Assert.True(App.Until(() => Regex.IsMatch(app.LastLog("lstDataLog"), @"^<- \{127\.0\.0\.1/\d+, .+M, .+\} 42$")));
        // Clearing the log also empties the input box that shows the selected entry.
        app.Get<Button>("cmdClearLog").PerformClick();
        Assert.Empty(app.Get<ListBox>("lstDataLog").Items);
        Assert.Equal("", app.Text("txtInputData"));
      }
    }

    [Fact]
    public void ElapsedTimeAndCountersReset() {
      using (App app = new App())
      using (Socket peer = app.ConnectClient()) {
        Assert.True(App.Until(() => app.Text("lblElapsTime") != "00:00:00"));
        // Resetting the elapsed time sets the label straight back to 00:00:00, without waiting for
        // a tick.
        app.Get<Button>("cmdResetElapsTime").PerformClick();
        Assert.Equal("00:00:00", app.Text("lblElapsTime"));

        app.Get<TextBox>("txtOutputData").Text = "AB";
        app.Get<Button>("cmdSend").PerformClick();
        peer.Send(new byte[] { 67 });
        Assert.True(App.Until(() => app.Status("tsslTBR") == "Bytes Received: 1  "));
        StatusStrip bar = app.Get<StatusStrip>("stbDisplay");
        // The status label's protected OnDoubleClick is raised directly, as a user's double-click
        // would raise it, and that zeroes the matching counter.
        App.Raise(bar.Items["tsslTBS"], "OnDoubleClick", System.EventArgs.Empty);
        Assert.Equal("Bytes Sent: 0  ", app.Status("tsslTBS"));
        App.Raise(bar.Items["tsslTBR"], "OnDoubleClick", System.EventArgs.Empty);
        Assert.Equal("Bytes Received: 0  ", app.Status("tsslTBR"));

        app.Get<Button>("cmdSend").PerformClick();
        peer.Send(new byte[] { 67 });
        Assert.True(App.Until(() => app.Status("tsslTBR") == "Bytes Received: 1  "));
        // The menu items clear the same two counters that the double-clicks do.
        app.Get<ToolStripMenuItem>("clientBytesSentToolStripMenuItem").PerformClick();
        app.Get<ToolStripMenuItem>("clientBytesReceivedToolStripMenuItem").PerformClick();
        Assert.Equal("Bytes Sent: 0  ", app.Status("tsslTBS"));
        Assert.Equal("Bytes Received: 0  ", app.Status("tsslTBR"));
      }
    }
  }
}
