using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dratalin.HMI
{
	/// <summary>
	/// The way a gradient runs from its start colour to its end colour: Up starts at the bottom, Right at
	/// the left; Centre runs from both edges to the middle (top to bottom); None fills flat in the start colour.
	/// </summary>
	public enum Direction
	{
		Right,
		Down,
		Left,
		Up,
		Centre,
		None
	}

	/// <summary>
	/// Something that draws itself into a rectangle; the keypad gets its gradients as drawing objects.
	/// </summary>
	public interface IDrawingObject
	{
		void DrawObject(Graphics g, Rectangle rect);
	}

	/// <summary>
	/// A fill from ColorStart to ColorEnd in its Direction. A gradient is also the factory of drawing
	/// objects: GetDrawingObject gives one in the same direction between two other colours.
	/// </summary>
	public class Gradient : IDrawingObject
	{
		/// <summary>
		/// No gradient: an owner that fills with new Gradient(color1, color2, gradient.Direction) fills flat.
		/// </summary>
		public static readonly Gradient None = new Gradient(Color.Empty, Color.Empty, Direction.None);

		public Gradient(Color colorStart, Color colorEnd, Direction direction)
		{
			ColorStart = colorStart;
			ColorEnd = colorEnd;
			Direction = direction;
		}

		public Color ColorStart { get; set; }
		public Color ColorEnd { get; set; }
		public Direction Direction { get; set; }

		/// <summary>
		/// Fills rect with the gradient.
		/// </summary>
		public void DrawGradient(Graphics g, Rectangle rect)
		{
			if (Direction == Direction.None || ColorStart == ColorEnd)
				using (SolidBrush brush = new SolidBrush(ColorStart))
					g.FillRectangle(brush, rect);
			else if (rect.Width > 0 && rect.Height > 0)
				using (LinearGradientBrush brush = new LinearGradientBrush(Rectangle.Inflate(rect, 1, 1), ColorStart, ColorEnd, Direction == Direction.Centre ? 90 : 90 * (int)Direction))
				{
					if (Direction == Direction.Centre)
						brush.SetBlendTriangularShape(0.5f);
					g.FillRectangle(brush, rect);
				}
		}

		public void DrawObject(Graphics g, Rectangle rect)
		{
			DrawGradient(g, rect);
		}

		public IDrawingObject GetDrawingObject(Color colorStart, Color colorEnd)
		{
			return new Gradient(colorStart, colorEnd, Direction);
		}
	}

	/// <summary>
	/// Drawing limits shared by the controls.
	/// </summary>
	public static class DrawPanel
	{
		/// <summary>
		/// Largest font size (points) a control picks when it sizes its text to its face.
		/// </summary>
		public const int MaxFontSize = 14;

		/// <summary>
		/// Draws a border of width size along the inside of rect and returns the rectangle inside it:
		/// FixedSingle all round in color, Fixed3D with the top and left in shadow and the right and bottom
		/// in color, None nothing (rect is returned). An MwBorderStyle is passed cast to BorderStyle.
		/// </summary>
		public static Rectangle DrawBorder(Graphics g, Rectangle rect, BorderStyle style, Color color, Color shadow, int size)
		{
			if (style == BorderStyle.None)
				return rect;
			using (Brush light = new SolidBrush(style == BorderStyle.Fixed3D ? shadow : color), dark = new SolidBrush(color))
			{
				g.FillRectangle(light, rect.X, rect.Y, rect.Width, size);
				g.FillRectangle(light, rect.X, rect.Y, size, rect.Height);
				g.FillRectangle(dark, rect.Right - size, rect.Y + size, size, rect.Height - size);
				g.FillRectangle(dark, rect.X + size, rect.Bottom - size, rect.Width - size, size);
			}
			return Rectangle.Inflate(rect, -size, -size);
		}
	}

	/// <summary>
	/// Horizontal or vertical layout of a scale. Origin is the angle (degrees, clockwise from 3 o'clock)
	/// where a rotary scale starts; Divisions is the number of steps of a slider scale.
	/// Two orientations are equal when their Origin is.
	/// </summary>
	public struct Orientation
	{
		public static readonly Orientation Horizontal = new Orientation { Origin = 180 }, Vertical = new Orientation { Origin = 90 };
		public double Origin;
		public int Divisions;
		public static bool operator ==(Orientation a, Orientation b) { return a.Origin == b.Origin; }
		public static bool operator !=(Orientation a, Orientation b) { return a.Origin != b.Origin; }
	}

	/// <summary>
	/// The border styles of the Mw controls. The default is Fixed3d.
	/// </summary>
	public enum MwBorderStyle
	{
		None,
		FixedSingle,
		Fixed3d
	}

	/// <summary>
	/// Clock positions on a round dial; the value times 30 is the angle clockwise from twelve o'clock.
	/// </summary>
	public enum Position
	{
		TwelveOClock,
		OneOClock,
		TwoOClock,
		ThreeOClock,
		FourOClock,
		FiveOClock,
		SixOClock,
		SevenOClock,
		EightOClock,
		NineOClock,
		TenOClock,
		ElevenOClock
	}

	/// <summary>
	/// Y axis auto scaling of a graph: None keeps the axis range, Auto fits it to the data.
	/// </summary>
	public enum AutoScale
	{
		None,
		Auto
	}

	/// <summary>
	/// Where an image sits on a button.
	/// </summary>
	public enum Alignment
	{
		Center,
		Left,
		Right,
		Top,
		Bottom
	}

	public enum Shape
	{
		Rectangular,
		Circular
	}

	/// <summary>
	/// Number of digits a LedDisplay shows (besides the sign).
	/// </summary>
	public enum Resolution
	{
		OneDigit = 1,
		TwoDigits,
		ThreeDigits,
		FourDigits,
		FiveDigits,
		SixDigits,
		SevenDigits,
		EightDigits
	}

	/// <summary>
	/// The direction a slider's pointer moves in.
	/// </summary>
	public enum Movement
	{
		Vertical,
		Horizontal
	}

	public enum MeterFaceBorder
	{
		None,
		Thin,
		Thick
	}

	public enum LedPlacement
	{
		Left,
		Right,
		Top,
		Bottom
	}

	public enum DisplayAlignment
	{
		Top,
		Bottom
	}

	/// <summary>
	/// X axis labels of a strip chart in date/time mode.
	/// </summary>
	public enum DateLabelFormat
	{
		Time,
		Date,
		DateAndTime
	}

	/// <summary>
	/// VellaFen: a push button showing images; Switch: a toggle switch with on/off halves.
	/// </summary>
	public enum ButtonType
	{
		VellaFen,
		Switch
	}

	public enum ButtonStyle
	{
		Standard,
		Hover
	}

	public enum PointerStyle
	{
		Arrow,
		DualArrow,
		Line
	}

	public enum AxisPlacement
	{
		Left,
		Right,
		Top,
		Bottom
	}

	/// <summary>
	/// Auto: labels generated from the range; Custom: the Labels given.
	/// </summary>
	public enum LabelFormat
	{
		Auto,
		Custom
	}

	public enum AxisSelect
	{
		X,
		Y
	}

	/// <summary>
	/// Raised by a plot that asks its chart to auto scale the given axis.
	/// </summary>
	public delegate void AxisEventHandler(object sender, AxisSelect axis);

	/// <summary>
	/// A tick label of a slider switch that the user can edit; Index is its position on the scale.
	/// </summary>
	public class EditableTickLabel : TextBox
	{
		public readonly int Index;

		public EditableTickLabel(int index, string text)
		{
			Index = index;
			Text = text;
		}
	}
}

namespace Dratalin.HMI.Utilities
{
}
