/*
 * Drives the server pane, which listens on port 12345 from startup. Peers from App.Peer connect on
 * loopback, and the tests check the connection list, sending to the selected connection, the
 * server log and counters, and how closed or reset connections are dropped. List entries read {n}
 * address/port with n counting from 1, and the frame caption shows the current connections out of
 * 250. Dialog indexes start at 1 because Dialogs[0] is the About box recorded as the form opens.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TCP_TestTool.Tests {
  public class ServerTests {
    [Fact]
    public void BindListensOnNewPortAndRefusesBadOnes() {
      using (App app = new App()) {
        TextBox port = app.Get<TextBox>("txtTCP_Listening_Port");
        // Binding to 12400 moves the listener: the new port accepts a peer, while the old port
        // 12345 refuses one, so Peer throws.
        port.Text = "12400";
        app.Get<Button>("cmdBind").PerformClick();
        Assert.Equal("localhost/12400", app.Text("lblLocalIP"));
        App.Peer(12400).Close();
        Assert.Throws<SocketException>(() => App.Peer(12345));

        // Port 0 lets the OS pick a free port, which the label is expected to show in place of 0.
        port.Text = "0";
        app.Get<Button>("cmdBind").PerformClick();
        int picked = int.Parse(app.Text("lblLocalIP").Substring("localhost/".Length));
        Assert.NotEqual(0, picked);
        App.Peer(picked).Close();

        // holder keeps one port busy so that binding to it fails. abc and 70000 fail the port
        // check, giving two port-setting dialogs, and the busy port then gives Bind failed!, so
        // three dialogs follow the About box.
        TcpListener holder = new TcpListener(IPAddress.Any, 0);
        holder.Start();
        foreach (string bad in new[] { "abc", "70000", ((IPEndPoint)holder.LocalEndpoint).Port.ToString() }) {
          port.Text = bad;
          app.Get<Button>("cmdBind").PerformClick();
        }
        holder.Stop();
        Assert.Equal(4, app.Dialogs.Count);
        Assert.StartsWith("Ilegal Port Setting", app.Dialogs[1]);
        Assert.StartsWith("Ilegal Port Setting", app.Dialogs[2]);
        Assert.StartsWith("Bind failed!", app.Dialogs[3]);
      }
    }

    [Fact]
    public void AcceptsPeersAndDropsClosedOnes() {
      using (App app = new App())
      using (Socket a = App.Peer(12345)) {
        ListBox list = app.Get<ListBox>("lstCurrentConnections");
        Assert.True(App.Until(() => list.Items.Count == 1));
        using (Socket b = App.Peer(12345)) {
          Assert.True(App.Until(() => list.Items.Count == 2));
          Assert.Equal("{1} " + App.Name(a), list.Items[0]);
          Assert.Equal("{2} " + App.Name(b), list.Items[1]);
          Assert.Equal("Current connections 2/250", app.Text("fraCurrentConnections"));
          // After the first peer leaves, the remaining entry keeps its number {2} instead of being
          // renumbered.
          a.Shutdown(SocketShutdown.Both);
          Assert.True(App.Until(() => list.Items.Count == 1));
          Assert.Equal("{2} " + App.Name(b), list.Items[0]);
          Assert.Equal("Current connections 1/250", app.Text("fraCurrentConnections"));
          // A reset connection is reported and its slot freed. While that report is open another peer
          // connects: the list update completes (it selects the newest entry) without the reset one.
          app.Answer = DialogResult.None;
          // Lingering with a timeout of 0 makes Close reset the connection rather than end it
          // normally, so the server's pending receive fails.
          b.LingerState = new LingerOption(true, 0);
          b.Close();
          Socket c = null;
          bool listed = false;
          int ticks = 0;
          // This timer keeps running inside the modal error box's message loop. Once the box is
          // recorded it connects c and then waits until the list selects c's entry; after that it
          // releases the box by setting Answer. After 100 ticks it releases the box anyway, so the
          // test cannot hang.
          Timer connect = new Timer { Interval = 50 };
          connect.Tick += (s, e) => {
            if (c == null && app.Dialogs.Count > 1)
              c = App.Peer(12345);
            else if (c != null && (string)list.SelectedItem == "{1} " + App.Name(c))
              listed = true;
            if (listed || ++ticks > 100)
              app.Answer = DialogResult.OK;
          };
          connect.Start();
          // tcpServer[2], the slot of the reset peer numbered {2}, must be empty once the box has
          // closed.
          Assert.True(App.Until(() => app.Answer == DialogResult.OK && app.Get<Socket[]>("tcpServer")[2] == null));
          connect.Dispose();
          Assert.True(listed);
          // c takes the freed number 1, and it is the only entry left in the list.
          Assert.Equal(new[] { "{1} " + App.Name(c) }, list.Items.Cast<string>());
          Assert.StartsWith("Server Receive Callback Error!", app.Dialogs[1]);
          c.Close();
        }
      }
    }

    [Fact]
    public void ReceivesAndCounts() {
      using (App app = new App())
      using (Socket peer = App.Peer(12345)) {
        Assert.True(App.Until(() => app.Get<ListBox>("lstCurrentConnections").Items.Count == 1));
        peer.Send(Encoding.ASCII.GetBytes("AB"));
        // Server log entries name the sending connection by its address/port.
        Assert.True(App.Until(() => app.LastLog("lstDataLog2") == "<- {" + App.Name(peer) + "} 41 42"));
        Assert.Equal("Bytes Received: 2  ", app.Status("tsslTSBR"));
      }
    }

    [Fact]
    public void SendsToSelectedConnectionOnly() {
      using (App app = new App()) {
        app.Get<TextBox>("txtOutputData2").Text = "Hi";
        // With no connection selected, Send shows a warning and sends nothing.
        app.Get<Button>("cmdSend2").PerformClick();
        Assert.StartsWith("Warning!: Please select socket\nfrom current connections.", app.Dialogs[1]);
        ListBox list = app.Get<ListBox>("lstCurrentConnections");
        using (Socket a = App.Peer(12345)) {
          Assert.True(App.Until(() => list.Items.Count == 1));
          using (Socket b = App.Peer(12345)) {
            Assert.True(App.Until(() => list.Items.Count == 2));
            // Only the selected connection a receives the data; after 200 ms of pumping, b has
            // nothing waiting.
            list.SelectedIndex = 0;
            app.Get<Button>("cmdSend2").PerformClick();
            Assert.Equal("Hi", App.Read(a, 2));
            Assert.Equal("-> {" + App.Name(a) + "} 48 69", app.LastLog("lstDataLog2"));
            Assert.Equal("Bytes Sent: 2  ", app.Status("tsslTSBS"));
            App.Pump(200);
            Assert.Equal(0, b.Available);
          }
        }
      }
    }

    [Fact]
    public void DoubleClickClosesConnection() {
      using (App app = new App())
      using (Socket peer = App.Peer(12345)) {
        ListBox list = app.Get<ListBox>("lstCurrentConnections");
        Assert.True(App.Until(() => list.Items.Count == 1));
        // Answering Yes confirms the terminate prompt, so the connection is closed and its entry
        // removed.
        app.Answer = DialogResult.Yes;
        App.Raise(list, "OnDoubleClick", EventArgs.Empty);
        Assert.StartsWith("Warning!: Terminate this connection?", app.Dialogs[1]);
        Assert.Empty(list.Items);
        Assert.True(peer.Poll(2000000, SelectMode.SelectRead) && peer.Available == 0);
        // The pending receive ends with the socket; its callback finds the slot empty and shows no error.
        App.Pump(500);
        // The count stays at two dialogs, the About box and the prompt, so the ended receive
        // raised no error.
        Assert.Equal(2, app.Dialogs.Count);
      }
    }

    [Fact]
    public void AutoSendStopsWhenConnectionCloses() {
      using (App app = new App())
      using (Socket peer = App.Peer(12345)) {
        Assert.True(App.Until(() => app.Get<ListBox>("lstCurrentConnections").Items.Count == 1));
        app.Get<TextBox>("txtOutputData2").Text = "x";
        app.Get<CheckBox>("ckbAutoSend2").Checked = true;
        Assert.Equal("xx", App.Read(peer, 2));
        peer.Shutdown(SocketShutdown.Both);
        // When its connection closes, server auto-send is expected to untick itself and stop its
        // timer.
        Assert.True(App.Until(() => !app.Get<CheckBox>("ckbAutoSend2").Checked));
        Assert.False(app.Get<System.Windows.Forms.Timer>("tmrAutoSend2").Enabled);
      }
    }

    [Fact]
    public void CountersResetWhileConnected() {
      using (App app = new App()) {
        ToolStripMenuItem clearSent = app.Get<ToolStripMenuItem>("serverBytesSentToolStripMenuItem");
        ToolStripMenuItem clearReceived = app.Get<ToolStripMenuItem>("serverBytesReceivedToolStripMenuItem");
        // The server counter menu items are disabled while no connection exists and enabled while
        // one does.
        Assert.False(clearSent.Enabled || clearReceived.Enabled);
        StatusStrip bar = app.Get<StatusStrip>("stbDisplay");
        app.Get<TextBox>("txtOutputData2").Text = "Hi";
        using (Socket peer = App.Peer(12345)) {
          Assert.True(App.Until(() => clearSent.Enabled && clearReceived.Enabled));
          // There are two rounds of 2 bytes sent and 1 received. The first round clears the
          // counters by double-clicking the status labels and the second by the menu items, and
          // both bring the counters back to 0.
          for (int i = 0; i < 2; i++) {
            app.Get<Button>("cmdSend2").PerformClick();
            peer.Send(new byte[] { 65 });
            Assert.True(App.Until(() => app.Status("tsslTSBR") == "Bytes Received: 1  "));
            Assert.Equal("Bytes Sent: 2  ", app.Status("tsslTSBS"));
            if (i == 0) {
              App.Raise(bar.Items["tsslTSBS"], "OnDoubleClick", EventArgs.Empty);
              App.Raise(bar.Items["tsslTSBR"], "OnDoubleClick", EventArgs.Empty);
            }
            else {
              clearSent.PerformClick();
              clearReceived.PerformClick();
            }
            Assert.Equal("Bytes Sent: 0  ", app.Status("tsslTSBS"));
            Assert.Equal("Bytes Received: 0  ", app.Status("tsslTSBR"));
          }
          peer.Shutdown(SocketShutdown.Both);
          Assert.True(App.Until(() => !clearSent.Enabled && !clearReceived.Enabled));
        }
      }
    }
  }
}
