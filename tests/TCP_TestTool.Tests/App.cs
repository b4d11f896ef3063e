using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TCP_TestTool.Tests {
  /// <summary>
  /// Runs the form as the program does, answering every modal dialog (the About box, message boxes)
  /// from a timer and recording "caption: text" of each.
  /// </summary>
  public sealed class App : IDisposable {
    public readonly List<string> Dialogs = new List<string>();
    public DialogResult Answer = DialogResult.OK;
    public Main Form;
    private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

    public App(bool show = true) {
      closer.Tick += (s, e) => {
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) {
          FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
          Dialogs.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
          f.DialogResult = Answer;
        }
      };
      closer.Start();
      if (show) {
        Form = new Main();
        Form.Show();
      }
    }

    public T Get<T>(string name) {
      return (T)typeof(Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    public string Text(string name) {
      return Get<Control>(name).Text;
    }

    public string Status(string name) {
      return Get<StatusStrip>("stbDisplay").Items[name].Text;
    }

    public string LastLog(string name) {
      ListBox log = Get<ListBox>(name);
      return log.Items.Count > 0 ? (string)log.Items[log.Items.Count - 1] : "";
    }

    // Raises a protected On... event method of a control or tool strip item, as a user's action would.
    public static void Raise(object target, string method, EventArgs e) {
      target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null,
                                 new[] { e.GetType() }, null).Invoke(target, new object[] { e });
    }

    public void Type(string box, string keys) {
      foreach (char c in keys)
        Raise(Get<TextBox>(box), "OnKeyPress", new KeyPressEventArgs(c));
    }

    // Connects the client pane to a new peer on loopback and returns the peer's socket.
    public Socket ConnectClient() {
      TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      Get<TextBox>("txtRemotePort").Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
      Get<Button>("cmdConnect").PerformClick();
      // OnCliConnect stops the status timer once the connection is made.
      Until(() => Text("lblStatus") == "Connected" && !Get<System.Windows.Forms.Timer>("tmrStatus").Enabled);
      Assert.Equal("Connected", Text("lblStatus"));
      Socket peer = listener.AcceptSocket();
      listener.Stop();
      return peer;
    }

    // Connects a new peer to the server pane on loopback.
    public static Socket Peer(int port) {
      Socket peer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
      peer.Connect(IPAddress.Loopback, port);
      return peer;
    }

    // The peer as the server pane names it: "address/port".
    public static string Name(Socket peer) {
      return "127.0.0.1/" + ((IPEndPoint)peer.LocalEndPoint).Port;
    }

    // Pumps the form's messages until the condition holds or five seconds pass.
    public static bool Until(Func<bool> condition) {
      DateTime end = DateTime.Now.AddSeconds(5);
      while (!condition() && DateTime.Now < end) {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      return condition();
    }

    public static void Pump(int milliseconds) {
      DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
      Until(() => DateTime.Now >= end);
    }

    // Reads what a peer socket receives until it has the expected length, the other end closes or
    // the time limit passes, pumping the form meanwhile.
    public static string Read(Socket peer, int expected) {
      string s = "";
      byte[] buffer = new byte[1024];
      Until(() => {
        bool closed = peer.Poll(0, SelectMode.SelectRead) && peer.Available == 0;
        while (peer.Available > 0)
          s += new string(buffer.Take(peer.Receive(buffer)).Select(b => (char)b).ToArray());
        return s.Length >= expected || closed;
      });
      return s;
    }

    public void Dispose() {
      if (Form != null && !Form.IsDisposed) {
        Form.Close();
        Form.Dispose();
      }
      closer.Dispose();
    }
  }
}
