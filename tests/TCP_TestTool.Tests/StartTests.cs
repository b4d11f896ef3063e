/*
 * Runs the program's real entry point under a timer that closes the main form once it is visible
 * and the About box has been recorded. It then checks that the About box came first and that the
 * server was listening on 12345. The conversion tests check the hex, byte and binary string
 * conversions on sample characters.
 */
using System.Linq;
using System.Windows.Forms;
using SCT_Tools;
using Xunit;

namespace TCP_TestTool.Tests {
  public class StartTests {
    [Fact]
    public void ProgramShowsAboutThenListens() {
      using (App app = new App(false)) {
        string listening = null;
        Timer watch = new Timer { Interval = 100 };
        watch.Tick += (s, e) => {
          Main main = Application.OpenForms.OfType<Main>().FirstOrDefault();
          if (main != null && main.Visible && app.Dialogs.Count > 0) {
            app.Form = main;
            listening = app.Text("lblLocalIP");
            watch.Stop();
            main.Close();
          }
        };
        watch.Start();
        // Invoking the entry point runs the program's own message loop, which returns only after
        // watch closes the main form.
        typeof(Main).Assembly.EntryPoint.Invoke(null, null);
        Assert.Equal("About TCP Test Tool: ", app.Dialogs.First());
        Assert.Equal("localhost/12345", listening);
      }
    }
  }

  public class ConversionTests {
    [Fact]
    public void HexBothWays() {
      string s = "AB\r\u00FF";
      HexConversion.DecimalToHex(' ', ref s);
      Assert.Equal("41 42 0D FF", s);
      HexConversion.HexToAscii(ref s);
      Assert.Equal("AB\r\u00FF", s);
      s = "41 4";
      // HexToAscii reads a lone 4 as hex 4, which gives the character U+0004.
      HexConversion.HexToAscii(ref s);
      Assert.Equal("A\u0004", s);
    }

    [Fact]
    public void BytesBothWays() {
      string s = "\0A\u00FF";
      Assert.Equal(new byte[] { 0, 65, 255 }, HexConversion.GetBytesFromString(ref s));
      // Offset 1 and count 2 take only the bytes 66 and 128.
      Assert.Equal("B\u0080", HexConversion.GetStringFromBytes(new byte[] { 65, 66, 128, 67 }, 1, 2));
    }

    [Fact]
    public void Binary() {
      string s = "AB\u0001";
      BinaryConversion.DecimalToBinary(ref s);
      Assert.Equal("01000001 01000010 00000001", s);
    }
  }
}
