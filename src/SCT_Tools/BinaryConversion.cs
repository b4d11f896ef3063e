using System;

namespace SCT_Tools {
  public static class BinaryConversion {
    // Each character becomes its code as eight binary digits, separated by spaces
    public static void DecimalToBinary(ref string s) {
      string[] bits = new string[s.Length];
      for (int i = 0; i < s.Length; i++)
        bits[i] = Convert.ToString(s[i], 2).PadLeft(8, '0');
      s = string.Join(" ", bits);
    }
  }
}
