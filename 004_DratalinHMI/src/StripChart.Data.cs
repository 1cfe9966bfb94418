using System;
using System.Drawing;

namespace Dratalin.HMI
{
	/// <summary>
	/// The strip chart's buffers and the members that join its plots and axes.
	/// </summary>
	public partial class StripChart
	{
		private Plot[] plots;
		// Time stamp of each buffer slot
		private DateTime[] dataTime;
		// Next slot to write, and the number of samples written since the buffers were made
		private int dataPtr, histDataPtr, RollOverDataPtr;
		private long sampleCount;
		// What is added to an x value to get the sample number (0 live, in history the samples before x = 0)
		private long xShift;
		private int displaySize = 100;
		private bool historyMode, dateTimeMode;
		private DateLabelFormat dateTimeFormat = DateLabelFormat.Time;
		private double histReturnMinXValue;
		private int redrawDelta, AutoScaleUpdateCounter;
		private const int RedrawRate = 0, AutoScaleUpdateRate = 1;

		private ScrollableAxis xAxis
		{
			get { return (ScrollableAxis)myXAxis; }
			set { myXAxis = value; value.TimeLabel = TimeLabel; Own(value); }
		}

		private Axis yAxis
		{
			get { return myYAxis; }
			set { myYAxis = value; Own(value); }
		}

		/// <summary>
		/// Joins the plots to the chart.
		/// </summary>
		private void InitPlots(Plot[] newPlots)
		{
			foreach (Plot plot in newPlots)
			{
				plot.Owner = this;
				plot.Plot_Rebuild += new EventHandler(OnPlot_Rebuild);
				plot.Plot_Redraw += new EventHandler(OnPlot_Redraw);
				plot.Plot_AutoScale += new AxisEventHandler(OnPlot_AutoScale);
			}
		}

		/// <summary>
		/// Makes empty buffers of BufferSize and shows them live.
		/// </summary>
		private void BuildDisplayBuffer()
		{
			AllocateBuffers();
			IncrementXAxis();
			Invalidate();
		}

		/// <summary>
		/// In live mode, scrolls the x axis to the newest DisplaySize samples and rebuilds the display.
		/// </summary>
		protected void IncrementXAxis()
		{
			if (historyMode)
				return;
			xAxis.MinValue = Math.Max(0, sampleCount - xAxis.DisplaySize);
			UpdateDisplayBuffer();
		}

		/// <summary>
		/// The time stamp of the sample at x in DateTimeFormat; empty where no sample is kept.
		/// </summary>
		private string TimeLabel(double x)
		{
			long s = (long)Math.Round(x) + xShift;
			if (s < 0 || s >= sampleCount || s < sampleCount - dataTime.Length)
				return "";
			DateTime t = dataTime[s % dataTime.Length];
			return dateTimeFormat == DateLabelFormat.Time ? t.ToLongTimeString() : dateTimeFormat == DateLabelFormat.Date ? t.ToShortDateString() : t.ToString();
		}

		private void OnPlot_Rebuild(object sender, EventArgs e)
		{
			BuildDisplayBuffer();
		}

		private void OnPlot_Redraw(object sender, EventArgs e)
		{
			Invalidate();
		}

		private void OnPlot_AutoScale(object sender, AxisSelect axis)
		{
			ApplyAutoScaling();
		}
	}
}
