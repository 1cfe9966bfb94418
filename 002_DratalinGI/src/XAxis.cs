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
		/// Parameterless constructor, so the designer and XAxisTypeConverter can create the axis.
		/// </summary>
		public XAxis(){}
		/// <summary>
		/// Same arguments as the base constructor, with centerLabels added at the end.
		/// </summary>
		public XAxis(double minValue, double maxValue, DateTime minDateValue, DateTime maxDateValue, int majorTickCount, int minorTickCount, Color minorTickColor, Color majorTickColor, Color tickLabelColor, Color labelColor, Font tickLabelFont, Font labelFont, int labelPrecision, string dateTimeFormat, string label, LabelFormat labelFormat, AxisType axisType, bool visible, bool centerLabels){}


		

		/// <summary>
		/// When true, labels sit halfway between major ticks, which suits one bar per category.
		/// </summary>
		[
		Description("If true, tick labels will be centered between major ticks rather than on major ticks. Primarily used for bar charts."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public bool CenterLabels{set{}}

		/// <summary>
		/// Used only when autoscale is off; these overrides exist to attach descriptions for the
		/// designer.
		/// </summary>
		[
		Description("The minimum value for the axis if autoscale is not applied"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public override double MinValue{set{}}
		
		[
		Description("The minimum date/time value for the axis if autoscale is not applied"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public override DateTime MinDateValue{set{}}

		[
		Description("The maximum value for the axis if autoscale is not applied"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public override double MaxValue{set{}}

		[
		Description("The maximum date/time value for the axis if autoscale is not applied"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public override DateTime MaxDateValue{set{}}

		/// <summary>
		/// Hides the base member, so this description appears only when the object is seen as an
		/// XAxis.
		/// </summary>
		[
		Description("The number of major tick marks between the min and max values"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public int MajorTickCount{set{}}

		/// <summary>
		/// Counts minor ticks per interval between major ticks, not across the whole axis.
		/// </summary>
		[
		Description("The number of minor tick marks between each major tick mark"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public int MinorTickCount{set{}}

		[
		Description("The color used for minor tick marks"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Color MinorTickColor{set{}}

		[
		Description("The color used for major tick marks"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Color MajorTickColor{set{}}

		[
		Description("The color used for tick labels"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Color TickLabelColor{set{}}

		[
		Description("The Font used for tick labels"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Font TickLabelFont{set{}}

		/// <summary>
		/// With Custom, tick text comes from Labels rather than being generated from values.
		/// </summary>
		[
		Description("Determines if labels for a chart axis are automatically generated (Default or DateTime) or are provided by the user (Custom)."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public LabelFormat LabelFormat{set{}}

		/// <summary>
		/// Used only for DateTime labels and passed to standard .NET DateTime formatting.
		/// </summary>
		[
		Description("String that determines the format of X-axis DateTime tick labels. Standard .Net format strings may be used."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public string  DateTimeFormat{set{}}

		/// <summary>
		/// Hidden and not serialized, so custom labels must be assigned in code at run time.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public ArrayList Labels{set{}}

		/// <summary>
		/// Sets the number of decimal places; for example, 2 shows 3.14159 as 3.14.
		/// </summary>
		[
		Description("Number of decimal places displayed by tick labels"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public int LabelPrecision{set{}}

		[
		Description("A label that describes the data type this axis represents."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public string Label{set{}}

		[
		Description("The Font used for the axis label"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Font LabelFont{set{}}


		[
		Description("The color used for tick labels"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public Color LabelColor{set{}}


		/// <summary>
		/// Choosing Logarithmic switches the axis to log scaling instead of linear spacing.
		/// </summary>
		[
		Description("Determines axis scaling. Choices are Normal, Inverted, and Logarithmic."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public AxisType AxisType{set{}}


		[
		Description("Determines the visibility of the axis."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public bool Visible{set{}}


	
		#region Protected methods
		/// <summary>
		/// seriesCount is passed so the bottom axis can lay out positions per series.
		/// </summary>
		protected void DrawBottom(Graphics gr, Rectangle rect, int seriesCount){}
		/// <summary>
		/// Draws user labels along the bottom; barWidth and the axis start offsets place each label
		/// within its bar slot.
		/// </summary>
		protected void DrawCustomLabels(Graphics gr, Rectangle rect, int loopCount, int curLabelCount, int xAxisStart, float barWidth, int sideAxisStart){}
		/// <summary>
		/// rect is passed by ref so the space used by the label can be taken off the area left for
		/// the plot.
		/// </summary>
		protected virtual void DrawLabelBottom(Graphics gr, ref Rectangle rect){}
		#endregion
	}
}
