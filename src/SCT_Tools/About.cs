/*
 * Builds a fixed-size, centred About dialog from whatever SCTApp it is given: the title and label
 * show its caption, the picture box its picture and the window its icon.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SCT_Tools {
  /// <summary>
  /// The About dialog: shows the application's caption, picture and icon, and closes on OK.
  /// </summary>
  public class About : Form {
    public About(SCTApp app) {
      Text = "About " + app.AppCaption;
      Icon = app.AppIcon;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = MinimizeBox = ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new Size(300, 100);
      PictureBox picture = new PictureBox { Image = app.AppPicture, Location = new Point(12, 12), 
                                            Size = new Size(64, 64), SizeMode = PictureBoxSizeMode.Zoom };
      Label caption = new Label { Text = app.AppCaption, Location = new Point(88, 12), AutoSize = true };
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(213, 65) };
      Controls.AddRange(new Control[] { picture, caption, ok });
      // With OK as both the accept and the cancel button, Enter and Esc close the dialog just as
      // OK does, returning DialogResult.OK.
      AcceptButton = CancelButton = ok;
    }
  }
}
