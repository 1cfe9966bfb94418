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
        public Graphics Graphics { set { } }

        public Bitmap Bitmap { get; }
        
        public void Init(System.Drawing.Graphics target, Rectangle paint_area) { }
        /// <summary>
        /// The bitmap overload lets an existing chart image serve as the starting content.
        /// </summary>
        public void Init(System.Windows.Forms.PaintEventArgs e, Rectangle paint_area, Bitmap main_chart_image) { }

        public void Flush() { }
        public void Flush(bool center_focus_graph) { }
        public void Flush(Graphics target) { }
    }
}
