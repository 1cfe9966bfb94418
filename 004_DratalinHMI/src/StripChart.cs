using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
    [DesignTimeVisible(true), DesktopCompatible(true)]
    public partial class StripChart : BaseGraph
    {
        public StripChart()
        {
			xAxis = new ScrollableAxis(AxisPlacement.Bottom);
			yAxis = new Axis(AxisPlacement.Left);
			Plots = new Plot[] { new Plot() };
			Reset = true;
		}

		/// <summary>
		/// A StripChart may have only one y-axis. Here, set the value of the chart.
		/// Keep in mind that the display size my increase if a larger value arrives
		/// than space is available to display it. In the same way, an indefinite
		/// size may result if the current max x-value is the highest.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), Description("The data set to be displayed")]
		public object Value
		{
			set
			{
				// Ensure object is an array
				Debug.WriteLine(string.Format("Plot.Value = {0}",value.GetType() ));
		
				// Any non-array value is rejected; an array of another element type fails in the
				// cast below.
				if (value.GetType().IsArray == false)
					throw new Exception("Data set passed to StripChart must be an integer array");
			
				double[] yData = (double[]) value;

				double xMin = xAxis.MinValue;
				double xMax = xAxis.MaxValue;

				Debug.WriteLine("yData.Length: "+yData.Length);
				// Record the time for each new point added to the chart
				for(int i=0 ; i<yData.Length ; i++)
					dataTime[(dataPtr+i) % dataTime.Length] = DateTime.Now;

				// Add this set of data points to graph's data buffer
				for(int i=0 ; i < plots[0].DataValue.Length && i < yData.Length ; i++)
				{
					// Samples go into a ring buffer: dataPtr wraps to 0 at the end of DataValue,
					// and a batch longer than the buffer is cut to its length.
					plots[0].DataValue[dataPtr] = yData[i];
					dataPtr++;
					sampleCount++;
					if(dataPtr >= plots[0].DataValue.Length)
						dataPtr = 0;

					// Move up the XAxis partition
					xMin += (1.0 / xAxis.Partition);
					xMax += (1.0 / xAxis.Partition);
				}
				IncrementXAxis();

				// Invalidate graph, but check for redraws attempted to occur within less than RedrawRate period
				if(redrawDelta >= RedrawRate)
				{
					Invalidate();
					redrawDelta = 0;
				}
			}
		}


		/// <summary>
		/// The user can turn history mode off and on through
		/// this property
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), 
		Description("Current display mode - live or history")]
		public bool HistoryMode
		{
			set
			{
				historyMode = value;

				// From the front end, ToggleHistoryMode will always occur
				// in a live display
				if(historyMode == true)
					TransitionFromLiveModeToHistoryMode();
				else
					TransitionFromHistoryModeToLiveMode();

				Debug.WriteLine("StripChart.HistoryMode="+historyMode);
			}
		}
		
		/// <summary>
		/// The total number of data points displayed
		/// </summary>
		[Browsable(true),
		DefaultValue(typeof(int), "100"),
		Description("The total number of data points displayed"),
		Category("StripChart Plots")]
		public int DisplaySize
		{
			set
			{
				xAxis.DisplaySize = value;
				displaySize = value;
			}
		}
	
		/// <summary>
		/// The divisor applied to the sample number as shown on the x-axis
		/// </summary>
		[Category("StripChart Plots"),
		Browsable(true),
		DefaultValue(typeof(double), "1.0"),
		Description("The divisor applied to the sample number as shown on the x-axis")]
		public double StepSize
		{
			set
			{
				xAxis.StepSize = value;
				Invalidate();
			}
		}
	
		/// <summary>
		/// The total number of data points in the history buffer
		/// </summary>
		[Browsable(true),
		Category("StripChart Plots"),
		DefaultValue(typeof(int), "1000"),
		Description("The total number of data points in the history buffer")]
		public int BufferSize
		{
			set
			{
				xAxis.BufferSize	= value;
				BuildDisplayBuffer();
			}
		}

		/// <summary>
		/// If true, x-axis will use date/time units
		/// </summary>
		[Category("Behavior"),
		Browsable(true),
		DefaultValue(typeof(bool), "false"),
		Description("If true, x-axis will use date/time units")]
		public bool DateTimeMode
		{
			set
			{
				dateTimeMode = value;

				if(dateTimeMode != xAxis.DateTimeMode)
					xAxis.DateTimeMode = dateTimeMode;

				Invalidate();
			}
		}

		/// <summary>
		/// Display format of x-axis in Date/Time Mode
		/// </summary>
		[Category("Behavior"),
		Browsable(true),
		Description("Display format of x-axis in Date/Time Mode")]
		public DateLabelFormat DateTimeFormat
		{
			set
			{
				dateTimeFormat = value;

				Invalidate();
			}
		}

		/// <summary>
		/// The StripChart's Y-axis object
		/// </summary>
		[Browsable(true),
         TypeConverter("\r\n\t\t\t\tDratalin.HMI.AxisTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t\t"),
		Description("The StripChart's Y-axis object"),
		Category("StripChart Axes")]
		public Axis YAxis
		{
			set
			{
					yAxis = value;
			}
		}
	
		/// <summary>
		/// The StripChart's X-axis object
		/// </summary>
		[Browsable(true),
		TypeConverter("\r\n\t\t\t\tDratalin.HMI.ScrollableAxisTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t\t"),
		Description("The StripChart's X-axis object"),
		Category("StripChart Axes")]
		public ScrollableAxis XAxis
		{
			set
			{
				xAxis = value;
			}
		}

		/// <summary>
		/// Array of chart's data series objects
		/// </summary>
		[Browsable(true),
         TypeConverter("\r\n\t\t\t\tSystem.ComponentModel.CollectionConverter, System,\r\n\t\t\t\tVersion=2.0.0.0, Culture=neutral,\r\n\t\t\t\tPublicKeyToken=b77a5c561934e089\r\n\t\t\t"),
		Description("Array of chart's data series objects"),
		Category("StripChart Plots")]
		public Plot[] Plots
		{
			set
			{
				if (plots != null)
				{
					for(int i=0 ; i < plots.Length ; i++)
					{
						// Handlers are unhooked from the old plots before the array is replaced so
						// the old plots no longer call back into this chart.
						plots[i].Plot_Rebuild -= new EventHandler(this.OnPlot_Rebuild);
						plots[i].Plot_Redraw -= new EventHandler(this.OnPlot_Redraw);
							plots[i].Plot_AutoScale -= new AxisEventHandler(OnPlot_AutoScale);
					}
				}

				plots = value;

				InitPlots(plots);
				BuildDisplayBuffer();
			}
		}

		/// <summary>
		/// Setting Reset to any value will clear the strip chart's data and display
		/// </summary>
		[Browsable(false),
		Category("Behavior"),
		Description("Setting Reset to any value will clear the strip chart's data and display")]
		public object Reset
		{
			set
			{
				// Reset restores the axis to displaySize points starting at 0, with partition 10
				// and a 1000-point buffer.
				xAxis.DisplaySize = displaySize;

				// Properly initialize x-axis min/max
				xAxis.MinValue		= 0.0;
				xAxis.MaxValue		= displaySize;
				xAxis.Partition		= 10;
				xAxis.BufferSize	= 1000;

				historyMode = false;
				BuildDisplayBuffer();
				Invalidate();
			}
		}
		#region Device Driver Methods
		/// <summary>
		/// Handle the Disposing event - free's any native objects
		/// </summary>
		/// <param name="disposing">Dispose all managed objects too</param>
		protected override void Dispose( bool disposing )
		{
			// Dispose of data plots
			if (plots != null)
			{
				for(int i=0 ; i < plots.Length ; i++)
				{
					plots[i].Plot_Rebuild -= new EventHandler(this.OnPlot_Rebuild);
					plots[i].Plot_Redraw -= new EventHandler(this.OnPlot_Redraw);
					plots[i].Plot_AutoScale -= new AxisEventHandler(OnPlot_AutoScale);
					plots[i] = null;
				}
			}
			
			// Base class
			base.Dispose(disposing);
		}

		/// <summary>
		/// Take the current data set and flip it into the history buffer
		/// </summary>
		protected void SetHistoryMode()
		{
			// Set historyMode value
			HistoryMode = true;
		}
		
		/// <summary>
		/// Implement performing tasks here. Last run time passed has been
		/// converted to milliseconds in base class.
		/// </summary>
		protected override void RunBlock()
		{
			Debug.WriteLine("StripChart.RunBlock");

			// Auto scaling runs once every AutoScaleUpdateRate ticks; the counter is reset
			// whenever it reaches the rate.
			if (++AutoScaleUpdateCounter == AutoScaleUpdateRate)
			{
				AutoScaleUpdateCounter = 0;
				
					ApplyAutoScaling();
			}
			Invalidate();
			UpdateScrollBarLimits();
		}

		/// <summary>
		/// Handle the On Resize event
		/// </summary>
		/// <param name="e">Passed on to the base class</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}
		#endregion

		#region Methods
		/// <summary>
		/// This control does not handle OnMouseDown events
		/// </summary>
		/// <param name="e">Event Arguments</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
		}

		/// <summary>
		/// This control does not handle OnMouseMove events
		/// </summary>
		/// <param name="e">Event Arguments</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
		}
		
		/// <summary>
		/// Handle the case where HistoryMode changes from False to True
		/// </summary>
		protected void TransitionFromLiveModeToHistoryMode()
		{
			// History mode shows the whole buffer from x = 0. The live x position is saved
			// first, to return to.
			histReturnMinXValue = xAxis.MinValue;
			xAxis.MinValue = 0.0;
			xAxis.DisplaySize = xAxis.BufferSize;

			// Save the current data set
			RestoreDisplayBuffer();
			
			// Show display on history buffer
			ShowHistory();
		}
		
		/// <summary>
		/// Handle the case where HistoryMode changes from True to False
		/// </summary>
		protected void TransitionFromHistoryModeToLiveMode()
		{
			// Returns to the x position saved on entering history mode.
			xAxis.MinValue = histReturnMinXValue;
			xAxis.DisplaySize = displaySize;

			// Restore the normal live buffer
			UpdateDisplayBuffer();
		}



		/// <summary>
		/// The strip chart does not draw a caption.
		/// </summary>
		protected override void DrawCaption(Graphics g)
		{
		}
		
		/// <summary>
		/// Implement this functionality in order to draw the x-axis of the control
		/// </summary>
		protected override void DrawXAxis(Graphics g)
		{
			if(xAxis != null && xAxis.Visible == true)
				xAxis.Draw(g);
		}
		
		// draw the plots on the strip chart
		protected override void DrawPlots(Graphics g)
		{
			if (plots != null)
			{
				for (int i=0 ; i < plots.Length ; i++)
					plots[i].Draw(g);
			}
		}
		
		/// <summary>
		/// Apply auto scaling on any axis for which autoscale is enabled
		/// </summary>
		protected override void ApplyAutoScaling()
		{
			if (plots != null) 
			{
				// Only the first plot drives auto scaling, and only when it scales the Y axis.
				plots[0].WaveForm.AutoScale = autoScale == AutoScale.Auto;
				if (plots[0].WaveForm.AutoScale == true && plots[0].WaveForm.Axis == AxisSelect.Y)
				{
					yAxis.Fit(plots[0].WaveForm.Min, plots[0].WaveForm.Max);
				}
			}

			IncrementXAxis();
		}
		
		/// <summary>
		/// Setup the scroll bar settings
		/// </summary>
		protected void UpdateScrollBarLimits()
		{
		}
		
		/// <summary>
		/// Copy the live data, oldest first, into the display buffer of the first plot.
		/// </summary>
		protected void UpdateDisplayBuffer()
		{
			Debug.WriteLine(string.Format("Plots.Length {0}",plots.Length));
			Debug.WriteLine(string.Format("DisplaySize {0}",displaySize));
			// Copies the ring buffer oldest first. The slots from dataPtr to the end come first,
			// then those before it. With length 5 and dataPtr 2, the order is 2, 3, 4, 0, 1.
			for (int i=dataPtr ; i < plots[0].DataValue.Length; i++) 
			{
				plots[0].WaveForm.DataBuffer[i - dataPtr] = plots[0].DataValue[i];
			}
			for(int i=0 ; i < dataPtr ; i++)
			{
				plots[0].WaveForm.DataBuffer[i + (plots[0].DataValue.Length - dataPtr)] = plots[0].DataValue[i];
			}
			// Live, x is the sample number
			xShift = 0;
			plots[0].WaveForm.Start = sampleCount - plots[0].DataValue.Length;
		}
		
		/// <summary>
		/// Extract the data buffer out of all plots
		/// </summary>
		protected void UpdateDisplayWithHistory()
		{
			// Extract the history buffer out with respect to the
			// displayed points so we can graph the removed points
			for (int i=histDataPtr ; i < plots[0].HistoryValue.Length && i < xAxis.DisplaySize; i++) 
			{
				plots[0].WaveForm.DataBuffer[i-histDataPtr] = plots[0].HistoryValue[i];
			}
			// The wrapped part is placed using BufferSize, so HistoryValue and BufferSize are
			// assumed to be the same length.
			for(int i=0 ; i < histDataPtr ; i++)
				plots[0].WaveForm.DataBuffer[i+(xAxis.BufferSize-histDataPtr)] = plots[0].HistoryValue[i];
			// In history, x counts from the oldest sample kept
			xShift = Math.Max(0, sampleCount - plots[0].HistoryValue.Length);
			plots[0].WaveForm.Start = sampleCount - plots[0].HistoryValue.Length - xShift;
		}
		
		/// <summary>
		/// Just read out the data in the array - no rollover is applied here
		/// as the process is much simpler to analyze
		/// </summary>
		protected void UpdateDisplayWithNoHistory()
		{
			// Index 0 is never copied because the loop stops at i > 0.
			for (int i=RollOverDataPtr ; i > 0 ; --i) 
			{
				plots[0].WaveForm.DataBuffer[i] = plots[0].DataValue[i];
			}

			for(int i=0 ; i < xAxis.BufferSize-RollOverDataPtr ; i++)
				plots[0].WaveForm.DataBuffer[i+RollOverDataPtr] = 0;
		}
		
		/// <summary>
		/// For history mode, overwrite the current buffer with the 
		/// saved history buffer
		/// </summary>
		protected void ShowHistory()
		{
			UpdateDisplayWithHistory();

			// The front end will invalidate this control on it's own
			// after changing HistoryMode
		}
		
		/// <summary>
		/// Store the current buffer in the history Buffer
		/// </summary>
		protected void RestoreDisplayBuffer()
		{
			// Paint all of the non zero buffered valued,
			// rolling over the end back to the start
			for (int i=dataPtr ; i < plots[0].DataValue.Length ; ++i) 
			{
				// Unrolls the ring buffer oldest first into HistoryValue, which must be at least
				// as long as DataValue.
				plots[0].HistoryValue[i - dataPtr] = plots[0].DataValue[i];
			}
			for(int i=0 ; i < dataPtr ; i++)
				plots[0].HistoryValue[i + (plots[0].DataValue.Length - dataPtr)] = plots[0].DataValue[i];
		}

		/// <summary>
		/// Allocate the chart's data buffers
		/// </summary>
		protected void AllocateBuffers()
		{
			foreach (Plot plot in plots)
			{
				plot.DataValue = new double[xAxis.BufferSize];
				plot.HistoryValue = new double[xAxis.BufferSize];
				plot.WaveForm.DataBuffer = new double[xAxis.BufferSize];
			}
			dataTime = new DateTime[xAxis.BufferSize];
			dataPtr = 0;
			sampleCount = 0;
		}
		#endregion
	}
}
