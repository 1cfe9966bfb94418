using System.Drawing;
using System.Windows.Forms;

namespace Dratalin.HMI
{
    /// <summary>
    /// Off-screen drawing surface: drawing goes to Bitmap first and Flush copies it to the target,
    /// which avoids flicker.
    /// </summary>
    public class PaintBuffer
    {
        private Graphics myTarget, myGraphics;
        private Rectangle myArea;

        /// <summary>
        /// Gets the Graphics that draws into Bitmap (in the target's coordinates); sets the target
        /// that Flush copies to.
        /// </summary>
        public Graphics Graphics { get { return myGraphics; } set { myTarget = value; } }

        public Bitmap Bitmap { get; private set; }
        
        public void Init(System.Drawing.Graphics target, Rectangle paint_area)
        {
            myTarget = target;
            myArea = paint_area;
            if (myGraphics != null)
                myGraphics.Dispose();
            if (Bitmap == null || Bitmap.Size != paint_area.Size)
            {
                if (Bitmap != null)
                    Bitmap.Dispose();
                Bitmap = new Bitmap(paint_area.Width, paint_area.Height);
            }
            myGraphics = Graphics.FromImage(Bitmap);
            myGraphics.TranslateTransform(-paint_area.X, -paint_area.Y);
        }
        /// <summary>
        /// The bitmap overload lets an existing chart image serve as the starting content.
        /// </summary>
        public void Init(System.Windows.Forms.PaintEventArgs e, Rectangle paint_area, Bitmap main_chart_image)
        {
            Init(e.Graphics, paint_area);
            if (main_chart_image != null)
                myGraphics.DrawImage(main_chart_image, paint_area.Location);
        }

        public void Flush() { Flush(myTarget); }
        /// <summary>
        /// With center_focus_graph the picture is centred in the target's visible area instead of
        /// going back to the paint area.
        /// </summary>
        public void Flush(bool center_focus_graph)
        {
            if (!center_focus_graph)
                Flush();
            else
            {
                RectangleF r = myTarget.VisibleClipBounds;
                myTarget.DrawImage(Bitmap, r.X + (r.Width - Bitmap.Width) / 2, r.Y + (r.Height - Bitmap.Height) / 2, Bitmap.Width, Bitmap.Height);
            }
        }
        public void Flush(Graphics target) { target.DrawImage(Bitmap, myArea.X, myArea.Y, Bitmap.Width, Bitmap.Height); }
    }
}
