/*
 * Draws a group box on a Panel. Each paint renders a rounded border and an optional title into an
 * off-screen bitmap, then copies the bitmap onto the control. The border starts 13 pixels down. A
 * non-empty Title sits over its top edge, with a background-colored strip behind it. Assigning a
 * new Title invalidates the control so it repaints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
   public sealed class OxGroupBox : Panel
   {
      public OxGroupBox()
      {
         Font = new Font("Tahoma", 10, FontStyle.Regular);
         // OnPaint draws Title only, so this Text value never appears on screen.
         Text = "GroupBox";
      }
      private string _title;
      public string Title
      {
         get
         {
            return _title;
         }
         set
         {
            if (_title != value)
            {
               _title = value;
               Invalidate();
            }
         }
      }
      protected override void OnPaint(PaintEventArgs e)
      {
         // Layers are composed in the bitmap first, so the control receives a single finished
         // image.
         using (Bitmap bitMap = new Bitmap(Width, Height))
         {
            using (Graphics g = Graphics.FromImage(bitMap))
            {
               g.Clear(BackColor);
               PaintRoundedRectangle(g);
               e.Graphics.DrawImage(bitMap, 0, 0);
            }
         }
      }
      private void PaintRoundedRectangle(Graphics gr)
      {
         using (SolidBrush brush = new SolidBrush(Color.Black))
         {
            // The height is reduced by 2*y inside the drawing call. With y = 13 the outer shape is
            // Height + 8 - 26 = Height - 18 tall, so it spans from 13 to about Height - 5.
            DrawRoundedRectangle(gr, Color.Black, BackColor,0, 13, Width, Height + 8, 10, 2);
            if (!string.IsNullOrEmpty(Title))
            {
               SizeF textSize = gr.MeasureString(Title, Font);
               using (SolidBrush backBrush = new SolidBrush(BackColor))
                  gr.FillRectangle(backBrush, new Rectangle(18, 4, (int)textSize.Width + 2, (int)textSize.Height + 2));
               gr.DrawString(Title, Font, brush, 20, 2);
            }
         }
      }
      public void FillRoundedRectangle(Graphics gr, Color color, int x, int y, int width, int height, int radius)
      {
         // Four corner circles, each twice the radius across, plus two overlapping rectangles make
         // the rounded shape. For radius 10, each circle is 20 wide.
         int diameter = radius * 2;
         using (SolidBrush brush = new SolidBrush(color))
         {
            gr.FillEllipse(brush, new Rectangle(x, y, diameter, diameter));
            gr.FillEllipse(brush, new Rectangle(x + width - diameter, y, diameter, diameter));
            gr.FillEllipse(brush, new Rectangle(x, y + height - diameter, diameter, diameter));
            gr.FillEllipse(brush, new Rectangle(x + width - diameter, y + height - diameter, diameter, diameter));
            gr.FillRectangle(brush, new Rectangle(x + radius, y, width - diameter, height + 1));
            gr.FillRectangle(brush, new Rectangle(x, y + radius, width, height - diameter + 3));
         }
      }
      public void DrawRoundedRectangle(Graphics gr, Color borderColor, Color fillColor, int x, int y, int width, int height, int radius, int penWidth)
      {
         // Width and height are treated as outer extents, so 2*x and 2*y are subtracted. The
         // second fill is inset by penWidth on every side, which leaves a border of that
         // thickness.
         FillRoundedRectangle(gr, borderColor, x, y, width - (2 * x), height - (2 * y), radius);
         FillRoundedRectangle(gr, fillColor, x + penWidth, y + penWidth, width - (2 * (x + penWidth)), height - (2 * (y + penWidth)), radius);
      }  
   }
}
