using System.Drawing;

namespace SCT_Tools {
  /// <summary>
  /// What an application hands to the About dialog.
  /// </summary>
  public interface SCTApp {
    string AppCaption { get; }
    Image AppPicture { get; }
    Icon AppIcon { get; }
  }
}
