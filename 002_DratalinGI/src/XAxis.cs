/*
 * A horizontal axis drawn under the plot. It adds centered tick labels to Axis and re-exposes the
 * inherited settings with designer attributes, and each of these only forwards to the base member,
 * so the base setter's NotifyControl still runs. DrawBottom lays out its strip in a fixed order:
 * the axis Label along the bottom edge, then the axis line with its ticks along the top edge, then
 * the tick labels below the ticks. Custom labels go through DrawCustomLabels, which can spread
 * them over one equal slot per series; other formats take their values from GetTickLabels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using Microsoft.CompactFramework.Design;
using Microsoft.WindowsCE.Forms;
using System.Drawing.Drawing2D;

namespace Dratalin.GI
{
	/// <summary>
	/// Summary description for XAxis.
	/// </summary>
	[TypeConverter("\r\n\t\t\tDratalin.GI.XAxisTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t"), Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class XAxis:Axis
	{
		/// <summary>
		/// When set, generated tick labels sit midway between major ticks, and custom labels sit at
		/// slot centres when there is at least one series (see DrawBottom).
		/// </summary>
		bool m_CenterLabels;

		public XAxis(){}
		public XAxis(double minValue, double maxValue, DateTime minDateValue, DateTime maxDateValue, int majorTickCount, int minorTickCount, Color minorTickColor, Color majorTickColor, Color tickLabelColor, Color labelColor, Font tickLabelFont, Font labelFont, int labelPrecision, string dateTimeFormat, string label, LabelFormat labelFormat, AxisType axisType, bool visible, bool centerLabels)
			: base(minValue, maxValue, minDateValue, maxDateValue, majorTickCount, minorTickCount, minorTickColor, majorTickColor, tickLabelColor, labelColor, tickLabelFont, labelFont, labelPrecision, dateTimeFormat, label, labelFormat, axisType, visible)
		{
			CenterLabels = centerLabels;
		}


		

		[
		Description("If true, tick labels will be centered between major ticks rather than on major ticks. Primarily used for bar charts."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public bool CenterLabels{get{return m_CenterLabels;}set{m_CenterLabels = value; NotifyControl();}}

		/// <summary>
		/// Adds designer attributes and forwards to the virtual base property, so Axis stores the
		/// value and notifies the control.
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
		/// Unlike the overrides above, this and the later members hide non-virtual base properties;
		/// code holding the object as an Axis reaches the base member instead, which uses the same
		/// storage and notification.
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

		/// <summary>
		/// Write-only like the base; for Custom format the list must hold TickLabel values, because
		/// DrawCustomLabels unboxes them by index.
		/// </summary>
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
		/// Logarithmic also sets the base log flag, which switches ValueToPixel and TickValues to
		/// decades.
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
		/// A hidden axis returns at once and draws nothing. rect is a copy, so the height
		/// DrawLabelBottom removes affects only this call.
		/// </summary>
		protected internal void DrawBottom(Graphics gr, Rectangle rect, int seriesCount)
		{
			if (!m_Visible)
				return;
			DrawLabelBottom(gr, ref rect);
			// The line and ticks run along rect.Top with dir 1, so ticks point down into the
			// strip, minor ones half as long.
			DrawTicks(gr, rect.Top, 1, rect.Left, rect.Width, false);
			// Tick labels start one pixel below the longest tick.
			int y = rect.Top + TickLength + 1;
			// Slots need a positive series count; with no series, custom labels fall back to their
			// own Value positions.
			bool slots = m_CenterLabels && seriesCount > 0;
			// Example with slots: width 300 and 3 series give slots 100 wide, so up to three
			// labels are centred at left + 50, 150 and 250; labels beyond the series count are not
			// drawn.
			if (m_LabelFormat == LabelFormat.Custom)
				DrawCustomLabels(gr, rect, slots ? seriesCount : m_Labels.Count, m_Labels.Count, rect.Left, slots ? (float)rect.Width / seriesCount : 0, y);
			else
				foreach (TickLabel tl in GetTickLabels(m_CenterLabels))
					Utils.DrawString(gr, tl.Text, m_TickLabelFont, m_TickLabelColor, ValueToPixel(tl.Value, rect.Left, rect.Width), y, StringAlignment.Center, StringAlignment.Near);
		}
		/// <summary>
		/// Draws the first min(loopCount, curLabelCount) custom labels; a positive barWidth puts
		/// label i at the centre of slot i, otherwise its Value is mapped across rect.Width from
		/// xAxisStart.
		/// </summary>
		protected void DrawCustomLabels(Graphics gr, Rectangle rect, int loopCount, int curLabelCount, int xAxisStart, float barWidth, int sideAxisStart)
		{
			for (int i = 0; i < loopCount && i < curLabelCount; i++)
			{
				// An element that is not a TickLabel throws InvalidCastException here.
				TickLabel tl = (TickLabel)m_Labels[i];
				float x = barWidth > 0 ? xAxisStart + barWidth * (i + 0.5f) : ValueToPixel(tl.Value, xAxisStart, rect.Width);
				Utils.DrawString(gr, tl.Text, m_TickLabelFont, m_TickLabelColor, x, sideAxisStart, StringAlignment.Center, StringAlignment.Near);
			}
		}
		/// <summary>
		/// Anchors Label at the horizontal centre of rect.Bottom with Center and Far alignment,
		/// then takes its font height plus 2 off rect.Height; an empty Label leaves rect unchanged.
		/// </summary>
		protected virtual void DrawLabelBottom(Graphics gr, ref Rectangle rect)
		{
			if (m_Label == "")
				return;
			Utils.DrawString(gr, m_Label, m_LabelFont, m_LabelColor, rect.Left + rect.Width / 2f, rect.Bottom, StringAlignment.Center, StringAlignment.Far);
			rect.Height -= m_LabelFont.Height + 2;
		}
		#endregion
	}
}
