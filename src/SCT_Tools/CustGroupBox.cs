using System.Drawing;
using System.Windows.Forms;

namespace SCT_Tools {
  public static class CustGroupBox {
    /// <summary>
    /// Paint handler for a group box: paints its frame, and its caption over the frame's top line.
    /// </summary>
    public static void Paint(object sender, PaintEventArgs e) {
      GroupBox box = (GroupBox)sender;
      Size text = TextRenderer.MeasureText(box.Text, box.Font);
      int top = text.Height / 2;
      e.Graphics.Clear(box.BackColor);
      ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, top, box.Width, box.Height - top), 
                              SystemColors.ControlDark, ButtonBorderStyle.Solid);
      TextRenderer.DrawText(e.Graphics, box.Text, box.Font, new Point(6, 0), box.ForeColor, box.BackColor);
    }
  }
}
