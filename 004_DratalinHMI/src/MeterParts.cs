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
	}

	/// <summary>
	/// What a meter (or PercentBarChart / PieChart) has around its face: background (BackColor into BackgroundGradientColor), border,
	/// caption and value readout, and the buffer it paints through.
	/// </summary>
	internal class MeterFrame
	{
		internal Caption Caption = new Caption(false, CaptionPlacement.Top, "", new Font("Arial", 8F), Color.Black);
		internal ReadOnlyDisplay Display = new ReadOnlyDisplay(true, new Font("Arial", 8F), Color.Black, 0);
		internal BorderStyle BorderStyle = BorderStyle.None;
		internal Color BorderColor = Color.Black, BorderShadowColor = Color.LightGray, BackgroundGradientColor = Color.White;
		internal short BorderSize = 1;
		internal Gradient BackgroundGradient = Gradient.None;
		private PaintBuffer buffer = new PaintBuffer();

		/// <summary>
		/// Paints the control: background, border and caption, then the face into the area they leave.
		/// </summary>
		internal void Paint(PaintEventArgs e, Control control, Action<Graphics, Rectangle> face)
		{
			Rectangle client = control.ClientRectangle;
			if(client.Width <= 0 || client.Height <= 0)
				return;
			buffer.Init(e.Graphics, client);
			Graphics g = buffer.Graphics;
			new Gradient(control.BackColor, BackgroundGradientColor, BackgroundGradient.Direction).DrawGradient(g, client);
			face(g, Caption.Draw(g, DrawPanel.DrawBorder(g, client, BorderStyle, BorderColor, BorderShadowColor, BorderSize)));
			buffer.Flush();
		}

		/// <summary>
		/// Sets the font of the caption and the readout.
		/// </summary>
		internal Font Font
		{
			set
			{
				Caption.Font = value;
				Display.Font = value;
			}
		}
	}
}
