using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dratalin.GI
{
	/// <summary>
	/// Drawing helpers shared by the graph and its parts.
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// Recolours the image: pixels of keyColor (the ground) become transparent, every other pixel
		/// takes color with its own alpha, so the symbol can be recoloured again later.
		/// </summary>
		public static void SetImageColor(Image image, int width, int height, Color color, Color keyColor)
		{
			Bitmap bmp = (Bitmap)image;
			for (int x = 0; x < width; x++)
				for (int y = 0; y < height; y++)
				{
					Color c = bmp.GetPixel(x, y);
					bmp.SetPixel(x, y, c.ToArgb() == keyColor.ToArgb() ? Color.Transparent : Color.FromArgb(c.A, color));
				}
		}

		/// <summary>
		/// Fills r with color, or with a gradient from color to gradientColor when gradient is not None.
		/// </summary>
		public static void FillBackground(Graphics gr, Rectangle r, Color color, Color gradientColor, Gradient gradient)
		{
			if (r.Width <= 0 || r.Height <= 0)
				return;
			using (Brush brush = gradient == Gradient.None ? (Brush)new SolidBrush(color)
				: new LinearGradientBrush(r, color, gradientColor, (LinearGradientMode)(gradient - 1)))
				gr.FillRectangle(brush, r);
		}

		/// <summary>
		/// Draws s with its anchor point (x, y) placed by the two alignments.
		/// </summary>
		public static void DrawString(Graphics gr, string s, Font font, Color color, float x, float y, StringAlignment horizontal, StringAlignment vertical)
		{
			using (SolidBrush brush = new SolidBrush(color))
			using (StringFormat sf = new StringFormat())
			{
				sf.Alignment = horizontal;
				sf.LineAlignment = vertical;
				gr.DrawString(s, font, brush, x, y, sf);
			}
		}
	}
}

namespace Dratalin.Collections
{
	/// <summary>
	/// The visible window of a scrolled axis: Value is where it starts, RulerRange how wide it is.
	/// </summary>
	public class AxisRuler
	{
		public double Value;
		public double RulerRange;
	}
}
