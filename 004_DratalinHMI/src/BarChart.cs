using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	/// <summary>
	/// Design-time description of a bar chart built on the shared graph base.
	/// </summary>
	[DesignTimeVisible(true)]
	[DesktopCompatible(true)]
    public class BarChart : BaseGraph
    {
		// Constructor
		public BarChart():base()
        {
		}

		// Properties
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The data set containing a row of X (bin) values and a row of Y values")]
		public object Value
        {
			set
            {
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Labels for X axis data series. If null, labels will be generated automatically from data")]
		public string[] XLabels
        {
			set
            {
			}
		}

		[Category("BarChart Axes"), Description("The Bar chart's Y-axis object")]
		[Browsable(true)]
		[TypeConverter(@"
				Dratalin.HMI.AxisTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			")]
		public Axis YAxis
        {
			set
            {
			}
		}

		[Category("BarChart Axes"), Description("The Bar chart's X-axis object")]
		[Browsable(true)]
		[TypeConverter(@"
				Dratalin.HMI.AxisTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			")]
		public Axis XAxis
        {
			set
            {
			}
		}

		/// <summary>
		/// Colours are applied per bar from this array.
		/// </summary>
		[Category("Appearance"), Description("The bars' colors")]
		[Browsable(true)]
		public Color[] BarColors
        {
			set
            {
			}
		}

		[Category("Behavior"), Description("Y Axis auto scaling options")]
		[Browsable(true)]
		public AutoScale AutoScale
        {
			set
            {
			}
		}

		// Overridden Functions
        protected override void Dispose(bool Disposing) {}
		/// <summary>
		/// Overrides the base's periodic update step for this chart.
		/// </summary>
		protected override void RunBlock() {}
		protected override void OnMouseDown(MouseEventArgs Args) {}
		protected override void OnMouseMove(MouseEventArgs Args) {}
		protected override void DrawPlots(Graphics G) {}
		protected override void ApplyAutoScaling() {}

		// Functions
		protected void GenerateDesignTimeData()
        {
		}

		protected void ConfigureXAxis()
        {
		}
    }
}
