using System.Drawing;

namespace SCT_Tools {
  /// <summary>
  /// The menu strip's background. A blank placeholder picture.
  /// </summary>
  public static class CustMenu {
    public static readonly Image MenuBackground = new Bitmap(1, 1);
  }
}
