using System.Globalization;
using System.Text;

namespace SCT_Tools {
  /// <summary>
  /// Conversions of data held as a string with one character per byte.
  /// </summary>
  public static class HexConversion {
    // One byte per character, in order
    public static byte[] GetBytesFromString(ref string s) {
      byte[] bytes = new byte[s.Length];
      for (int i = 0; i < s.Length; i++)
        bytes[i] = (byte)s[i];
      return bytes;
    }

    // One character per byte of buffer[offset .. offset + count - 1]
    public static string GetStringFromBytes(byte[] buffer, int offset, int count) {
      StringBuilder s = new StringBuilder(count);
      for (int i = offset; i < offset + count; i++)
        s.Append((char)buffer[i]);
      return s.ToString();
    }

    // Each character becomes its code as two upper-case hex digits, joined by the separator
    public static void DecimalToHex(char separator, ref string s) {
      StringBuilder hex = new StringBuilder(3 * s.Length);
      foreach (char c in s) {
        if (hex.Length > 0)
          hex.Append(separator);
        hex.AppendFormat("{0:X2}", (int)c);
      }
      s = hex.ToString();
    }

    // Hex numbers separated by spaces become characters; what is not a hex number is skipped
    public static void HexToAscii(ref string s) {
      StringBuilder ascii = new StringBuilder(s.Length / 3 + 1);
      int code;
      foreach (string hex in s.Split(' ')) {
        if (int.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
          ascii.Append((char)code);
      }
      s = ascii.ToString();
    }
  }
}
