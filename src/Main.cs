/*
 * Runs a TCP client and a TCP server side by side in one window. On each side the user can type
 * data as text or as spaced hex, send it once or on a timer, and log what goes each way. Index 0
 * in the per-side arrays and helper parameters means the client panel and index 1 the server
 * panel. The server keeps its listening socket in tcpServer[0] and accepted connections in slots 1
 * to 250; the connections list shows each one as "{slot} address/port", and handlers that act on
 * the selected connection get the slot back by parsing that prefix. Socket work runs through
 * Begin/End calls whose callbacks run on pool threads, or inline when an operation completes
 * synchronously, and they reach the controls through Invoke on the delegates cached in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SCT_Tools;

namespace TCP_TestTool {
  public partial class Main : Form, SCTApp {
    #region Private Constants

    /// <summary>
    /// Passed to every Socket.Close call in this form, for the client socket and for the server's
    /// listening and accepted sockets alike.
    /// </summary>
    protected const int CloseTimeout = 5000;
    /// <summary>
    /// Milliseconds the UI thread waits on acceptEvent after closing the listener, so that the
    /// pending accept callback can run before the listener slot is reused; after that the code goes
    /// on regardless.
    /// </summary>
    protected const int AcceptWaitTimeout = 5000;

    #endregion

    #region Private Enumerations

    /// <summary>
    /// Client connection phases. TcpStatus turns each one into status label text, and
    /// ConnectionFailed also shows a warning and resets the client to Idle. cmdConnect_Click steps
    /// through ResolvingHost, HostResolved and Connecting, and ClientConnectCallback sets
    /// Connected.
    /// </summary>
    protected enum SocketState { Idle, Open, Listening, ConnectionPending, ResolvingHost, HostResolved, Connecting,
      Connected, PeerIsClosing, ConnectionFailed
    }

    /// <summary>
    /// outDF/outDF2 track the send box format, where only Ascii and Hex are assigned, and
    /// inDF/inDF2 track the receive box format, so the click handlers can tell a real change from a
    /// repeat click.
    /// </summary>
    private enum DisplayFormat { Ascii, Binary, Decimal, Hex }                 // enumerates available display formats

    #endregion

    #region Private Delegates

    /// <summary>
    /// Signatures used with Control.Invoke so that socket callbacks running on pool threads can run
    /// form methods on the UI thread; one instance of each is created in the constructor.
    /// </summary>
    private delegate void DCallbackError(string caption, string text);
    private delegate void DOnCliConnect();
    private delegate void DOnCliDisconnect();
    private delegate void DUpdateClientLog(string ipAddress, int port, string data);
    private delegate void DUpdateConnList(int index, bool stopSrvAutosend);
    private delegate void DUpdateServerLog(string ipAddress, int port, string data);

    #endregion

    #region Private Attributes

    /// <summary>
    /// Invoked with (slot, stopSrvAutosend): AcceptCallback passes false after adding a connection,
    /// and ReceiveCallback passes true after removing one.
    /// </summary>
    private   DUpdateConnList         updateConnList;                    // cross thread delegate for connection list update
    private   DUpdateServerLog        updateServerLog;                   // cross thread delegate for data received by server
    private   DOnCliConnect           onCliConnect;                      // cross thread delegate for OnCliConnect
    private   DOnCliDisconnect        onCliDisconnect;                   // cross thread delegate for OnCliDisconnect
    private   DUpdateClientLog        updateClientLog;                   // cross thread delegate for data received by client
    /// <summary>
    /// Invoked with (caption, text) to show a socket exception message raised in any callback.
    /// </summary>
    private   DCallbackError          callbackError;                     // cross thread delegate for callback errors
    /// <summary>
    /// Created in cmdConnect_Click and set back to null by TcpTerminate; the client callbacks
    /// depend on that null to notice that the session has been torn down.
    /// </summary>
    protected Socket                  tcpClient;                         // TCP client socket
    /// <summary>
    /// Read by TcpStatus, which tmrStatus calls every 250 ms while a connection attempt is in
    /// progress.
    /// </summary>
    protected SocketState             clientState;                       // client TCP state variable
    /// <summary>
    /// A null slot is free. AcceptCallback fills the lowest free slot from 1 upward, and
    /// ReceiveCallback, lstCurrentConnections_DoubleClick and Main_FormClosing set slots back to
    /// null. The connections list carries slot numbers, so the list and this array must stay in
    /// step.
    /// </summary>
    protected Socket[]                tcpServer = new Socket[251];       // listening and accepting sockets: 0 - listening, [1..250] - accepting
    protected SCT_Tools.About         aboutDlg;                          // about dialog form
    /// <summary>
    /// Increased by buff.Length after a successful client send, so any appended CR/LF is counted.
    /// Cleared from the Clear menu or by double-clicking its status label.
    /// </summary>
    protected long                    totalBytesSent;                    // total bytes sent on data port
    /// <summary>
    /// Increased by nBytes in ClientReceiveCallback on a pool thread, and displayed on the UI
    /// thread by UpdateStatusBar.
    /// </summary>
    protected long                    totalBytesReceived;                // total bytes received on data port
    /// <summary>
    /// Indexed by the same slot number as tcpServer. Both arrays are zeroed for a slot when its
    /// connection is closed, so the next socket given that slot starts counting from zero.
    /// </summary>
    protected long[]                  totalServerBytesSent = new long[251];     // total bytes sent on server
    protected long[]                  totalServerBytesReceived = new long[251]; // total bytes received on server
    /// <summary>
    /// Reset by OnCliConnect and by the Reset button; tmrConnection_Tick shows the time elapsed
    /// since this moment.
    /// </summary>
    protected DateTime                startTime = DateTime.Now;          // connection start time
    /// <summary>
    /// One scratch string per side. optOutASCII_Click uses it as the working copy during format
    /// conversion. lstDataLog_Click keeps the last log payload in it and renders that payload again
    /// when no log entry is selected.
    /// </summary>
    protected string[]                tempData = {"", ""};               // temporary data storage
    /// <summary>
    /// Only ever set to "&lt;- ", the direction marker placed in front of received data in the log.
    /// </summary>
    protected string[]                dataPointer = {"", ""};            // data pointer
    /// <summary>
    /// Rebuilt for each received block as ", time" and/or ", date", and placed inside the braces of
    /// the log entry after the address.
    /// </summary>
    protected string[]                inputSuffix = { "", "" };          // text added to log via check box inputs
    /// <summary>
    /// Same role as inputSuffix, but for sent data; SendDataToRemote builds it.
    /// </summary>
    protected string[]                outputSuffix = { "", "" };         // text added to log via check box outputs
    /// <summary>
    /// Each holds the operation most recently started; the callbacks end the one they are handed.
    /// </summary>
    protected IAsyncResult            asyncAR, asyncRR;                  // asynchronous accept and receive results
    /// <summary>
    /// Address the listener binds to. It starts as localIPs[0] and changes when cbLocalIP selects
    /// another entry.
    /// </summary>
    protected string                  localSrvIP;                        // local server IP address
    protected List<string>            localIPs = new List<string>();     // list of available local server IP addresses
    /// <summary>
    /// Starts at -1 so that the first selection, made in the constructor, counts as a change in
    /// cbLocalIP_Click.
    /// </summary>
    protected int                     localIPidx = -1;                   // currently selected local server IP address index
    /// <summary>
    /// AcceptCallback reads this after each EndAccept and starts no further accept while it is
    /// true. It is set before the listener is closed and cleared only when cmdBind_Click binds
    /// successfully.
    /// </summary>
    protected bool                    stopListen;                        // flag to stop accepting callbacks
    /// <summary>
    /// Reset just before each BeginAccept and set on entry to AcceptCallback, so a wait on it
    /// returns once the outstanding accept has been completed or cancelled.
    /// </summary>
    protected ManualResetEvent        acceptEvent = new ManualResetEvent(false);// event for stopping accepting callbacks
    /// <summary>
    /// Only one client receive is outstanding at a time, because the next BeginReceive is issued
    /// only after the previous data has been copied into a string. Accepted connections use the
    /// buffer in their own ReceiveState instead.
    /// </summary>
    private   byte[]                  recvBuff = new byte[1024];         // client receive buffer
    private   DisplayFormat           outDF, outDF2, inDF, inDF2;        // values of the selected output and input display formats

    #endregion

    /// <summary>
    /// Builds the form and collects the local addresses. It then starts listening on the first
    /// address at the designer's default port, and finally shows the about dialog modally, before
    /// the form itself appears.
    /// </summary>
    public Main() {
      InitializeComponent();
      menuStrip1.BackgroundImage = CustMenu.MenuBackground;
      menuStrip1.BackgroundImageLayout = ImageLayout.Stretch;
      // Each group box listed here gets the CustGroupBox.Paint handler; a group box added in the
      // designer is painted that way only if it is also added to this array.
      GroupBox[] groupBox = { fraRemote, fraDataLog, fraSound, Frame4, fraEditInputData, fraOutputData, fraAutoSend,
        lblConnectionStatus, Frame5, Frame2, Frame1, fraHost, fraDataLog2, fraSound2, Frame42, fraEditInputData2, 
        fraOutputData2, fraAutoSend2, Frame6, Frame7, fraCurrentConnections };
      for (int i = 0; i < groupBox.Length; i++) {
        groupBox[i].Paint += new PaintEventHandler(CustGroupBox.Paint);
      }
      // The title bar takes the assembly description when the assembly has one; otherwise the
      // designer's "TCP Test Tool" stays.
      Object[] a = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
      if (a.Length > 0) {
        Text = ((AssemblyDescriptionAttribute)a[0]).Description;
      }
      // Created once, so callbacks on pool threads can hand them to Invoke without building a new
      // delegate for each call.
      updateConnList = new DUpdateConnList(UpdateConnList);
      updateServerLog = new DUpdateServerLog(UpdateServerLog);
      updateClientLog = new DUpdateClientLog(UpdateClientLog);
      onCliConnect = new DOnCliConnect(OnCliConnect);
      onCliDisconnect = new DOnCliDisconnect(OnCliDisconnect);
      callbackError = new DCallbackError(CallbackError);
      NetworkInterface[] iface = NetworkInterface.GetAllNetworkInterfaces();
      foreach (NetworkInterface i in iface) {
        if (i.OperationalStatus == OperationalStatus.Up) {
          IPInterfaceProperties ipProps = i.GetIPProperties();
          foreach (IPAddressInformation ipIface in ipProps.UnicastAddresses) {
            if (!IPAddress.IsLoopback(ipIface.Address)
             && ipIface.Address.AddressFamily != AddressFamily.InterNetworkV6) {      // IPv4 is currently supported only
              localIPs.Add(ipIface.Address.ToString());
            }
          }
        }
      }
      if (localIPs.Count == 0)
        localIPs.Add("0.0.0.0");
      localSrvIP = localIPs[0];
      // A single address is shown as read-only text; two or more are offered in the drop-down list
      // instead.
      lblLocalIP.Visible = (localIPs.Count < 2);
      cbLocalIP.Visible = (localIPs.Count >= 2);
      if (localIPs.Count >= 2) {
        for (int i = 0; i < localIPs.Count; i++) {
          cbLocalIP.Items.Add(localIPs[i]);
        }
        // Setting SelectedIndex raises SelectedIndexChanged, so cbLocalIP_Click runs now.
        // localIPidx goes from -1 to 0 and localSrvIP is set to localIPs[0] again; tcpServer[0] is
        // still null here, so nothing is closed.
        cbLocalIP.SelectedIndex = 0;
      }
      // int.Parse relies on the designer's "12345". GetIPEndPoint returns null, after showing a
      // message, if the address cannot be turned into an endpoint.
      IPEndPoint endPoint = GetIPEndPoint(localSrvIP, int.Parse(txtTCP_Listening_Port.Text));
      if (endPoint != null) {
        tcpServer[0] = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        try {
          tcpServer[0].Bind(endPoint); 
          // The backlog equals the slot array length, 251.
          tcpServer[0].Listen(tcpServer.Length);
        }
        catch (SocketException e) {
          // After a bind or listen failure the server has no listener until the user binds again
          // with cmdBind.
          tcpServer[0] = null;
          ListenFailed(e.Message);
        }
        if (tcpServer[0] != null) {
          acceptEvent.Reset();
          // The form is passed as state so that the static AcctCallback can find it. When the
          // accept completes synchronously, AcctCallback returns early and AcceptCallback is
          // called directly on the next line instead.
          asyncAR = tcpServer[0].BeginAccept(AcctCallback, this);
          if (asyncAR.CompletedSynchronously)
            AcceptCallback(asyncAR);
          // Shows the address and port the socket actually bound to, read back from LocalEndPoint.
          UpdateLblLocalIP((IPEndPoint)tcpServer[0].LocalEndPoint);
        }
      }
      else {
        lblLocalIP.Text = "";
      }
      txtOutputData.Text = "Enter data to send...";
      txtOutputData2.Text = "Enter data to send...";
      // Matches the designer, which checks the ASCII radio buttons on both panels.
      outDF = outDF2 = DisplayFormat.Ascii;
      inDF = inDF2 = DisplayFormat.Ascii;
      stbDisplay.Items["tsslClock"].Text = DateTime.Now.ToString();
      UpdateStatusBar();
      ServerUpdateStatusBar();
      // The dialog receives the form as its SCTApp.
      aboutDlg = new SCT_Tools.About(this);
      // Shown modally, so the constructor returns only after the dialog is closed.
      aboutDlg.ShowDialog(this);
    }

    #region Private Methods

    // Report illegal port setting **********************************************
    protected void CheckPortAddress() {
      // Shown by cmdConnect_Click when the port text is not an integer, and by cmdBind_Click when
      // it is not an integer from 0 to 65535.
      MessageBox.Show(this, "Please enter a port number 1- 65,536", "Ilegal Port Setting", 
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    // Send data to remote device ***********************************************
    protected void SendDataToRemote(int index) {
      // Index 0 selects the client panel's controls and index 1 the server panel's, so this one
      // body serves both Send buttons and both auto-send timers.
      RadioButton optOutASCII = index == 0 ? this.optOutASCII : optOutASCII2;
      TextBox txtOutputData = index == 0 ? this.txtOutputData : this.txtOutputData2;
      CheckBox ckbCR = index == 0 ? this.ckbCR : this.ckbCR2;
      CheckBox ckbLF = index == 0 ? this.ckbLF : this.ckbLF2;
      CheckBox ckbTime = index == 0 ? this.ckbTime : this.ckbTime2;
      CheckBox ckbDate = index == 0 ? this.ckbDate : this.ckbDate2;
      ListBox lstDataLog = index == 0 ? this.lstDataLog : this.lstDataLog2;

      // buff stays empty when the hex check fails, and an empty buff skips both sending and
      // logging; an empty send box has the same effect.
      string buff = "";
      if (optOutASCII.Checked)  {             // output is ASCII
        buff = txtOutputData.Text;
      }
      else if (CheckHexOutput(index)) {                    // output is HEX
        buff = txtOutputData.Text;
        // The hex text is turned into characters by HexConversion, and the converted string is
        // what gets sent.
        HexConversion.HexToAscii(ref buff);
      }
      else 
        MessageBox.Show(this, "Please verify the data to send.", "Error in Hex data...", 
                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
      if (buff.Length > 0)  {
        // CR is appended before LF, so with both boxes checked the payload ends in "\r\n"; for
        // example, "AB" becomes four characters.
        if (ckbCR.Checked) 
          buff += '\r';
        if (ckbLF.Checked)
          buff += '\n';
        if (index == 0) {
          try {
            // A SocketException ends the client session through TcpTerminate, and the byte count
            // is then not increased.
            tcpClient.Send(HexConversion.GetBytesFromString(ref buff));// * send characters array 
            // The totals add buff.Length, which includes any CR or LF appended above, once the
            // send has succeeded.
            totalBytesSent += buff.Length;
          }
          catch (SocketException) {
            TcpTerminate();
          }
          UpdateStatusBar();
        }
        else { 
          // The selected line looks like "{12} address/port". IndexOf("}") is 3 and Substring(1,
          // 2) is "12", so the data goes to tcpServer[12]. A line without a leading "{n}", or a
          // slot that has already been freed, sends nothing.
          int idxEnd = lstCurrentConnections.Text.IndexOf("}");
          int tmp = 0;
          if (idxEnd > 1 && int.TryParse(lstCurrentConnections.Text.Substring(1, idxEnd - 1), out tmp)
              && tcpServer[tmp] != null) {
            try {
              tcpServer[tmp].Send(HexConversion.GetBytesFromString(ref buff));
              // Per-slot total, raised only when Send returns; a SocketException here is ignored,
              // and the log entry below is added either way.
              totalServerBytesSent[tmp] += buff.Length;
            }
            catch (SocketException) { }
            ServerUpdateStatusBar();
          }
        }
        // Time is formatted as "h:mm:ss tt" and date as "M-d-yy", each preceded by ", ", in that
        // order when both boxes are checked.
        outputSuffix[index] = ""; DateTime tm = DateTime.Now;
        if (ckbTime.Checked)
          outputSuffix[index] += string.Format(", {0}", tm.ToString("h:mm:ss tt"));
        if (ckbDate.Checked)
          outputSuffix[index] += string.Format(", {0}", tm.ToString("M-d-yy"));
        lstDataLog.BeginUpdate();            // output on HEX data log list box
        // Once the log holds more than 1000 entries it is emptied before the next entry is added,
        // so it grows to 1001 and then starts again at 1.
        if (lstDataLog.Items.Count > 1000)   // limit this log list box to 1000 items
          lstDataLog.Items.Clear();
        if (index == 0) {
          // The logged payload is buff, including any CR/LF, after HexConversion.DecimalToHex with
          // a space separator. lstDataLog_Click later cuts everything after "} " back out of this
          // line.
          HexConversion.DecimalToHex(' ', ref buff);
          // Client entries show the host as typed in txtIPAddress, as "-> {host, suffix} data".
          lstDataLog.Items.Add(string.Format("-> {{{0}{1}}} {2}", txtIPAddress.Text, outputSuffix[index], buff));
        } 
        else {
          HexConversion.DecimalToHex(' ', ref buff);
          string str = lstCurrentConnections.Text; int idx = str.IndexOf("}");
          // Skips the "{n} " prefix so the entry shows only "address/port", as received entries
          // do.
          if (idx >= 0) str = str.Substring(idx + 2);
          lstDataLog.Items.Add(string.Format("-> {{{0}{1}}} {2}", str, outputSuffix[index], buff));
        }
        // Selecting the new last entry raises SelectedIndexChanged, so lstDataLog_Click also shows
        // it in the receive box.
        lstDataLog.TopIndex = lstDataLog.SelectedIndex = lstDataLog.Items.Count - 1;
        lstDataLog.EndUpdate();
      }
    }

    // Display TCP connection status ********************************************
    protected void TcpStatus() {
      // Maps clientState onto lblStatus. tmrStatus calls it every 250 ms during a connection
      // attempt, and it is also called directly after state changes made on the UI thread.
      switch (clientState) {
        case SocketState.Idle:
          lblStatus.Text = "Idle";
          break;
        case SocketState.Open:
          lblStatus.Text = "Open";
          break;
        case SocketState.Listening:
          lblStatus.Text = "Listening";
          break;
        case SocketState.ConnectionPending:
          lblStatus.Text = "Connection Pending";
          break;
        case SocketState.ResolvingHost:
          lblStatus.Text = "Resolving Host";
          break;
        case SocketState.HostResolved:
          lblStatus.Text = "Host Resolved";
          break;
        case SocketState.Connecting:
          lblStatus.Text = "Connecting";
          break;
        case SocketState.Connected:
          lblStatus.Text = "Connected";
          break;
        case SocketState.PeerIsClosing:
          lblStatus.Text = "Peer is closing connection";
          break;
        case SocketState.ConnectionFailed:
          lblStatus.Text = "Connection Failed!";
          MessageBox.Show(this, "TCP connection failed\nverify remote address/port.", "Warning!", 
                          MessageBoxButtons.OK, MessageBoxIcon.Hand);
          // TcpTerminate sets Idle and calls TcpStatus again, so once the warning is dismissed the
          // label reads "Idle".
          TcpTerminate();
          break;
      }
    }

    // Terminate TCP connection *************************************************
    protected void TcpTerminate() {
      tmrStatus.Enabled = true;
      // Can run more than once for one session: with tcpClient already null, only the controls are
      // reset. This is why the Disconnect button and the connect and receive callbacks can all end
      // here.
      if (tcpClient != null) {
        try {
          // Shutdown throws on a socket that never connected or was reset, and that error is
          // ignored so that the socket is still closed.
          try { tcpClient.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
          tcpClient.Close(CloseTimeout);
        }
        catch (Exception) {};
        // With the field null, a pending ClientReceiveCallback does nothing, and a pending
        // ClientConnectCallback throws NullReferenceException, which it turns into another
        // OnCliDisconnect.
        tcpClient = null;
      }
      clientState = SocketState.Idle;
      tmrStatus.Enabled = false;
      tmrConnection.Enabled = false;
      cmdConnect.Text = "&Connect";
      cmdConnect.Tag = "0";
      txtIPAddress.Enabled = true;
      txtRemotePort.Enabled = true;
      cmdSend.Enabled = false;
      // Unchecking raises CheckedChanged, so ckbAutoSend_Click also stops tmrAutoSend.
      ckbAutoSend.Checked = false;
      ckbAutoSend.Enabled = false;
      TcpStatus();
    }

    // Update client status bar *************************************************
    protected void UpdateStatusBar() {
      // Covers only the client counters; the server labels are refreshed by ServerUpdateStatusBar.
      stbDisplay.Items["tsslTBS"].Text = string.Format("Bytes Sent: {0}  ", totalBytesSent);
      stbDisplay.Items["tsslTBR"].Text = string.Format("Bytes Received: {0}  ", totalBytesReceived);
    }

    // Update server status bar *************************************************
    protected void ServerUpdateStatusBar() {
      // Shows the counters of the slot named on the selected connections line, which is not
      // necessarily the connection that just sent or received. With nothing selected, or a line
      // that does not parse, the labels keep their old text.
      int idxEnd = lstCurrentConnections.Text.IndexOf("}");
      int tmp = 0;
      if (idxEnd > 1 && int.TryParse(lstCurrentConnections.Text.Substring(1, idxEnd - 1), out tmp) 
          && 0 <= tmp && tmp < totalServerBytesSent.Length) {
        stbDisplay.Items["tsslTSBS"].Text = string.Format("Bytes Sent: {0}  ", totalServerBytesSent[tmp]);
        stbDisplay.Items["tsslTSBR"].Text = string.Format("Bytes Received: {0}  ", totalServerBytesReceived[tmp]);
      }
    }

    // Check HEX data format ****************************************************
    protected bool CheckHexOutput(int index) {
      // Checks only the spacing: positions 2, 5, 8, ... must be spaces, so "41 42 43" passes. For
      // "414 2", position 2 is '4', so the first three characters are selected and false is
      // returned. Text shorter than two characters is rejected. The digits themselves are left to
      // the key filter in txtOutputData_KeyPress.
      TextBox txtOutputData = index == 0 ? this.txtOutputData : this.txtOutputData2;
      bool result = false;
      string buff = txtOutputData.Text;
      if (buff.Length >= 2) {
        result = true;
        // The loop stops at the first bad position, because result has become false.
        for (int i = 2, n = buff.Length; i < n && result == true; i += 3) { 
          if (buff[i] != ' ') {
            txtOutputData.Select(i - 2, 3);
            txtOutputData.Focus();
            result = false;
          }
        }
      }
      return result;
    }

    // Retrieve server IP endpoint **********************************************
    protected IPEndPoint GetIPEndPoint(string address, int port) {
      // Accepts a literal IP or a host name. It returns null, after showing a message, when
      // resolution fails with a SocketException or when IPEndPoint rejects the port with an
      // ArgumentOutOfRangeException, which is an ArgumentException; a port of 70000 takes that
      // second path.
      IPEndPoint endPoint = null;
      try {
        IPAddress ipAddress;
        if (!IPAddress.TryParse(address, out ipAddress)) {
          // Dns.GetHostEntry blocks the calling thread until resolution finishes; in this form
          // that is the UI thread.
          IPHostEntry hostEntry = Dns.GetHostEntry(address);
          int nAddr = 0;
          // Finds the first IPv4 address in the DNS answer.
          for (; nAddr < hostEntry.AddressList.Length && hostEntry.AddressList[nAddr].AddressFamily != AddressFamily.InterNetwork; nAddr++) ;
          // When no address is IPv4 the loop stops at Length, and index 0 is used instead,
          // whatever its family.
          nAddr = (nAddr < hostEntry.AddressList.Length) ? nAddr : 0;
          ipAddress = hostEntry.AddressList[nAddr];
        }
        endPoint = new IPEndPoint(ipAddress, port);
      }
      catch(SocketException e) { 
        MessageBox.Show(this, string.Format("Please enter a valid address ({0})", e.Message), 
                              "Ilegal Address Setting", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      catch(ArgumentException e) {
        MessageBox.Show(this, string.Format("Please enter a valid address ({0})", e.Message), 
                              "Ilegal Address Setting", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      return endPoint;
    }

    // TCP acception callbacks **************************************************
    public static void AcctCallback(IAsyncResult ar) {
      // The static callbacks get the form back from AsyncState, which is passed as this when the
      // operation is started. The framework also calls them for an operation that completed
      // synchronously; its starter handles that one itself.
      if (ar.CompletedSynchronously)
        return;
      // AsyncState is the form passed to BeginAccept.
      Main self = (Main)ar.AsyncState;
      self.AcceptCallback(ar);
    }

    /// <summary>
    /// Called by AcctCallback on a pool thread, or directly by whichever code started the accept if
    /// it completed synchronously. It completes one accept and starts the next unless stopListen is
    /// set. It then puts the new socket in the lowest free slot and starts receiving on it.
    /// </summary>
    protected void AcceptCallback(IAsyncResult ar) {
      // Set first, so that a UI thread waiting after closing the listener (cmdBind_Click,
      // cbLocalIP_Click, Main_FormClosing) is released even when EndAccept throws below.
      acceptEvent.Set();
      // tcpServer[0] is null once the listener has been closed and cleared; the callback for its
      // cancelled accept then does nothing beyond setting the event.
      if (tcpServer[0] != null && ar.IsCompleted) {
        try {
          // Throws ObjectDisposedException for an accept that closing the listener cancelled; that
          // exception is swallowed below.
          Socket sock = tcpServer[0].EndAccept(ar);
          if (!stopListen) {
            acceptEvent.Reset();
            // The next accept starts before the new socket is handled, so other clients are not
            // held up; a synchronous completion recurses into this method.
            asyncAR = tcpServer[0].BeginAccept(AcctCallback, this);
            if (asyncAR.CompletedSynchronously)
              AcceptCallback(asyncAR);
          }
          int index = 1;
          // Linear search for the lowest null slot from 1. With all 250 in use, index reaches 251
          // and the new socket is shut down and closed instead.
          for ( ; index < tcpServer.Length && tcpServer[index] != null; index++) ;
          if (index < tcpServer.Length) {
            tcpServer[index] = sock;
            // Each connection has its own ReceiveState, carrying the form, its slot and its
            // buffer, so receives on different slots do not share a buffer.
            ReceiveState rcvState = new ReceiveState(this, index);
            rcvState.AsyncRR = tcpServer[index].BeginReceive(rcvState.RecvBuff, 0, rcvState.RecvBuff.Length,
                                                      SocketFlags.None, RecvCallback, rcvState);
            // Synchronous completion is handled inline here, because RecvCallback skips it.
            if (rcvState.AsyncRR.CompletedSynchronously)
              ReceiveCallback(rcvState.AsyncRR);
            Object[] param = { index, false };
            // Invoke blocks this thread until the UI thread has rebuilt the connections list.
            this.Invoke(updateConnList, param);
          }
          else {
            sock.Shutdown(SocketShutdown.Both);
            sock.Close(CloseTimeout);
          }
        }
        catch (ObjectDisposedException) {
        }
        catch (ArgumentException) {
        }
        catch (NullReferenceException) {
        }
        catch (SocketException e) {
          // Shown on the UI thread by CallbackError.
          Object[] param = { "Server Accept Callback Error!", e.Message };
          this.Invoke(callbackError, param);
        } 
      }
    }

    // Update connection list ***************************************************
    protected void UpdateConnList(int index, bool stopSrvAutosend) {
      // Rebuilds the list from the slot array rather than editing it, so each line always carries
      // the current slot number.
      lstCurrentConnections.Items.Clear();
      for (int i = 1; i < tcpServer.Length; i++) {
        if (tcpServer[i] != null) {
          // A socket that its receive callback is closing, or that its peer has reset, may have no
          // remote endpoint left. It is left out; that callback updates the list again.
          try {
            // Line format is "{slot} address/port". The handlers for Send, status counters, the
            // Clear menu and double-click parse the number between the braces.
            lstCurrentConnections.Items.Add(string.Format("{{{0}}} {1}/{2}", i,
                                                          ((IPEndPoint)tcpServer[i].RemoteEndPoint).Address,
                                                          ((IPEndPoint)tcpServer[i].RemoteEndPoint).Port));
          }
          catch (Exception) { }
        }
      }
      // The count is the number of lines, so a socket whose RemoteEndPoint threw above is not
      // counted.
      fraCurrentConnections.Text = string.Format("Current connections {0}/250", lstCurrentConnections.Items.Count);
      // Selects the newest connection; a change of selection raises SelectedValueChanged and so
      // runs lstCurrentConnections_Click, which enables the server send controls.
      lstCurrentConnections.TopIndex = lstCurrentConnections.SelectedIndex = lstCurrentConnections.Items.Count - 1;
      if (stopSrvAutosend) {
        // With stopSrvAutosend true, which is passed after a connection is removed, server
        // auto-send is unchecked. If no line is left selected, auto-send and the two server Clear
        // menu items are also disabled.
        if (lstCurrentConnections.SelectedIndex < 0) {
          ckbAutoSend2.Enabled = false;
          serverBytesSentToolStripMenuItem.Enabled = false;
          serverBytesReceivedToolStripMenuItem.Enabled = false;
        }
        ckbAutoSend2.Checked = false;
      }
    }

    // TCP receive callbacks ****************************************************
    public static void RecvCallback(IAsyncResult ar) {
      if (ar.CompletedSynchronously)
        return;
      // ReceiveState carries the form, so this static method needs no other reference to it.
      ReceiveState state = (ReceiveState)ar.AsyncState;
      state.Main.ReceiveCallback(ar);
    }

    /// <summary>
    /// Handles one completed receive for the slot in state.Index. Data is logged and the next
    /// receive is started. A zero-byte read, a socket error or a disposed socket instead tears down
    /// that slot.
    /// </summary>
    protected void ReceiveCallback(IAsyncResult ar) {
      ReceiveState state = (ReceiveState)ar.AsyncState;
      // If lstCurrentConnections_DoubleClick or form closing has already cleared the slot, sock is
      // null and this callback leaves the teardown to that code.
      Socket sock = tcpServer[state.Index];
      if (sock != null && ar.IsCompleted) {
        bool terminate = true;
        try {
          // Zero bytes means the peer closed its side, so terminate stays true.
          int nBytes = sock.EndReceive(ar);
          if (nBytes > 0) {
            // The bytes are copied into a string before BeginReceive reuses the same buffer.
            string str = HexConversion.GetStringFromBytes(state.RecvBuff, 0, nBytes);
            totalServerBytesReceived[state.Index] += nBytes;
            string remoteIP = ((IPEndPoint)sock.RemoteEndPoint).Address.ToString();
            int remotePort = ((IPEndPoint)sock.RemoteEndPoint).Port;
            Object[] param = { remoteIP, remotePort, str };
            // Blocks until the UI thread has logged the block, so blocks from one slot are logged
            // in the order they arrive.
            this.Invoke(updateServerLog, param);
            state.AsyncRR = sock.BeginReceive(state.RecvBuff, 0, state.RecvBuff.Length, SocketFlags.None,
                                              RecvCallback, state);
            // Synchronous completion recurses here, since RecvCallback ignores it.
            if (state.AsyncRR.CompletedSynchronously)
              ReceiveCallback(state.AsyncRR);
            terminate = false;
          }
        }
        catch (ObjectDisposedException) {
        }
        catch (ArgumentException) {
        }
        catch (NullReferenceException) {
        }
        catch (SocketException e) {
          Object[] param = { "Server Receive Callback Error!", e.Message };
          this.Invoke(callbackError, param);
        }
        if (terminate) {
          try {
            // Shutdown throws on a connection the peer has reset; the socket is closed all the same.
            try { sock.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
            sock.Close(CloseTimeout);
            // Freeing the slot and zeroing its counters lets the next accepted socket reuse this
            // slot cleanly.
            tcpServer[state.Index] = null;
            totalServerBytesSent[state.Index] = 0;
            totalServerBytesReceived[state.Index] = 0;
            Object[] param = { state.Index, true };
            // true also unchecks server auto-send in UpdateConnList.
            this.Invoke(updateConnList, param);
          }
          catch (Exception) {
          }
        }
      }
    }

    // Update server log ********************************************************
    protected void UpdateServerLog(string ipAddress, int port, string data) {
      // Runs on the UI thread through Invoke. Each received block becomes one entry, "<-
      // {address/port, time, date} data", and the log uses the same 1000-entry cap as the send
      // path.
      dataPointer[1] = "<- ";
      inputSuffix[1] = "";
      DateTime tm = DateTime.Now;
      if (ckbTime2.Checked) 
        inputSuffix[1] = string.Format(", {0}", tm.ToString("h:mm:ss tt"));
      if(ckbDate2.Checked)
        inputSuffix[1] += string.Format(", {0}", tm.ToString("M-d-yy"));
      if (lstDataLog2.Items.Count > 1000) {
        lstDataLog2.Items.Clear();
      }
      HexConversion.DecimalToHex(' ', ref data);
      lstDataLog2.Items.Add(string.Format("{0}{{{1}/{2}{3}}} {4}", 
                                         dataPointer[1], ipAddress, port, inputSuffix[1], data));
      // Selecting the new entry raises SelectedIndexChanged, so lstDataLog_Click shows it in the
      // receive box.
      lstDataLog2.TopIndex = lstDataLog2.SelectedIndex = lstDataLog2.Items.Count - 1;
      if (ckbSound2.Checked)
        SystemSounds.Beep.Play();
      // Refreshes the counters of the selected connection, which may not be the one that sent this
      // block.
      ServerUpdateStatusBar();
    }

    // Client connection callback ***********************************************
    public static void CliConnectCallback(IAsyncResult ar) {
      // Unlike the other static callbacks, this one does not skip synchronous completions;
      // cmdConnect_Click does not inspect BeginConnect's result, so this path completes every
      // connect.
      Main self = (Main)ar.AsyncState;
      self.ClientConnectCallback(ar);
    }

    /// <summary>
    /// EndConnect throws a SocketException on a refused or timed-out connect; the error is shown
    /// and the client is reset through OnCliDisconnect. A NullReferenceException occurs when
    /// Disconnect was pressed first, because TcpTerminate has already set tcpClient to null.
    /// </summary>
    public void ClientConnectCallback(IAsyncResult ar) {
      try {
        tcpClient.EndConnect(ar);
        // Set before the receive starts, so a tmrStatus tick in between already shows Connected.
        clientState = SocketState.Connected;
        asyncRR = tcpClient.BeginReceive(recvBuff, 0, recvBuff.Length, SocketFlags.None,
                                         CliReceiveCallback, this);
        if (asyncRR.CompletedSynchronously)
          ClientReceiveCallback(asyncRR);
        // Runs after the receive has been started; OnCliConnect stops status polling and enables
        // sending.
        this.Invoke(onCliConnect);
      }
      catch(ObjectDisposedException) {
        this.Invoke(onCliDisconnect);
      }
      catch(ArgumentException) {
        this.Invoke(onCliDisconnect);
      }
      catch(NullReferenceException) {
        this.Invoke(onCliDisconnect);
      }
      catch (SocketException e) {
        Object[] param = { "Client Connect Callback Error!", e.Message };
        this.Invoke(callbackError, param);
        this.Invoke(onCliDisconnect);
      } 
    }

    // Client connect/disconnect actions ****************************************
    protected void OnCliConnect() {
      // Status polling stops here, while tmrConnection keeps showing the time elapsed since
      // startTime.
      tmrStatus.Enabled = false;
      TcpStatus();
      startTime = DateTime.Now;
      cmdSend.Enabled = true;
      ckbAutoSend.Enabled = true;
    }

    protected void OnCliDisconnect() {
      // Reached through Invoke from the callbacks, so TcpTerminate changes the controls on the UI
      // thread.
      TcpTerminate();
    }

    // Client receive callback **************************************************
    public static void CliReceiveCallback(IAsyncResult ar) {
      if (ar.CompletedSynchronously)
        return;
      Main self = (Main)ar.AsyncState;
      self.ClientReceiveCallback(ar);
    }

    /// <summary>
    /// Same loop as ReceiveCallback, but for the single client socket and the shared recvBuff. A
    /// null tcpClient means TcpTerminate has already run, and nothing more is done.
    /// </summary>
    protected void ClientReceiveCallback(IAsyncResult ar) {
      if (tcpClient != null && ar.IsCompleted) {
        bool terminate = true;
        try {
          // Zero bytes means the server closed the connection.
          int nBytes = tcpClient.EndReceive(ar);
          if (nBytes > 0) {
            string str = HexConversion.GetStringFromBytes(recvBuff, 0, nBytes);
            // Updated on this thread; UpdateStatusBar displays it when UpdateClientLog runs on the
            // UI thread.
            totalBytesReceived += nBytes;
            string remoteIP = ((IPEndPoint)tcpClient.RemoteEndPoint).Address.ToString();
            int remotePort = ((IPEndPoint)tcpClient.RemoteEndPoint).Port;
            Object[] param = { remoteIP, remotePort, str };
            this.Invoke(updateClientLog, param);
            asyncRR = tcpClient.BeginReceive(recvBuff, 0, recvBuff.Length, SocketFlags.None,
                                             CliReceiveCallback, this);
            if (asyncRR.CompletedSynchronously)
              ClientReceiveCallback(asyncRR);
            terminate = false;
          }
        }
        catch(ObjectDisposedException) {
        }
        catch(ArgumentException) {
        }
        catch(NullReferenceException) {
        }
        catch (SocketException e) {
          Object[] param = { "Client Receive Callback Error!", e.Message };
          this.Invoke(callbackError, param);
        } 
        if (terminate) {
          try {
            // Teardown is routed to the UI thread; an exception thrown by Invoke here is ignored.
            this.Invoke(onCliDisconnect);
          }
          catch(Exception) {
          }
        }
      }
    }

    // Update client log ********************************************************
    protected void UpdateClientLog(string ipAddress, int port, string data) {
      // Client counterpart of UpdateServerLog. It produces the same "<- {address/port, time, date}
      // data" entry and the same 1000-entry cap, and also refreshes the client byte counters.
      dataPointer[0] = "<- ";
      DateTime tm = DateTime.Now;
      inputSuffix[0] = "";
      if(ckbTime.Checked) 
        inputSuffix[0] = string.Format("{0}, {1}", inputSuffix[0], tm.ToString("h:mm:ss tt"));
      if(ckbDate.Checked)
        inputSuffix[0] = string.Format("{0}, {1}", inputSuffix[0], tm.ToString("M-d-yy"));
      UpdateStatusBar();
      if (lstDataLog.Items.Count > 1000) {
        lstDataLog.Items.Clear();
      }
      HexConversion.DecimalToHex(' ', ref data);
      lstDataLog.Items.Add(string.Format("{0}{{{1}/{2}{3}}} {4}",
                                         dataPointer[0], ipAddress, port, inputSuffix[0], data));
      lstDataLog.TopIndex = lstDataLog.SelectedIndex = lstDataLog.Items.Count - 1;
      if (ckbSound.Checked)
        SystemSounds.Beep.Play();
    }


    // Listening Bind failed ****************************************************
    protected void ListenFailed(string msg) {
      // Used when Bind or Listen throws, in the constructor or in cmdBind_Click.
      MessageBox.Show(this, string.Format("Please enter a valid address / port\n({0})", msg),
                      "Bind failed!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    // Display callback error ***************************************************
    protected void CallbackError(string caption, string text) {
      // Target of callbackError; the caption and text come from the callback that caught the
      // exception.
      MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    // Update local server IP label *********************************************
    protected void UpdateLblLocalIP(IPEndPoint endPoint) {
      string addr = endPoint.Address.ToString();
      if (addr == "0.0.0.0")
        addr = "localhost";
      lblLocalIP.Text = string.Format("{0}/{1}", addr, endPoint.Port);
    }

    // Disposing thread actions on form closing
    private void Main_FormClosing(object sender, FormClosingEventArgs ev) {
      ev.Cancel = false;
      // Set first, so the accept callback triggered by closing the listener does not start a new
      // accept.
      stopListen = true;
      // Slot 0 is the listener, which is only closed; slots 1 to 250 are shut down before being
      // closed.
      for (int i = 0; i <= 250; i++) {
        if (tcpServer[i] != null) {
          try {
            if (i > 0)
              tcpServer[i].Shutdown(SocketShutdown.Both);
            tcpServer[i].Close(CloseTimeout);
            // After closing the listener, the UI thread waits up to AcceptWaitTimeout for
            // AcceptCallback to set acceptEvent.
            if (i == 0)
              acceptEvent.WaitOne(AcceptWaitTimeout);
          }
          catch(Exception) {
          }
          tcpServer[i] = null;
        }
      }
    }


    #endregion

    #region Event Handlers
    #region Menu Events

    // File -> Exit -> Click
    private void exitToolStripMenuItem_Click(object sender, EventArgs ev) {
      // Close raises FormClosing, so Main_FormClosing still closes the server sockets.
      this.Close();
    }

    // Edit -> Cut -> Click *****************************************************
    private void cutToolStripMenuItem_Click(object sender, EventArgs ev) {
      // Copies first, then clears what was copied: the selected text, the combo text, the picture,
      // or the selected list entry. Types are compared exactly, so subclasses of these controls
      // are not handled.
      copyToolStripMenuItem_Click(sender, ev);
      Type t = ActiveControl.GetType();
      if (t == typeof(TextBox)) 
        ((TextBox)ActiveControl).SelectedText = "";
      else if (t == typeof(ComboBox))
        ((ComboBox)ActiveControl).Text = "";
      else if (t == typeof(PictureBox))
        ((PictureBox)ActiveControl).Image = new Bitmap(1, 1);
      else if (t == typeof(ListBox) && ((ListBox)ActiveControl).SelectedIndex >= 0)
        ((ListBox)ActiveControl).Items.RemoveAt(((ListBox)ActiveControl).SelectedIndex);
    }

    // Edit -> Copy -> Click ****************************************************
    private void copyToolStripMenuItem_Click(object sender, EventArgs ev) {
      // The clipboard is emptied even when nothing gets copied, and Paste is enabled after any
      // copy.
      Clipboard.Clear();
      Type t = ActiveControl.GetType();
      string str = "";
      if (t == typeof(TextBox))
        str = ((TextBox)ActiveControl).SelectedText;
      else if (t == typeof(ComboBox))
        str = ((ComboBox)ActiveControl).Text;
      else if (t == typeof(PictureBox))
        Clipboard.SetImage(((PictureBox)ActiveControl).Image);
      else if (t == typeof(ListBox))
        str = ((ListBox)ActiveControl).Text;
      // Only non-empty text is placed on the clipboard.
      if (str.Length > 0)
        Clipboard.SetText(str);
      pasteToolStripMenuItem.Enabled = true;
    }

    // Edit -> Paste -> Click ***************************************************
    private void pasteToolStripMenuItem_Click(object sender, EventArgs ev) {
      // Pasting into a ListBox appends the clipboard text as a new entry.
      Type t = ActiveControl.GetType();
      if (t == typeof(TextBox))
        ((TextBox)ActiveControl).SelectedText = Clipboard.GetText();
      else if (t == typeof(ComboBox))
        ((ComboBox)ActiveControl).Text = Clipboard.GetText();
      else if (t == typeof(PictureBox))
        ((PictureBox)ActiveControl).Image = Clipboard.GetImage();
      else if (t == typeof(ListBox))
        ((ListBox)ActiveControl).Items.Add(Clipboard.GetText());
      // Paste is disabled after one use until the next Copy or Cut.
      pasteToolStripMenuItem.Enabled = false;
    }

    // Clear -> Client bytes sent -> Click **************************************
    private void clientBytesSentToolStripMenuItem_Click(object sender, EventArgs ev) {
      totalBytesSent = 0;
      UpdateStatusBar();
    }

    // Clear -> Client bytes received -> Click **********************************
    private void clientBytesReceivedToolStripMenuItem_Click(object sender, EventArgs ev) {
      totalBytesReceived = 0;
      UpdateStatusBar();
    }

    // Clear -> Server bytes sent -> Click **************************************
    private void serverBytesSentToolStripMenuItem_Click(object sender, EventArgs ev) {
      // Parses the slot from the selected line in the same way as SendDataToRemote.
      int idxEnd = lstCurrentConnections.Text.IndexOf("}");
      int idx = 0;
      if (idxEnd > 1 && int.TryParse(lstCurrentConnections.Text.Substring(1, idxEnd - 1), out idx)) {
        // Both counter arrays have 251 entries, so this bound fits the sent array as well.
        if (0 <= idx && idx < totalServerBytesReceived.Length) {
          totalServerBytesSent[idx] = 0;
        }
        ServerUpdateStatusBar();
      }
    }

    // Clear -> Server bytes received -> Click ***********************************
    private void serverBytesReceivedToolStripMenuItem_Click(object sender, EventArgs ev) {
      int idxEnd = lstCurrentConnections.Text.IndexOf("}");
      int idx = 0;
      if (idxEnd > 1 && int.TryParse(lstCurrentConnections.Text.Substring(1, idxEnd - 1), out idx)) {
        if (0 <= idx && idx < totalServerBytesReceived.Length) {
          totalServerBytesReceived[idx] = 0;
        }
        ServerUpdateStatusBar();
      }
    }

    // Help -> About -> Click ***************************************************
    private void aboutToolStripMenuItem_Click(object sender, EventArgs ev) {
      aboutDlg.ShowDialog(this);
    }

    // Help -> User guide ********************************************************
    private void userGuideToolStripMenuItem_Click(object sender, EventArgs ev) {
      try {
        // Opens the PDF from the application folder through Process.Start; any failure, including
        // a missing file, shows the message.
        System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "TCP Test Tool.pdf"));
      }
      catch(Exception e) {
        MessageBox.Show(this, string.Format("Please verify \"TCP Test Tool.pdf\"\nis present in the application folder.\n({0})",
                                            e.Message), "File not found!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }
    #endregion
    #region Control Events

    // Connect command **********************************************************
    private void cmdConnect_Click(object sender, EventArgs ev) {
      // Tag "0" means idle, and "1" means a connection exists or is in progress; TcpTerminate
      // writes "0" back.
      if (cmdConnect.Tag.ToString() == "0") {      // connect requested
        int port;
        // Only checks that the text is an integer; GetIPEndPoint rejects ports out of range.
        if (!int.TryParse(txtRemotePort.Text, out port)) {
          CheckPortAddress();
          return;
        }
        clientState = SocketState.ResolvingHost;
        // tmrStatus is not running yet, so the label is not refreshed while resolution blocks
        // here.
        IPEndPoint endPoint = GetIPEndPoint(txtIPAddress.Text, port);
        if (endPoint != null) {
          clientState = SocketState.HostResolved;
          tcpClient = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
          try {
            clientState = SocketState.Connecting;
            // Completes in CliConnectCallback; the returned IAsyncResult is not kept.
            tcpClient.BeginConnect(endPoint, CliConnectCallback, this);
          }
          catch (SocketException) {
            tcpClient = null;
            clientState = SocketState.ConnectionFailed;
          }
        }
        else {
          clientState = SocketState.ConnectionFailed;
        }
        // On ConnectionFailed, TcpStatus shows the warning and calls TcpTerminate, which sets
        // Idle, so the test below leaves the button as Connect. In the Connecting case the button
        // becomes Disconnect, and tmrStatus polls the state every 250 ms.
        TcpStatus();
        if (clientState != SocketState.Idle) {
          cmdConnect.Text = "&Disconnect";
          cmdConnect.Tag = "1";
          tmrStatus.Enabled = true;
          tmrConnection.Enabled = true;
          txtIPAddress.Enabled = false;
          txtRemotePort.Enabled = false;
        }
      }
      else {                                       // disconnect requested
        TcpTerminate();
      }
    }

    // Client IP *****************************************************************
    private void txtIPAddress_TextChanged(object sender, EventArgs ev) {
      // Send and auto-send are enabled only while connected and while an address is present.
      if (txtIPAddress.Text.Length > 0 && clientState == SocketState.Connected) {
        cmdSend.Enabled = true;
        ckbAutoSend.Enabled = true;
      }
      else {
        cmdSend.Enabled = false;
        ckbAutoSend.Enabled = false;
      }
    }

    // Output data key press *****************************************************
    private void txtOutputData_KeyPress(object sender, KeyPressEventArgs ev) {
      // In hex mode the handler formats input itself: each accepted digit is appended at the end,
      // with a space inserted before every third character. Lengths 0 and 1 just append the digit.
      // At length 2, (2+1)%3 is 0, so " 4" is appended, giving "41 4". A comma is appended without
      // spacing, and other keys beep. Handled blocks default insertion for every key except
      // backspace (8), which still deletes. ASCII mode leaves all keys to the text box.
      RadioButton optOutHex = sender == this.txtOutputData ? this.optOutHex : this.optOutHex2;
      TextBox txtOutputData = (TextBox)sender;
      if (optOutHex.Checked == true) {           // HEX format
        if ('0' <= ev.KeyChar && ev.KeyChar <= '9' ||
            'A' <= ev.KeyChar && ev.KeyChar <= 'F' ||
            'a' <= ev.KeyChar && ev.KeyChar <= 'f') { 
          if ((txtOutputData.TextLength + 1) % 3 != 0) 
            txtOutputData.AppendText("" + ev.KeyChar);
          else
            txtOutputData.AppendText(" " + ev.KeyChar);
          txtOutputData.Select(txtOutputData.TextLength, 0);
        }
        else if (ev.KeyChar == ',') {
          txtOutputData.AppendText("" + ev.KeyChar);
        }
        else {
          SystemSounds.Beep.Play();
        }
        if (ev.KeyChar != 8)
          ev.Handled = true;
      }
    }

    // ResetElapsTime Click event ***********************************************
    private void cmdResetElapsTime_Click(object sender, EventArgs ev) {
      // While tmrConnection runs, its next tick overwrites the label with time since this new
      // start.
      startTime = DateTime.Now;
      lblElapsTime.Text = "00:00:00";
    }

    /// <summary>
    /// Converts the send box only when its format really changes. Switching to ASCII runs
    /// HexToAscii on the text, and switching to Hex runs DecimalToHex with space separators. A
    /// repeat click on the selected format does nothing, because outDF/outDF2 already match it.
    /// </summary>
    private void optOutASCII_Click(object sender, EventArgs ev) {
      int index = sender == optOutASCII || sender == optOutHex ? 0 : 1;
      TextBox txtOutputData = index == 0 ? this.txtOutputData : this.txtOutputData2;
      if (sender == optOutASCII && outDF != DisplayFormat.Ascii || 
          sender == optOutASCII2 && outDF2 != DisplayFormat.Ascii || 
          sender == optOutHex && outDF != DisplayFormat.Hex || 
          sender == optOutHex2 && outDF2 != DisplayFormat.Hex) {
        if (sender == optOutASCII) 
          outDF = DisplayFormat.Ascii;
        else if (sender == optOutHex) 
          outDF = DisplayFormat.Hex;
        else if (sender == optOutASCII2) 
          outDF2 = DisplayFormat.Ascii;
        else if (sender == optOutHex2) 
          outDF2 = DisplayFormat.Hex;
        // An empty box has nothing to convert, but the new format is still recorded above.
        if (txtOutputData.TextLength > 0) {
          tempData[index] = txtOutputData.Text;
          if (sender == optOutASCII || sender == optOutASCII2)
            HexConversion.HexToAscii(ref tempData[index]);
          if (sender == optOutHex || sender == optOutHex2)
            HexConversion.DecimalToHex(' ', ref tempData[index]);
          txtOutputData.Text = tempData[index];
          txtOutputData.Select(txtOutputData.TextLength, 0);
          txtOutputData.Focus();
        }
      }
    }

    // AutoSend CheckBox Click event ********************************************
    private void ckbAutoSend_Click(object sender, EventArgs ev) {
      // Mirrors the check box onto its timer. The client box is wired to both Click and
      // CheckedChanged; since the handler only copies Checked, the repeat call changes nothing.
      // Unchecking from TcpTerminate or UpdateConnList also reaches here and stops the timer.
      if (sender == ckbAutoSend) {                                      // client auto-send
        tmrAutoSend.Enabled = ckbAutoSend.Checked;
      }
      else if (sender == ckbAutoSend2) {                                // server auto-send
        tmrAutoSend2.Enabled = ckbAutoSend2.Checked;
      }
    }

    // ClearOut CommandButton Click event ***************************************
    private void cmdClear_Click(object sender, EventArgs ev) {
      if (sender == cmdClear)                                  // client output box clear
        txtOutputData.Text = "";
      else if (sender == cmdClear2)                            // server output box clear
        txtOutputData2.Text = "";
    }

    // Input data display format *************************************************
    private void optASCII_Click(object sender, EventArgs ev) {
      // Records the receive display format for the panel that was clicked. If that panel's receive
      // box has text, it re-renders through lstDataLog_Click, which uses the current selection or
      // the payload kept in tempData.
      if (sender == optASCII || sender == optBinary || sender == optDecimal || sender == optHex) {
        if (sender == optASCII && inDF != DisplayFormat.Ascii || 
            sender == optBinary && inDF != DisplayFormat.Binary || 
            sender == optDecimal && inDF != DisplayFormat.Decimal || 
            sender == optHex && inDF != DisplayFormat.Hex) {
          if (sender == optASCII)
            inDF = DisplayFormat.Ascii;
          else if (sender == optBinary)
            inDF = DisplayFormat.Binary;
          else if (sender == optDecimal)
            inDF = DisplayFormat.Decimal;
          else if (sender == optHex)
            inDF = DisplayFormat.Hex;
          if (txtInputData.Text.Length > 0) 
            lstDataLog_Click(lstDataLog, ev);
        }
      }
      else if (sender == optASCII2 || sender == optBinary2 || sender == optDecimal2 || sender == optHex2) {
        if (sender == optASCII2 && inDF2 != DisplayFormat.Ascii || 
            sender == optBinary2 && inDF2 != DisplayFormat.Binary || 
            sender == optDecimal2 && inDF2 != DisplayFormat.Decimal || 
            sender == optHex2 && inDF2 != DisplayFormat.Hex) {
          if (sender == optASCII2)
            inDF2 = DisplayFormat.Ascii;
          else if (sender == optBinary2)
            inDF2 = DisplayFormat.Binary;
          else if (sender == optDecimal2)
            inDF2 = DisplayFormat.Decimal;
          else if (sender == optHex2)
            inDF2 = DisplayFormat.Hex;
          if (txtInputData2.Text.Length > 0) 
            lstDataLog_Click(lstDataLog2, ev);
        }
      }
    }

    // AutoSendTime Change event ************************************************
    private void txtAutoSendTime_TextChanged(object sender, EventArgs ev) {
      // Converts seconds to timer milliseconds, so "5" gives 5000. Text that is empty, not an
      // integer, or below 1 shows the warning and clears the box. Clearing raises this handler
      // again with empty text, which takes the same branch, and the timer keeps its previous
      // interval.
      int index = sender == this.txtAutoSendTime ? 0 : 1;
      System.Windows.Forms.Timer tmrAutoSend = index == 0 ? this.tmrAutoSend : this.tmrAutoSend2;
      TextBox txtAutoSendTime = (TextBox)sender;
      int sec = 1;
      if (txtAutoSendTime.Text.Length > 0 && int.TryParse(txtAutoSendTime.Text, out sec) && sec >= 1)
        tmrAutoSend.Interval = sec * 1000;
      else {
        MessageBox.Show(this, "Please enter a number >= 1", "Ilegal Time Setting",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
        txtAutoSendTime.Text = "";
      }
    }

    // Send CommandButton Click event ********************************************
    private void cmdSend_Click(object sender, EventArgs ev) {
      // A server send needs a selected connection. Without one, the warning is shown and
      // txtAutoSendTime2 is cleared, which raises txtAutoSendTime_TextChanged and its own warning.
      // tmrAutoSend_Tick calls SendDataToRemote directly and skips this check.
      int index = sender == cmdSend ? 0 : 1;
      if (index == 1) {
        if (lstCurrentConnections.SelectedIndex >= 0)  
          SendDataToRemote(index);
        else {
          MessageBox.Show(this, "Please select socket\nfrom current connections.",
                             "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          txtAutoSendTime2.Text = "";
          return;
        }
      }
      else
        SendDataToRemote(index);
    }

    // Data receive/send log list ************************
    private void lstDataLog_Click(object sender, EventArgs ev) {
      // Shows a log entry's payload in the receive box in the chosen format. The payload is
      // everything after the first "} " of the selected line, stored in tempData[index]; with no
      // selection, the previously stored payload is rendered again.
      ListBox lstDataLog = (ListBox)sender;
      int index = sender == this.lstDataLog ? 0 : 1;
      TextBox txtInputData = index == 0 ? this.txtInputData : this.txtInputData2;
      RadioButton optASCII = index == 0 ? this.optASCII : this.optASCII2;
      RadioButton optDecimal = index == 0 ? this.optDecimal : this.optDecimal2;
      RadioButton optHex = index == 0 ? this.optHex : this.optHex2;
      RadioButton optBinary = index == 0 ? this.optBinary : this.optBinary2;

      // The first three characters of an entry are its direction marker, "-> " for sent data and
      // "<- " for received data.
      if (lstDataLog.SelectedIndex >= 0 && lstDataLog.Text.Length >= 3)
        tempData[index] = lstDataLog.Text.Substring(0, 3);
      if (tempData[index] == "<- " || tempData[index] == "=> ")
        txtInputData.Text = "";
      if (lstDataLog.SelectedIndex >= 0 && lstDataLog.Text.Length >= 3) 
        tempData[index] = lstDataLog.Text.Substring(lstDataLog.Text.IndexOf("} ") + 2);
      string tmp = tempData[index];
      if (optASCII.Checked) {                                      // ASCII selected
        HexConversion.HexToAscii(ref tmp);
        txtInputData.Text = tmp;
      }
      if (optDecimal.Checked) {                                    // Decimal selected
        HexConversion.HexToAscii(ref tmp);
        var buff = new System.Text.StringBuilder(4 * tmp.Length);
        // After HexToAscii, the code of each character is joined with commas: "AB" gives ",65,66",
        // and the leading comma is then dropped to give "65,66".
        for (int nCount = 0, n = tmp.Length; nCount < n; nCount++) {
          buff.AppendFormat(",{0}", (int)tmp[nCount]);
        }
        txtInputData.Text = buff.Length > 0 ? buff.ToString(1, buff.Length - 1) : "";
      }
      // Hex shows the logged text unchanged.
      if (optHex.Checked) {                                        // Hex selected
        txtInputData.Text = tmp;
      }
      if (optBinary.Checked) {                                     // Binary selected
        HexConversion.HexToAscii(ref tmp);
        // Binary applies BinaryConversion to the characters recovered by HexToAscii.
        BinaryConversion.DecimalToBinary(ref tmp);
        txtInputData.Text = tmp;
      }
    }

    // ClearData CommandButton Click event **************************************
    private void cmdClearLog_Click(object sender, EventArgs ev) {
      // The receive box is cleared too, but tempData keeps the last payload.
      if (sender == cmdClearLog) {
        lstDataLog.Items.Clear();
        txtInputData.Text = "";
      }
      else if (sender == cmdClearLog2) {
        lstDataLog2.Items.Clear();
        txtInputData2.Text = "";
      }
    }

    // Server current connections ************************************************
    private void lstCurrentConnections_Click(object sender, EventArgs ev) {
      // Wired to SelectedValueChanged. While at least one connection is listed, it enables the
      // server send controls and shows the selected slot's counters. With an empty list, it stops
      // server auto-send.
      if (lstCurrentConnections.Items.Count < 1) {
        ckbAutoSend2.Checked = false;
        ckbAutoSend2.Enabled = false;
        tmrAutoSend2.Enabled = false;
        serverBytesSentToolStripMenuItem.Enabled = false;
        serverBytesReceivedToolStripMenuItem.Enabled = false;
      }
      else {
        cmdSend2.Enabled = true;
        ckbAutoSend2.Enabled = true;
        serverBytesSentToolStripMenuItem.Enabled = true;
        serverBytesReceivedToolStripMenuItem.Enabled = true;
        ServerUpdateStatusBar();
      }
    }

    /// <summary>
    /// Asks for confirmation before closing the selected connection.
    /// </summary>
    private void lstCurrentConnections_DoubleClick(object sender, EventArgs ev) {
      if (lstCurrentConnections.SelectedIndex >= 0) {
        DialogResult res = MessageBox.Show(this, "Terminate this connection?", "Warning!", 
                   MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2);
        if (res == System.Windows.Forms.DialogResult.Yes) {
          string str = lstCurrentConnections.Items[lstCurrentConnections.SelectedIndex].ToString();
          int idxEnd = str.IndexOf("}");
          int idx = 0;
          if (idxEnd > 1 && int.TryParse(str.Substring(1, idxEnd - 1), out idx) && tcpServer[idx] != null) {
            try {
              Socket sock = tcpServer[idx];
              // The slot is cleared before the socket is closed, so the ReceiveCallback fired by
              // the close finds null and skips its own teardown and list update.
              tcpServer[idx] = null;
              if (idx > 0)
                sock.Shutdown(SocketShutdown.Both);
              sock.Close(CloseTimeout);
              totalServerBytesSent[idx] = 0;
              totalServerBytesReceived[idx] = 0;
              // The list is rebuilt here instead, with false, so server auto-send is left as it
              // is.
              UpdateConnList(idx, false);
            }
            catch (Exception) { }
          }
        }
      }
    }

    // Binds to the TCP listening port
    private void cmdBind_Click(object sender, EventArgs ev) {
      // Rebinds the listener. Ports 0 to 65535 are accepted; with 0 the system picks a port, which
      // UpdateLblLocalIP then shows.
      int tmp = 0;
      if (int.TryParse(txtTCP_Listening_Port.Text, out tmp) && 0 <= tmp && tmp <= 65535) {
        if (tcpServer[0] != null) {
          // stopListen is set before Close, so the accept callback fired by the close does not
          // start another accept; the UI thread then waits up to 5 s for acceptEvent.
          stopListen = true;
          tcpServer[0].Close(CloseTimeout);
          tcpServer[0] = null;
          acceptEvent.WaitOne(AcceptWaitTimeout);
        }
        // int.Parse cannot fail here, because TryParse succeeded above.
        IPEndPoint endPoint = GetIPEndPoint(localSrvIP, int.Parse(txtTCP_Listening_Port.Text));
        if (endPoint != null) {
          tcpServer[0] = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
          try {
            tcpServer[0].Bind(endPoint); 
            tcpServer[0].Listen(tcpServer.Length);
            // Cleared only after bind and listen have succeeded, so the new listener keeps
            // accepting.
            stopListen = false;
          }
          catch (SocketException e) {
            tcpServer[0] = null;
            ListenFailed(e.Message);
          }
          if (tcpServer[0] != null) {
            acceptEvent.Reset();
            asyncAR = tcpServer[0].BeginAccept(AcctCallback, this);
            if (asyncAR.CompletedSynchronously)
              AcceptCallback(asyncAR);
            UpdateLblLocalIP((IPEndPoint)tcpServer[0].LocalEndPoint);
          }
        }
        else {
          lblLocalIP.Text = "";
        }
      }
      else {
        CheckPortAddress();
      }
    }

    // Resets byte counters on status bar double click *********
    private void stbDisplay_DoubleClick(object sender, EventArgs ev) {
      // Each label resets its own counter. The status strip itself is wired to this handler too,
      // and as sender it matches none of the labels.
      if (sender == tsslTBS) {
        totalBytesSent = 0;
        UpdateStatusBar();
      }
      if (sender == tsslTBR) {
        totalBytesReceived = 0;
        UpdateStatusBar();
      }
      if (lstCurrentConnections.Items.Count > 0) {
        if (sender == tsslTSBS) {
          int idxEnd = lstCurrentConnections.Text.IndexOf("}");
          int idx = 0;
          if (idxEnd > 1 && int.TryParse(lstCurrentConnections.Text.Substring(1, idxEnd - 1), out idx)) {
            // Resets the server counter for the slot named on the selected line.
            totalServerBytesSent[idx] = 0;
            ServerUpdateStatusBar();
          }
        }
        if (sender == tsslTSBR) {
          int idxEnd = lstCurrentConnections.Text.IndexOf("}");
          int idx = 0;
          if (idxEnd > 1 && int.TryParse(lstCurrentConnections.Text.Substring(1, idxEnd - 1), out idx)) {
            totalServerBytesReceived[idx] = 0;
            ServerUpdateStatusBar();
          }
        }
      }
    }
    #endregion

    #region Timer Events

    // Status Timer Event ********************************************************
    private void tmrStatus_Tick(object sender, EventArgs ev) {
      // Polls every 250 ms while a connection attempt is in progress.
      TcpStatus();
    }

    // Autosend Timer Event ******************************************************
    private void tmrAutoSend_Tick(object sender, EventArgs ev) {
      // Both auto-send timers share this handler, and sender selects the panel. Each tick sends
      // the current send box text, as a click on Send would.
      int index = sender == tmrAutoSend ? 0 : 1;
      SendDataToRemote(index);
    }

    // Clock Timer ***************************************************************
    private void tmrClock_Tick(object sender, EventArgs ev) {
      // Enabled in the designer, and runs once a second for the life of the form.
      stbDisplay.Items["tsslClock"].Text = DateTime.Now.ToString();
    }

    // Connection Timer **********************************************************
    private void tmrConnection_Tick(object sender, EventArgs ev) {
      TimeSpan tmDiff = DateTime.Now - startTime;
      // Only the hours, minutes and seconds of the span are used and Days is dropped, so 25 h 3
      // min shows "01:03:00".
      lblElapsTime.Text = new DateTime(1, 1, 1, tmDiff.Hours, tmDiff.Minutes, tmDiff.Seconds).ToString("HH:mm:ss");
    }

    // Local IP Selected event
    private void cbLocalIP_Click(object sender, EventArgs ev) {
      // Wired to SelectedIndexChanged. A different address closes the current listener in the same
      // way as cmdBind_Click; the new address takes effect only when Bind is pressed.
      if (cbLocalIP.SelectedIndex >= 0 && cbLocalIP.SelectedIndex != localIPidx) {          // mark new selected IP address index
        localIPidx = cbLocalIP.SelectedIndex;
        if (tcpServer[0] != null) {
          stopListen = true;
          tcpServer[0].Close(CloseTimeout);
          tcpServer[0] = null;
          acceptEvent.WaitOne(AcceptWaitTimeout);
        }
        // stopListen stays true until the next successful bind.
        localSrvIP = localIPs[cbLocalIP.SelectedIndex];
      }
    }
    #endregion
    #endregion

    #region Interface Implementation

    /// <summary>
    /// SCTApp member; returns the current window caption.
    /// </summary>
    public string AppCaption {
      get {
        return Text;
      }
    }

    /// <summary>
    /// SCTApp member; returns the MainIcon image from the project resources.
    /// </summary>
    public System.Drawing.Image AppPicture {
      get {
        return global::TCP_TestTool.Properties.Resources.MainIcon;
      }
    }

    /// <summary>
    /// SCTApp member; returns the form's icon.
    /// </summary>
    public Icon AppIcon {
      get {
        return Icon;
      }
    }

    #endregion
  }
}
