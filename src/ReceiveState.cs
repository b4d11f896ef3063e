using System;

namespace TCP_TestTool {
  /// <summary>
  /// The receive state of one accepted server connection: the form, the connection's slot in
  /// tcpServer, its own receive buffer and its pending receive.
  /// </summary>
  public class ReceiveState {
    public ReceiveState(Main main, int index) {
      Main = main;
      Index = index;
    }

    public Main Main { get; private set; }
    public int Index { get; private set; }
    public byte[] RecvBuff { get; } = new byte[1024];
    public IAsyncResult AsyncRR { get; set; }
  }
}
