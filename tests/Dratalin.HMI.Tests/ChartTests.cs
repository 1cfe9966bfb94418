/*
 * Exercises the HMI chart controls (strip chart, XY graph, bar, percent bar and pie) by setting
 * values and painting each control to a bitmap. Count tallies exact-colour pixels within a band of
 * rows, and Differ reports whether two renderings differ in a band. Together they check colour
 * shares and label changes without exact coordinates. The strip chart facts cover the scrolling
 * window, the ring buffer, history mode, input checks, reset and date labels.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dratalin.HMI;
using Xunit;

public class ChartTests
{
	class Pie : PieChart
	{
		/// <summary>
		/// This raises the protected OnMouseDown as a left click would.
		/// </summary>
		public void Down(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
	}

	static Bitmap Paint(Control c)
	{
		var bmp = new Bitmap(c.Width, c.Height);
		c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
		return bmp;
	}

	static int Count(Bitmap bmp, Color color, int top = 0, int bottom = -1)
	{
		int n = 0;
		// A negative bottom means counting to the bitmap's last row.
		for (int y = top; y < (bottom < 0 ? bmp.Height : bottom); y++)
			for (int x = 0; x < bmp.Width; x++)
				if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
					n++;
		return n;
	}

	static bool Differ(Bitmap a, Bitmap b, int top, int bottom)
	{
		for (int y = top; y < bottom; y++)
			for (int x = 0; x < a.Width; x++)
				if (a.GetPixel(x, y) != b.GetPixel(x, y))
					return true;
		return false;
	}

	[Fact]
	public void StripChartScrollsSamplesAndShowsHistory()
	{
		var chart = new StripChart { Width = 400, Height = 250 };
		var x = new ScrollableAxis(AxisPlacement.Bottom);
		var y = new Axis(AxisPlacement.Left);
		chart.XAxis = x;
		chart.YAxis = y;
		chart.Plots = new[] { new Plot { Color = Color.Red } };
		for (int i = 0; i < 150; i++)
			chart.Value = new double[] { i % 20 };
		// After 150 single samples, the X window covers the latest 100, 50..150.
		Assert.Equal(50, x.MinValue);
		Assert.Equal(150, x.MaxValue);

		// autoscale widens 0..19 to five whole steps, so the 0-decimal labels read 0, 5, .. 25
		chart.Operate();
		Assert.Equal(0, y.MinValue);
		Assert.Equal(25, y.MaxValue);
		Assert.True(Count(Paint(chart), Color.Red) > 200);

		// History mode shows the whole 0..1000 range and stays put as values arrive. Leaving it
		// returns to the live window.
		chart.HistoryMode = true;
		Assert.Equal(0, x.MinValue);
		Assert.Equal(1000, x.MaxValue);
		chart.Value = new double[] { 5 };
		Assert.Equal(0, x.MinValue);

		chart.HistoryMode = false;
		Assert.Equal(50, x.MinValue);
		Assert.Equal(150, x.MaxValue);
	}

	[Fact]
	public void StripChartRingBufferUnrollsOldestFirst()
	{
		var chart = new StripChart { BufferSize = 20, DisplaySize = 5 };
		var plot = new Plot();
		chart.Plots = new[] { plot };
		// batches of three cross the end of the buffer
		for (int i = 0; i < 27; i += 3)
			chart.Value = new double[] { i, i + 1, i + 2 };
		// Nine batches of three give 27 samples in a 20-slot buffer, so 7..26 remain. DataBuffer
		// and HistoryValue both read them oldest first.
		var last20 = Enumerable.Range(7, 20).Select(i => (double)i).ToArray();
		Assert.Equal(last20, plot.WaveForm.DataBuffer);

		chart.HistoryMode = true;
		Assert.Equal(last20, plot.HistoryValue);
		Assert.Equal(last20, plot.WaveForm.DataBuffer);
	}

	[Fact]
	public void StripChartRejectsNonArrayAndResetClears()
	{
		var chart = new StripChart { Width = 300, Height = 200 };
		var x = new ScrollableAxis(AxisPlacement.Bottom);
		var plot = new Plot();
		var plots = new[] { plot };
		chart.XAxis = x;
		chart.Plots = plots;
		// The scalar must throw exactly System.Exception, because Assert.Throws does not accept
		// derived types.
		Assert.Throws<Exception>(() => chart.Value = 5.0);

		// An empty array changes nothing, and operating and painting still work.
		chart.Value = new double[0];
		chart.Operate();
		Paint(chart);
		Assert.Equal(0, x.MinValue);

		chart.Value = new double[200];
		chart.Value = new double[] { 7, 8 };
		// 200 zeros plus two values make 202 samples, so the window starts at 102. Reset zeroes
		// the data and the window, and the next value lands first.
		Assert.Equal(102, x.MinValue);
		chart.Reset = true;
		Assert.Equal(0, x.MinValue);
		Assert.All(plot.DataValue, v => Assert.Equal(0, v));
		chart.Value = new double[] { 4 };
		Assert.Equal(4, plot.DataValue[0]);

		// the same plots given again stay in the caller's array and are joined again
		chart.Plots = plots;
		Assert.Same(plot, plots[0]);
		chart.Value = new double[] { 6 };
		Assert.Equal(6, plot.DataValue[0]);
	}

	[Fact]
	public void StripChartDateTimeModeLabelsTheXAxis()
	{
		var chart = new StripChart { Width = 400, Height = 200, BorderStyle = BorderStyle.None };
		chart.Value = new double[] { 1, 2, 3 };
		Bitmap numbers = Paint(chart);
		chart.DateTimeMode = true;
		Bitmap times = Paint(chart);
		chart.DateTimeFormat = DateLabelFormat.Date;
		Bitmap dates = Paint(chart);
		// the label row under the plot changes
		Assert.True(Differ(numbers, times, 150, 200));
		Assert.True(Differ(times, dates, 150, 200));

		// the widest labels (date and time) still end inside the control
		chart.DateTimeFormat = DateLabelFormat.DateAndTime;
		Bitmap both = Paint(chart);
		// Columns 0 and 399 stay light across the label rows, so no label ink reaches the edges.
		// BorderStyle None keeps a frame from darkening them.
		for (int y = 150; y < 200; y++)
			Assert.True(both.GetPixel(0, y).GetBrightness() > 0.5 && both.GetPixel(399, y).GetBrightness() > 0.5);
	}

	[Fact]
	public void XYGraphPlotsGraphsAndAutoScalesBothAxes()
	{
		var chart = new XYGraph { Width = 300, Height = 200 };
		var x = new Axis(AxisPlacement.Bottom);
		var y = new Axis(AxisPlacement.Left);
		chart.XAxis = x;
		chart.YAxis = y;
		var graphs = new[] { new Graph(Color.Red, true), new Graph(Color.Blue, true) };
		chart.Graphs = graphs;
		// The first row is X and each later row is one graph's Y. X 1..3 scales to 1..6 and Y
		// -4..9 to -5..20, and the later data scales to 10..35 and 0..25.
		chart.XYValues = new double[,] { { 1, 2, 3 }, { 5, 6, 7 }, { -4, 0, 9 } };
		Assert.Equal(new[] { 1.0, 6, -5, 20 }, new[] { x.MinValue, x.MaxValue, y.MinValue, y.MaxValue });
		Bitmap bmp = Paint(chart);
		Assert.True(Count(bmp, Color.Red) > 50);
		Assert.True(Count(bmp, Color.Blue) > 50);

		chart.XValues = new double[] { 10, 20, 30 };
		chart.YValues = new double[,] { { 1, 1, 1 }, { 2, 2, 12 } };
		Assert.Equal(new[] { 10.0, 35, 0, 25 }, new[] { x.MinValue, x.MaxValue, y.MinValue, y.MaxValue });
		// A graph's own change repaints.
		int invalidated = 0;
		// CreateControl gives the chart a handle so Invalidated fires; each graph change then
		// causes one invalidation.
		chart.CreateControl();
		chart.Invalidated += (s, e) => invalidated++;
		graphs[1].Y = new double[] { 2, 2, 42 };
		graphs[0].Color = Color.Green;
		Assert.Equal(2, invalidated);

		// With AutoScale.None, new X data keeps the last limits.
		chart.AutoScale = AutoScale.None;
		chart.XValues = new double[] { 0, 100, 200 };
		Assert.Equal(10, x.MinValue);
		Assert.Equal(35, x.MaxValue);
	}

	[Fact]
	public void BarChartDrawsBarsInTheirColorsFromZero()
	{
		var chart = new BarChart { Width = 300, Height = 200 };
		var y = new Axis(AxisPlacement.Left);
		chart.YAxis = y;
		chart.BarColors = new[] { Color.Red, Color.Lime };
		chart.XLabels = new[] { "a", "b", "c" };
		chart.Value = new double[,] { { 1, 2, 3 }, { 10, -5, 20 } };
		// The Y axis fits -5..20. Red bars 10 and 20 total 30 units against lime's 5, so the pixel
		// ratio should be near 6.
		Assert.Equal(-5, y.MinValue);
		Assert.Equal(20, y.MaxValue);
		Bitmap bmp = Paint(chart);
		int red = Count(bmp, Color.Red), lime = Count(bmp, Color.Lime);
		// bars 1 and 3 (colours repeat) are 30 units high, bar 2 is 5
		Assert.InRange(red / (double)lime, 5, 7);

		chart.Value = new double[2, 0];
		// An empty value array draws no bars.
		Assert.Equal(0, Count(Paint(chart), Color.Red));
	}

	[Fact]
	public void PercentBarChartDrawsSharesOfTheTotal()
	{
		var chart = new PercentBarChart { Width = 200, Height = 200, BarColors = new[] { Color.Red, Color.Lime }, Values = new double[] { 25, 75 } };
		Bitmap bmp = Paint(chart);
		// Shares 25 and 75 should give lime about three times the red pixels. The caption then
		// draws blue in the top 20 rows.
		Assert.InRange(Count(bmp, Color.Lime) / (double)Count(bmp, Color.Red), 2.8, 3.2);

		chart.CaptionText = "Share";
		chart.CaptionVisible = true;
		chart.CaptionColor = Color.Blue;
		Assert.True(Count(Paint(chart), Color.Blue, 0, 20) > 10);

		chart.Values = new double[] { 0, 0 };
		// All-zero values draw no share.
		Assert.Equal(0, Count(Paint(chart), Color.Lime));
	}

	[Fact]
	public void PieChartClickSelectsSlice()
	{
		var pie = new Pie { Width = 200, Height = 200, BorderStyle = BorderStyle.None, SliceColors = new[] { Color.Red, Color.Lime }, Values = new double[] { 25, 75 } };
		Bitmap bmp = Paint(pie);
		// the first slice runs from twelve to three o'clock
		Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(115, 85).ToArgb());
		Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(85, 115).ToArgb());
		Assert.Equal(-1, pie.SliceIndex);

		int clicks = 0;
		pie.SliceClicked += (s, e) => clicks++;
		pie.Down(85, 115);
		Assert.Equal(1, pie.SliceIndex);
		pie.Down(115, 85);
		Assert.Equal(0, pie.SliceIndex);
		// A click outside the pie keeps the index and raises no SliceClicked, so only two clicks
		// count.
		pie.Down(2, 2);
		Assert.Equal(0, pie.SliceIndex);
		Assert.Equal(2, clicks);
	}

	[Fact]
	public void BaseGraphDrawsFrameGridsAndOperateScales()
	{
		var chart = new XYGraph { Width = 300, Height = 200, PlotBackgroundColor = Color.Yellow, BorderColor = Color.Blue, BorderSize = 2 };
		var y = new Axis(AxisPlacement.Left);
		var graph = new Graph(Color.Black, true);
		var grid = new Grid(true, Color.Magenta);
		chart.YAxis = y;
		chart.Graphs = new[] { graph };
		chart.MajorGrid = grid;
		Bitmap bmp = Paint(chart);
		// The 2-pixel blue border covers x = 1, and the caption takes space from the yellow plot
		// area.
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(1, 100).ToArgb());
		int plotArea = Count(bmp, Color.Yellow);
		Assert.True(plotArea > 10000);
		Assert.True(Count(bmp, Color.Magenta) > 500);

		grid.Visible = false;
		chart.Caption = "Caption";
		bmp = Paint(chart);
		Assert.Equal(0, Count(bmp, Color.Magenta));
		Assert.True(Count(bmp, Color.Yellow) < plotArea - 1000);

		graph.X = new double[] { 0, 1 };
		graph.Y = new double[] { 100, 200 };
		// Assigning data leaves the axis at its maximum of 100; only Operate fits it to 100..200.
		Assert.Equal(100, y.MaxValue);
		chart.Operate();
		Assert.Equal(100, y.MinValue);
		Assert.Equal(200, y.MaxValue);
	}
}
