/*
 * A vertical axis drawn beside the plot, on the left or right as Placement chooses. Draw hands off
 * to DrawLeft or DrawRight, and each of these draws the rotated Label at the strip's outer edge,
 * the axis line and ticks along the edge that faces the plot, and the tick labels beside the
 * ticks. The vertical mapping passes r.Bottom as start and -r.Height as length, so Min lands at
 * the bottom and Max at the top. Like XAxis, it re-exposes the inherited settings with designer
 * attributes and forwards each one to Axis.
 */
using System;
using System.Drawing;
using Microsoft.CompactFramework.Design;
using Microsoft.WindowsCE.Forms;
using System.Collections;
using System.ComponentModel;

namespace Dratalin.GI
{
	/// <summary>
	/// Summary description for YAxis.
	/// </summary>
	[TypeConverter("\r\n\t\t\tDratalin.GI.YAxisTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t"), Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class YAxis:Axis
	{
		/// <summary>
		/// Holds the enum's default until set; Draw treats every value other than Left as
		/// right-hand.
		/// </summary>
		AxisPlacement m_Placement;

		public YAxis(){}
		/// <summary>
		/// Set through the property; with no ControlRef yet, NotifyControl does nothing.
		/// </summary>
		public YAxis(AxisPlacement ap){Placement = ap;}
		/// <summary>
		/// Leaves Placement at its default; the overload below chooses a side.
		/// </summary>
		public YAxis(double minValue, double maxValue, DateTime minDateValue, DateTime maxDateValue, int majorTickCount, int minorTickCount, Color minorTickColor, Color majorTickColor, Color tickLabelColor, Color labelColor, Font tickLabelFont, Font labelFont, int labelPrecision, string dateTimeFormat, string label, LabelFormat labelFormat, AxisType axisType, bool visible)
			: base(minValue, maxValue, minDateValue, maxDateValue, majorTickCount, minorTickCount, minorTickColor, majorTickColor, tickLabelColor, labelColor, tickLabelFont, labelFont, labelPrecision, dateTimeFormat, label, labelFormat, axisType, visible)
		{
		}
		public YAxis(double minValue, double maxValue, DateTime minDateValue, DateTime maxDateValue, int majorTickCount, int minorTickCount, Color minorTickColor, Color majorTickColor, Color tickLabelColor, Color labelColor, Font tickLabelFont, Font labelFont, int labelPrecision, string dateTimeFormat, string label, LabelFormat labelFormat, AxisType axisType, bool visible, AxisPlacement ap)
			: base(minValue, maxValue, minDateValue, maxDateValue, majorTickCount, minorTickCount, minorTickColor, majorTickColor, tickLabelColor, labelColor, tickLabelFont, labelFont, labelPrecision, dateTimeFormat, label, labelFormat, axisType, visible)
		{
			Placement = ap;
		}
		
		/// <summary>
		/// Hidden from the property browser, unlike the other settings.
		/// </summary>
		[
		Description("Location of axis."),
		NotifyParentProperty(true),
		Browsable(false)
		]
		public AxisPlacement Placement{get{return m_Placement;}set{m_Placement = value; NotifyControl();}}

		/// <summary>
		/// Forwards to the virtual base property, so Axis stores the value and notifies the
		/// control.
		/// </summary>
		[
		Description("The minimum value for the axis if autoscale is not applied"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public override double MinValue{get{return base.MinValue;}set{base.MinValue = value;}}
		
		[
		Description("The minimum date/time value for the axis if autoscale is not applied"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public override DateTime MinDateValue{get{return base.MinDateValue;}set{base.MinDateValue = value;}}

		[
		Description("The maximum value for the axis if autoscale is not applied"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public override double MaxValue{get{return base.MaxValue;}set{base.MaxValue = value;}}

		[
		Description("The maximum date/time value for the axis if autoscale is not applied"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public override DateTime MaxDateValue{get{return base.MaxDateValue;}set{base.MaxDateValue = value;}}

		/// <summary>
		/// This and the later members hide non-virtual base properties; through an Axis reference
		/// the base member runs, on the same storage.
		/// </summary>
		[
		Description("The number of major tick marks between the min and max values"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public int MajorTickCount{get{return base.MajorTickCount;}set{base.MajorTickCount = value;}}

		[
		Description("The number of minor tick marks between each major tick mark"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public int MinorTickCount{get{return base.MinorTickCount;}set{base.MinorTickCount = value;}}

		[
		Description("The color used for minor tick marks"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Color MinorTickColor{get{return base.MinorTickColor;}set{base.MinorTickColor = value;}}

		[
		Description("The color used for major tick marks"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Color MajorTickColor{get{return base.MajorTickColor;}set{base.MajorTickColor = value;}}

		[
		Description("The color used for tick labels"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Color TickLabelColor{get{return base.TickLabelColor;}set{base.TickLabelColor = value;}}

		[
		Description("The Font used for tick labels"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Font TickLabelFont{get{return base.TickLabelFont;}set{base.TickLabelFont = value;}}

		[
		Description("Determines if labels for a chart axis are automatically generated (Default or DateTime) or are provided by the user (Custom)."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public LabelFormat LabelFormat{get{return base.LabelFormat;}set{base.LabelFormat = value;}}

		[
		Description("String that determines the format of X-axis DateTime tick labels. Standard .Net format strings may be used."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public string  DateTimeFormat{get{return base.DateTimeFormat;}set{base.DateTimeFormat = value;}}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public ArrayList Labels{set{base.Labels = value;}}

		[
		Description("Number of decimal places displayed by tick labels"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public int LabelPrecision{get{return base.LabelPrecision;}set{base.LabelPrecision = value;}}

		[
		Description("A label that describes the data type this axis represents."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public string Label{get{return base.Label;}set{base.Label = value;}}

		[
		Description("The Font used for the axis label"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Font LabelFont{get{return base.LabelFont;}set{base.LabelFont = value;}}


		[
		Description("The color used for tick labels"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Color LabelColor{get{return base.LabelColor;}set{base.LabelColor = value;}}


		/// <summary>
		/// Logarithmic here sets the base log flag, so major ticks become powers of ten and the
		/// vertical mapping is in decades.
		/// </summary>
		[
		Description("Determines axis scaling. Choices are Normal, Inverted, and Logarithmic."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public AxisType AxisType{get{return base.AxisType;}set{base.AxisType = value;}}


		[
		Description("Determines the visibility of the axis."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public bool Visible{get{return base.Visible;}set{base.Visible = value;}}
		
		#region Protected methods
		/// <summary>
		/// Order matters: DrawLabelLeft first moves r's left edge past the label strip through ref,
		/// and the ticks and labels then use the narrowed r. Example: a LabelFont height of 12
		/// gives h = 14, so r.X grows by 14 and r.Width shrinks by 14.
		/// </summary>
		protected internal virtual void DrawLeft(Graphics gr, Rectangle r)
		{
			if (!m_Visible)
				return;
			DrawLabelLeft(gr, ref r);
			// Ticks start at r.Right and point left (dir -1). Example: r.Bottom 200 and r.Height
			// 150 map Min to y 200 and Max to y 50.
			DrawTicks(gr, r.Right, -1, r.Bottom, -r.Height, true);
			// Each label is placed seven pixels left of r.Right, just past the major ticks, with
			// Far and Center alignment on its tick's y.
			foreach (TickLabel tl in GetTickLabels(false))
				Utils.DrawString(gr, tl.Text, m_TickLabelFont, m_TickLabelColor, r.Right - TickLength - 1, ValueToPixel(tl.Value, r.Bottom, -r.Height), StringAlignment.Far, StringAlignment.Center);
		}
		/// <summary>
		/// An empty Label leaves r unchanged and takes no width.
		/// </summary>
		protected virtual void DrawLabelLeft(Graphics gr, ref Rectangle r)
		{
			if (m_Label == "")
				return;
			int h = m_LabelFont.Height + 2;
			// A rotation of -90 makes the text read upwards, centred in the h-wide strip at r's
			// left edge.
			DrawLabelRotated(gr, r.Left + h / 2f, r.Top + r.Height / 2f, -90);
			r.X += h;
			r.Width -= h;
		}
		/// <summary>
		/// Mirrors DrawLeft, with ticks at r.Left pointing right and labels placed after them. r is
		/// not shrunk for Label, so the label is drawn at the right edge of the same strip the tick
		/// labels use.
		/// </summary>
		protected internal virtual void DrawRight(Graphics gr, Rectangle r)
		{
			if (!m_Visible)
				return;
			DrawLabelRight(gr, r);
			DrawTicks(gr, r.Left, 1, r.Bottom, -r.Height, true);
			foreach (TickLabel tl in GetTickLabels(false))
				Utils.DrawString(gr, tl.Text, m_TickLabelFont, m_TickLabelColor, r.Left + TickLength + 1, ValueToPixel(tl.Value, r.Bottom, -r.Height), StringAlignment.Near, StringAlignment.Center);
		}
		protected virtual void DrawLabelRight(Graphics gr, Rectangle r)
		{
			// Centred half a label height in from r.Right and turned 90 degrees, so the text reads
			// downwards.
			if (m_Label != "")
				DrawLabelRotated(gr, r.Right - (m_LabelFont.Height + 2) / 2f, r.Top + r.Height / 2f, 90);
		}

		/// <summary>
		/// Draws Label centred on (x, y), turned by angle degrees.
		/// </summary>
		protected void DrawLabelRotated(Graphics gr, float x, float y, float angle)
		{
			// Saving the state lets Restore undo the translate and rotate, so later drawing on gr
			// keeps its own transform.
			System.Drawing.Drawing2D.GraphicsState state = gr.Save();
			gr.TranslateTransform(x, y);
			gr.RotateTransform(angle);
			// After the translate the origin is the requested centre, so the text is drawn at (0,
			// 0), centred both ways.
			Utils.DrawString(gr, m_Label, m_LabelFont, m_LabelColor, 0, 0, StringAlignment.Center, StringAlignment.Center);
			gr.Restore(state);
		}

		/// <summary>
		/// Draws the axis into r, the strip beside the plot, on the side its Placement names.
		/// </summary>
		internal void Draw(Graphics gr, Rectangle r)
		{
			if (m_Placement == AxisPlacement.Left)
				DrawLeft(gr, r);
			else
				DrawRight(gr, r);
		}
		#endregion
	}
}
