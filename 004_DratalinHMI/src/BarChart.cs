/*
 * Draws a bar chart from a two-row array, where row 0 holds each bar's X value and row 1 holds its
 * height. Setting Value or XAxis rebuilds the X axis into one unit-wide slot per bar. DrawPlots
 * then fills the middle of each slot with a bar that runs from the Y axis's zero pixel to the
 * bar's value. When AutoScale is Auto, ApplyAutoScaling fits the Y axis to the heights, and in
 * design mode an empty chart gets four sample bars.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	[DesignTimeVisible(true)]
	[DesktopCompatible(true)]
    public class BarChart : BaseGraph
    {
		private double[,] myValue = new double[2, 0];
		private string[] myXLabels;
		private Color[] myBarColors = DefaultColors;

		// Constructor
		public BarChart():base()
        {
			// Setting XAxis runs ConfigureXAxis on the empty 2-by-0 array, so the axis starts as a
			// single empty slot from 0 to 1.
			XAxis = new Axis(AxisPlacement.Bottom);
			YAxis = new Axis(AxisPlacement.Left);
		}

		// Properties
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The data set containing a row of X (bin) values and a row of Y values")]
		public object Value
        {
			set
            {
				// Any value that is not a double[,] throws InvalidCastException here. The axis is
				// rebuilt before RunBlock, so the new bar count is already in place when RunBlock
				// runs.
				myValue = (double[,])value;
				ConfigureXAxis();
				RunBlock();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Labels for X axis data series. If null, labels will be generated automatically from data")]
		public string[] XLabels
        {
			set
            {
				myXLabels = value;
				ConfigureXAxis();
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
				myYAxis = value;
				Own(value);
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
				myXAxis = value;
				Own(value);
				ConfigureXAxis();
			}
		}

		[Category("Appearance"), Description("The bars' colors")]
		[Browsable(true)]
		public Color[] BarColors
        {
			set
            {
				myBarColors = value;
				Invalidate();
			}
		}

		[Category("Behavior"), Description("Y Axis auto scaling options")]
		[Browsable(true)]
		public new AutoScale AutoScale
        {
			set
            {
				base.AutoScale = value;
			}
		}

		// Overridden Functions
        protected override void Dispose(bool Disposing) { base.Dispose(Disposing); }
		protected override void RunBlock() { base.RunBlock(); }
		protected override void OnMouseDown(MouseEventArgs Args) {}
		protected override void OnMouseMove(MouseEventArgs Args) {}

		/// <summary>
		/// Draws bar i over slot i of the X axis, from 0 to its Y value, in BarColors[i] (repeated).
		/// </summary>
		protected override void DrawPlots(Graphics G)
		{
			if (DesignMode && myValue.GetLength(1) == 0)
				GenerateDesignTimeData();
			Rectangle r = myXAxis.Bounds;
			float zero = myYAxis.ValueToPixel(0, myYAxis.Bounds);
			for (int i = 0; i < myValue.GetLength(1); i++)
			{
				// Slot i spans i to i+1, and the bar covers its middle 70%. For example, bar 2
				// runs from 2.15 to 2.85, which leaves a gap between neighbouring bars.
				float left = myXAxis.ValueToPixel(i + 0.15, r), right = myXAxis.ValueToPixel(i + 0.85, r);
				float y = myYAxis.ValueToPixel(myValue[1, i], myYAxis.Bounds);
				using (Brush b = new SolidBrush(myBarColors[i % myBarColors.Length]))
					G.FillRectangle(b, left, Math.Min(y, zero), right - left, Math.Abs(zero - y));
			}
		}

		/// <summary>
		/// With AutoScale on, fits the Y axis to the bar values and 0.
		/// </summary>
		protected override void ApplyAutoScaling()
		{
			if (autoScale != Dratalin.HMI.AutoScale.Auto)
				return;
			double min = 0, max = 0;
			// min and max start at 0 and are passed by reference into WaveForm.Range over row 1,
			// the bar heights.
			WaveForm.Range(Row(myValue, 1), 0, ref min, ref max);
			myYAxis.Fit(min, max);
		}

		// Functions
		protected void GenerateDesignTimeData()
        {
			// This goes through the Value setter, so the X axis gets labels 1 to 4 and RunBlock
			// runs.
			Value = new double[,] { { 1, 2, 3, 4 }, { 3, 5, 2, 4 } };
		}

		/// <summary>
		/// One slot on the X axis for each bar, labelled by XLabels or else by the bar's X value.
		/// </summary>
		protected void ConfigureXAxis()
        {
			int n = myValue.GetLength(1);
			System.Collections.ArrayList labels = new System.Collections.ArrayList();
			for (int i = 0; i < n; i++)
				labels.Add(new TickLabel(i + 0.5, myXLabels != null && i < myXLabels.Length ? myXLabels[i] : myValue[0, i].ToString()));
			myXAxis.LabelFormat = LabelFormat.Custom;
			myXAxis.Labels = labels;
			myXAxis.MinValue = 0;
			// With no bars the range stays 0 to 1 with one major tick. With four bars it is 0 to 4
			// with four major ticks, one per slot.
			myXAxis.MaxValue = Math.Max(1, n);
			myXAxis.MajorTickCount = Math.Max(1, n);
			myXAxis.MinorTickCount = 0;
		}
    }
}
