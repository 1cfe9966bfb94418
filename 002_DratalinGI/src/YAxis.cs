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
		/// Parameterless constructor, so the designer and YAxisTypeConverter can create the axis.
		/// </summary>
		public YAxis(){}
		/// <summary>
		/// Creates an axis on the side given by ap, with all other settings at their defaults.
		/// </summary>
		public YAxis(AxisPlacement ap){}
		public YAxis(double minValue, double maxValue, DateTime minDateValue, DateTime maxDateValue, int majorTickCount, int minorTickCount, Color minorTickColor, Color majorTickColor, Color tickLabelColor, Color labelColor, Font tickLabelFont, Font labelFont, int labelPrecision, string dateTimeFormat, string label, LabelFormat labelFormat, AxisType axisType, bool visible){}
		/// <summary>
		/// Same as the constructor above, with placement given as the last argument.
		/// </summary>
		public YAxis(double minValue, double maxValue, DateTime minDateValue, DateTime maxDateValue, int majorTickCount, int minorTickCount, Color minorTickColor, Color majorTickColor, Color tickLabelColor, Color labelColor, Font tickLabelFont, Font labelFont, int labelPrecision, string dateTimeFormat, string label, LabelFormat labelFormat, AxisType axisType, bool visible, AxisPlacement ap){}
		
		/// <summary>
		/// Kept out of the property grid, so placement is set only through code or a constructor.
		/// </summary>
		[
		Description("Location of axis."),
		NotifyParentProperty(true),
		Browsable(false)
		]
		public AxisPlacement Placement{set{}}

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
		/// Hides the base member, so this description appears only when the object is seen as a
		/// YAxis.
		/// </summary>
		[
		Description("The number of major tick marks between the min and max values"),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public int MajorTickCount{set{}}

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

		[
		Description("Determines if labels for a chart axis are automatically generated (Default or DateTime) or are provided by the user (Custom)."),
		NotifyParentProperty(true),
		Browsable(true)
		]
		public LabelFormat LabelFormat{set{}}

		/// <summary>
		/// This text mentions the X axis, but the property belongs to a Y axis.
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
		/// DrawLeft and DrawRight match the two placements; the one used depends on Placement.
		/// </summary>
		protected virtual void DrawLeft(Graphics gr, Rectangle r){}
		/// <summary>
		/// r is passed by ref so the width used by the label can be taken off the remaining area.
		/// </summary>
		protected virtual void DrawLabelLeft(Graphics gr, ref Rectangle r){}
		protected virtual void DrawRight(Graphics gr, Rectangle r){}
		/// <summary>
		/// Unlike DrawLabelLeft, r is passed by value here, so any change to it is not seen by the
		/// caller.
		/// </summary>
		protected virtual void DrawLabelRight(Graphics gr, Rectangle r){}
		#endregion
	}
}
