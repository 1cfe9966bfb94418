using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dratalin.HMI
{
	/// <summary>
	/// Drawing steps the meters (Slider, Tank, Thermometer, BarMeter, CircularMeter) share.
	/// </summary>
	internal static class MeterParts
	{
		/// <summary>
		/// Paints a meter through its buffer: the background, the border and the caption, then the face
		/// into the area they leave.
		/// </summary>
		internal static void Paint(PaintBuffer buffer, PaintEventArgs e, Control control, Gradient background, BorderStyle style,
			Color color, Color shadow, short size, Caption caption, Action<Graphics, Rectangle> face)
		{
			Rectangle client = control.ClientRectangle;
			if(client.Width <= 0 || client.Height <= 0)
				return;
			buffer.Init(e.Graphics, client);
			Graphics g = buffer.Graphics;
			background.DrawGradient(g, client);
			face(g, caption.Draw(g, DrawPanel.DrawBorder(g, client, style, color, shadow, size)));
			buffer.Flush();
		}

		/// <summary>
		/// The part of r left beside the value readout's band at its top or bottom.
		/// </summary>
		internal static Rectangle Face(Rectangle r, ReadOnlyDisplay display, bool top)
		{
			int h = display.Visible ? display.Height : 0;
			return new Rectangle(r.X, top ? r.Y + h : r.Y, r.Width, r.Height - h);
		}

		/// <summary>
		/// Shows value with the display's Precision in the band at the top or bottom of r.
		/// </summary>
		internal static void DrawReadout(Graphics g, Rectangle r, ReadOnlyDisplay display, double value, bool top)
		{
			display.Text.Text = value.ToString("F" + display.Precision);
			display.Draw(g, new Size(r.Width, display.Height), new Point(r.X, top ? r.Y : r.Bottom - display.Height));
		}

		/// <summary>
		/// Share of min..max up to value, within 0..1.
		/// </summary>
		internal static double Fraction(double value, decimal min, decimal max)
		{
			return Math.Min(1, Math.Max(0, (value - (double)min) / (double)(max - min)));
		}

		/// <summary>
		/// Fills bar with back and the share fraction of it (from the bottom, or from the left) with face.
		/// </summary>
		internal static void FillBar(Graphics g, Rectangle bar, double fraction, bool vertical, Gradient back, Gradient face)
		{
			back.DrawGradient(g, bar);
			int filled = (int)Math.Round((vertical ? bar.Height : bar.Width) * fraction);
			face.DrawGradient(g, vertical ? new Rectangle(bar.X, bar.Bottom - filled, bar.Width, filled) : new Rectangle(bar.X, bar.Y, filled, bar.Height));
			g.DrawRectangle(Pens.Gray, bar);
		}

		/// <summary>
		/// The bar's fill for value: high above an enabled HighAlarmValue, low below an enabled
		/// LowAlarmValue, else normal.
		/// </summary>
		internal static Gradient AlarmFill(double value, bool lowEnable, double lowValue, Gradient low, bool highEnable, double highValue, Gradient high, Gradient normal)
		{
			if(highEnable && value > highValue)
				return high;
			return lowEnable && value < lowValue ? low : normal;
		}
	}
}
