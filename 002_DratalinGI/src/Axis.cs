using System;
using System.Drawing;
using System.Collections;
using Microsoft.CompactFramework.Design;
using Microsoft.WindowsCE.Forms;

namespace Dratalin.GI
{
	/// <summary>
	/// Pairs a numeric position with the text shown there, for use as custom tick labels.
	/// </summary>
	public struct TickLabel
	{
		public TickLabel(double dbl, string str){}
	}

	/// <summary>
	/// Summary description for Axis.
	/// </summary>
	public class Axis:ViComponent
	{
		/// <summary>
		/// Parameterless constructor, so the designer can create the axis with no arguments.
		/// </summary>
		public Axis(){}
		/// <summary>
		/// The argument order must match each property setter, because XAxis and YAxis pass the
		/// same list.
		/// </summary>
		public Axis(double minValue, double maxValue, DateTime minDateValue, DateTime maxDateValue, int majorTickCount, int minorTickCount, Color minorTickColor, Color majorTickColor, Color tickLabelColor, Color labelColor, Font tickLabelFont, Font labelFont, int labelPrecision, string dateTimeFormat, string label, LabelFormat labelFormat, AxisType axisType, bool visible){}
		

		/// <summary>
		/// These four members are virtual so XAxis and YAxis can override them and attach designer
		/// attributes.
		/// </summary>
		public virtual double MinValue{set{}}

		
		public virtual DateTime MinDateValue{set{}}

		
		public virtual double MaxValue{set{}}

		
		public virtual DateTime MaxDateValue{set{}}

		
		/// <summary>
		/// The members from here on are not virtual; a same-named member in a subclass hides this
		/// one, and base-typed access reaches this one instead.
		/// </summary>
		public int MajorTickCount{set{}}

		
		public int MinorTickCount{set{}}

		
		public Color MinorTickColor{set{}}

		
		public Color MajorTickColor{set{}}

		
		public Color TickLabelColor{set{}}

		
		public Font TickLabelFont{set{}}

		
		public LabelFormat LabelFormat{set{}}

		
		public string  DateTimeFormat{set{}}

		
		/// <summary>
		/// Holds the user-supplied labels used when LabelFormat selects custom labels.
		/// </summary>
		public ArrayList Labels{set{}}

		
		public int LabelPrecision{set{}}

		
		public string Label{set{}}

		
		public Font LabelFont{set{}}


		public Color LabelColor{set{}}


		public AxisType AxisType{set{}}


		public bool Visible{set{}}

		#region Protected methods
		


		
		/// <summary>
		/// Called to switch the axis into or out of logarithmic behaviour.
		/// </summary>
		protected void SetLogProperties(bool val){}
		#endregion
		
	}
}
