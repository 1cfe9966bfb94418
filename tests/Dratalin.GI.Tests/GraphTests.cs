/*
 * Drives the Graph control through its properties, protected mouse handlers and file output, and
 * checks the results mostly by pixels of a DrawToBitmap rendering. FixedGraph turns auto-scale off
 * so that PX and PY can map data values in 0..10 straight to plot pixels. Near allows one pixel of
 * rounding around each expected point. TestGraph feeds synthetic mouse events into the handlers,
 * so zoom and marker drags run without a visible window.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dratalin.GI;
using Xunit;

public class GraphTests
{
	/// <summary>
	/// Reaches the graph's protected mouse handlers, as the user's mouse does.
	/// </summary>
	class TestGraph : Graph
	{
		/// <summary>
		/// Each event has a click count of 1 and a wheel delta of 0. Any word other than "down" or
		/// "move" is treated as a release.
		/// </summary>
		public void Mouse(string what, int x, int y, MouseButtons button = MouseButtons.Left)
		{
			MouseEventArgs e = new MouseEventArgs(button, 1, x, y, 0);
			if (what == "down") OnMouseDown(e);
			else if (what == "move") OnMouseMove(e);
			else OnMouseUp(e);
		}
	}

	static TestGraph NewGraph()
	{
		TestGraph g = new TestGraph();
		// A fixed size gives the layout room for the plot, and the white plot background gives
		// Near a known contrast.
		g.Size = new Size(400, 300);
		g.PlotBackgroundColor = Color.White;
		return g;
	}

	/// <summary>
	/// A graph with fixed ranges X 0..10, left Y 0..10, right Y 0..100.
	/// </summary>
	static TestGraph FixedGraph(params Plot[] plots)
	{
		TestGraph g = NewGraph();
		// With auto-scale off, the axes keep the maxima set below. Plots are replaced only when
		// some are given; otherwise the graph's own plots stay.
		g.XAxisAutoScale = g.YLeftAxisAutoScale = g.YRightAxisAutoScale = false;
		g.XAxis.MaxValue = 10;
		g.YLeftAxis.MaxValue = 10;
		if (plots.Length > 0)
			g.Plots = plots;
		return g;
	}

	static Bitmap Render(Graph g)
	{
		Bitmap bmp = new Bitmap(g.Width, g.Height);
		// The facts render once before they call PX or PY, because those helpers read
		// PlotRectangle.
		g.DrawToBitmap(bmp, new Rectangle(0, 0, g.Width, g.Height));
		return bmp;
	}

	/// <summary>
	/// Example: for a plot rectangle with Left 50 and Width 300, x = 2.5 gives 50 + 75 = 125. PY
	/// measures upward from Bottom in the same way.
	/// </summary>
	static int PX(Graph g, double x) { return g.PlotRectangle.Left + (int)Math.Round(x / 10 * g.PlotRectangle.Width); }
	static int PY(Graph g, double y) { return g.PlotRectangle.Bottom - (int)Math.Round(y / 10 * g.PlotRectangle.Height); }
	static bool Near(Bitmap bmp, int x, int y, Color c)
	{
		// The whole 3x3 block around the point is searched, so the point must lie at least one
		// pixel inside the bitmap.
		for (int dx = -1; dx <= 1; dx++)
			for (int dy = -1; dy <= 1; dy++)
				if (bmp.GetPixel(x + dx, y + dy).ToArgb() == c.ToArgb())
					return true;
		return false;
	}

	static Plot NewPlot(Color color, PlotType type, int axis)
	{
		Plot p = new Plot();
		p.Color = color;
		p.PlotType = type;
		p.YAxisIndex = axis;
		// A width of 3 makes lines thick enough for Near to hit them.
		p.LineWidth = 3;
		return p;
	}

	[Fact]
	public void G1_PlotsDrawInTheirColourOnTheirAxisAndInAlarmColourPastTheAlarm()
	{
		Plot left = NewPlot(Color.Blue, PlotType.Line, 0), right = NewPlot(Color.Green, PlotType.Line, 1);
		left.HighAlarmEnable = true;
		left.HighAlarmValue = 7;
		left.HighAlarmColor = Color.Red;
		TestGraph g = FixedGraph(left, right);
		g.XValues = new double[] { 0, 5, 6, 10 };
		// Each YValues row is one plot and each column pairs with an XValues entry. Plot 0 passes
		// 7 between x = 5 and x = 6, so x = 8 (value 9) must be red while x = 2 (value 5) stays
		// blue. The right plot's 20 on a 0..100 axis sits at 2 on the 0..10 pixel scale.
		g.YValues = new double[,] { { 5, 5, 9, 9 }, { 20, 20, 20, 20 } };
		Bitmap bmp = Render(g);
		Assert.True(Near(bmp, PX(g, 2), PY(g, 5), Color.Blue));
		Assert.True(Near(bmp, PX(g, 8), PY(g, 9), Color.Red));
		Assert.True(Near(bmp, PX(g, 3), PY(g, 2), Color.Green)); // 20 of 0..100 on the right axis
		right.Visible = false;
		g.Plots = new Plot[] { left, right };
		// After the right plot is hidden, its point at x = 3 must show no green.
		Assert.False(Near(Render(g), PX(g, 3), PY(g, 2), Color.Green));
	}

	[Fact]
	public void G1_BarsAndSymbolsTakeTheAlarmColourPerValue()
	{
		Plot bars = NewPlot(Color.Blue, PlotType.Bar, 0), symbols = NewPlot(Color.Green, PlotType.Symbols, 0);
		bars.LowAlarmEnable = symbols.HighAlarmEnable = true;
		bars.LowAlarmValue = 3;
		symbols.HighAlarmValue = 8;
		TestGraph g = FixedGraph(bars, symbols);
		g.XValues = new double[] { 2, 6 };
		g.YValues = new double[,] { { 2, 6 }, { 9, 7 } };
		Bitmap bmp = Render(g);
		// At x = 6 the bar value 6 is above the low alarm of 3, so the bar is blue. At x = 2 the
		// value 2 is below it and takes LowAlarmColor. Both samples lie 10 pixels left of the bar
		// position, inside each bar's height. The symbol at 9 exceeds 8 and takes HighAlarmColor,
		// while 7 stays green.
		Assert.True(Near(bmp, PX(g, 6) - 10, PY(g, 3), Color.Blue));
		Assert.True(Near(bmp, PX(g, 2) - 10, PY(g, 1), bars.LowAlarmColor));
		Assert.True(Near(bmp, PX(g, 2), PY(g, 9), symbols.HighAlarmColor));
		Assert.True(Near(bmp, PX(g, 6), PY(g, 7), Color.Green));
	}

	[Fact]
	public void G1_DataFormsBuildRecordsOfXAndOneYPerPlot()
	{
		TestGraph g = NewGraph();
		g.Plots = new Plot[] { new Plot(), new Plot() };
		string file = Path.GetTempFileName();
		// With one X row per plot, each record holds every X and then every Y at that index.
		// Example: index 0 gives X 0 and 2, then Y 5 and 7.
		g.XSeriesValues = new double[,] { { 0, 1 }, { 2, 3 } };
		g.YValues = new double[,] { { 5, 6 }, { 7, 8 } };
		g.SaveToTextFile(file, false, 0, "", " ");
		Assert.Equal(new string[] { "0 2 5 7 ", "1 3 6 8 " }, File.ReadAllLines(file));
		// The first XYValues row is the X data and each later row is one plot's Y data, so the
		// records read "4 1 3" and "5 2 4".
		g.XYValues = new double[,] { { 4, 5 }, { 1, 2 }, { 3, 4 } };
		g.SaveToTextFile(file, false, 0, "", " ");
		Assert.Equal(new string[] { "4 1 3 ", "5 2 4 " }, File.ReadAllLines(file));
		g.YValues = new double[,] { { 1, 2, 3 }, { 4, 5, 6 } }; // no X of this length: X = index
		g.SaveToTextFile(file, false, 0, "", " ");
		// Record 2 is the index itself, followed by the third Y value of each plot.
		Assert.Equal("2 3 6 ", File.ReadAllLines(file)[2]);
		DateTime t = new DateTime(2024, 3, 4, 5, 6, 0);
		g.XAxis.DateTimeFormat = "HH:mm";
		// Date X series are written with the X axis DateTimeFormat, one per plot row, ahead of the
		// numeric Y values.
		g.XSeriesDateValues = new DateTime[,] { { t, t, t }, { t, t, t } };
		g.SaveToTextFile(file, false, 0, "", " ");
		Assert.Equal("05:06 05:06 1 4 ", File.ReadAllLines(file)[0]);
		File.Delete(file);
	}

	[Fact]
	public void G1_XLabelsCentredPutOneRecordInTheMiddleOfEachSlot()
	{
		TestGraph g = FixedGraph(NewPlot(Color.Blue, PlotType.Bar, 0));
		g.XAxis.CenterLabels = true;
		g.YValues = new double[,] { { 4, 8 } };
		g.XLabels = new string[] { "a", "b" };
		Bitmap bmp = Render(g);
		Rectangle r = g.PlotRectangle;
		// With centred labels, two records make two slots, so the bars stand at a quarter and at
		// three quarters of the width. Bar 4 reaches PY 3 but not PY 6, and bar 8 reaches PY 7.
		Assert.True(Near(bmp, r.Left + r.Width / 4, PY(g, 3), Color.Blue));
		Assert.True(Near(bmp, r.Left + 3 * r.Width / 4, PY(g, 7), Color.Blue));
		Assert.False(Near(bmp, r.Left + r.Width / 4, PY(g, 6), Color.Blue));
		g.XLabels = null;
		Assert.Equal(LabelFormat.Default, g.XAxis.LabelFormat);
	}

	[Fact]
	public void G2_PartsAreLaidOutAroundThePlotAndTheirChangesRepaint()
	{
		TestGraph g = NewGraph();
		g.Title = new Title(true, "Title", new Font("Arial", 12), Color.Black);
		g.Legend = new Legend(true, new Font("Arial", 8), Color.Black, Color.Yellow, LegendPlacement.Left);
		g.PlotBackgroundColor = Color.Cyan;
		g.BackColor = Color.Pink;
		g.Border = new Border(BorderStyle.FixedSingle, Color.Navy, Color.Gray, 2);
		Bitmap bmp = Render(g);
		Rectangle plot = g.PlotRectangle, title = g.TitleRectangle, legend = g.LegendRectangle;
		Assert.True(title.Bottom <= plot.Top && title.Height > 0);
		// The left legend sits before the left Y axis strip, and the axis strips touch the plot on
		// its left and bottom edges.
		Assert.True(legend.Right <= g.LeftYAxisRectangle.Left && legend.Width > 0);
		Assert.Equal(plot.Left, g.LeftYAxisRectangle.Right);
		Assert.Equal(plot.Bottom, g.XAxisRectangle.Top);
		Assert.Equal(0, g.RightYAxisRectangle.Width); // the right axis is hidden by default
		Assert.Equal(Color.Cyan.ToArgb(), bmp.GetPixel(plot.X + plot.Width / 2, plot.Y + plot.Height / 2).ToArgb());
		Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(legend.X + 2, legend.Y + 2).ToArgb());
		// The 2-pixel FixedSingle border colours the left edge, and the control's BackColor shows
		// between the legend and the bottom.
		Assert.Equal(Color.Navy.ToArgb(), bmp.GetPixel(1, 150).ToArgb());
		Assert.Equal(Color.Pink.ToArgb(), bmp.GetPixel(legend.Right + 1, 290).ToArgb());

		// Reading Handle creates the window, and a control without a handle raises no Invalidated
		// event.
		IntPtr handle = g.Handle;
		int invalidated = 0;
		g.Invalidated += delegate { invalidated++; };
		// The part is changed in place, so the graph must be listening to its parts to repaint.
		g.Legend.Location = LegendPlacement.Right;
		Assert.True(invalidated > 0);
		Render(g);
		Assert.True(g.LegendRectangle.Left >= g.PlotRectangle.Right);
	}

	[Fact]
	public void G3_AutoScaleFitsTheAxesToTheDataAndOffKeepsMinMax()
	{
		TestGraph g = NewGraph();
		g.XValues = new double[] { 2, 5, 8 };
		g.YValues = new double[,] { { 3, 97, 50 } };
		// Auto-scale, on by default, fits X to the data exactly (2..8) but widens Y from 3..97 to
		// 0..100. The later data 20..40 gives a minimum of 20, so line plots are not pinned to 0.
		// Bars are pinned to 0. A logarithmic axis gives 10..100 for the same data.
		Assert.Equal(2, g.XAxis.MinValue);
		Assert.Equal(8, g.XAxis.MaxValue);
		Assert.Equal(0, g.YLeftAxis.MinValue);
		Assert.Equal(100, g.YLeftAxis.MaxValue);
		g.YValues = new double[,] { { 20, 30, 40 } };
		Assert.Equal(20, g.YLeftAxis.MinValue);
		g.Plots = new Plot[] { NewPlot(Color.Blue, PlotType.Bar, 0) };
		Assert.Equal(0, g.YLeftAxis.MinValue);   // bars stand on 0
		g.YLeftAxis.AxisType = AxisType.Logarithmic;
		Assert.Equal(10, g.YLeftAxis.MinValue);
		Assert.Equal(100, g.YLeftAxis.MaxValue);

		// Once auto-scale is off, new data leaves the hand-set limits in place.
		g.YLeftAxisAutoScale = false;
		g.YLeftAxis.MinValue = -50;
		g.YLeftAxis.MaxValue = 500;
		g.YValues = new double[,] { { 1, 2, 3 } };
		Assert.Equal(-50, g.YLeftAxis.MinValue);
		Assert.Equal(500, g.YLeftAxis.MaxValue);
	}

	[Fact]
	public void G4_AddPointClearSuspendResumeAndOperate()
	{
		TestGraph g = NewGraph();
		IntPtr handle = g.Handle;
		int invalidated = 0;
		g.Invalidated += delegate { invalidated++; };
		// While layout is suspended, added points neither repaint nor rescale, and X keeps its
		// initial maximum of 100. ResumeLayout then repaints and fits X to 1..3.
		g.SuspendLayout();
		g.AddPoint(1.0, new double[] { 5 });
		g.AddPoint(new double[] { 3.0 }, new double[] { 7 });
		Assert.Equal(0, invalidated);
		Assert.Equal(100, g.XAxis.MaxValue);
		g.ResumeLayout();
		Assert.True(invalidated > 0);
		Assert.Equal(1, g.XAxis.MinValue);
		Assert.Equal(3, g.XAxis.MaxValue);

		DateTime t = new DateTime(2024, 1, 2, 3, 0, 0);
		g.Clear();
		// Adding DateTime points switches the X label format to DateTime and sets the date limits
		// instead of the numeric ones.
		g.AddPoint(t, new double[] { 1 });
		g.AddPoint(new DateTime[] { t.AddHours(1) }, new double[] { 2 });
		Assert.Equal(LabelFormat.DateTime, g.XAxis.LabelFormat);
		Assert.Equal(t, g.XAxis.MinDateValue);
		Assert.Equal(t.AddHours(1), g.XAxis.MaxDateValue);

		object sender = null;
		g.CursorChanged += delegate(object s, EventArgs e) { sender = s; };
		// Operate raises CursorChanged with an object array as the sender, here holding one entry.
		g.Operate();
		Assert.Single((object[])sender);
	}

	[Fact]
	public void G5_DragZoomsInZoomOutStepsBackZoomNormalRestores()
	{
		TestGraph g = FixedGraph();
		g.YValues = new double[,] { { 1, 2, 3 } };
		Render(g);
		string events = "";
		g.ZoomedIn += delegate { events += "in "; };
		g.ZoomedOut += delegate { events += "out "; };
		g.ZoomedNormal += delegate { events += "normal"; };
		// Dragging from (2.5, 7.5) to (7.5, 2.5) zooms both axes to 2.5..7.5. The next drag spans
		// the left half of the view, whose middle now reads 5, so X becomes 2.5..5. ZoomOut steps
		// back one level to 7.5, and ZoomNormal restores 0..10.
		g.Mouse("down", PX(g, 2.5), PY(g, 7.5));
		g.Mouse("move", PX(g, 7.5), PY(g, 2.5));
		g.Mouse("up", PX(g, 7.5), PY(g, 2.5));
		Assert.Equal(2.5, g.XAxis.MinValue, 1);
		Assert.Equal(7.5, g.XAxis.MaxValue, 1);
		Assert.Equal(2.5, g.YLeftAxis.MinValue, 1);
		g.Mouse("down", PX(g, 0), PY(g, 10));
		// A press and a release with no move in between are enough for a zoom.
		g.Mouse("up", PX(g, 5), PY(g, 0));
		Assert.Equal(5, g.XAxis.MaxValue, 1);
		g.ZoomOut();
		Assert.Equal(7.5, g.XAxis.MaxValue, 1);
		g.Mouse("down", PX(g, 0), PY(g, 10));
		g.Mouse("up", PX(g, 5), PY(g, 0));
		g.ZoomNormal();
		Assert.Equal(0, g.XAxis.MinValue);
		Assert.Equal(10, g.XAxis.MaxValue);
		Assert.Equal("in in out in normal", events);

		g.AllowZoomMenu = true;
		g.ZoomOutMenu = "Back";
		// With AllowZoomMenu on, a right press builds a context menu whose first item is "Zoom
		// Normal" and whose second item takes the ZoomOutMenu text. With it off, the same press
		// leaves no menu.
		g.Mouse("down", 200, 150, MouseButtons.Right);
		Assert.Equal("Zoom Normal", g.ContextMenu.MenuItems[0].Text);
		Assert.Equal("Back", g.ContextMenu.MenuItems[1].Text);
		g.AllowZoomMenu = false;
		g.Mouse("down", 200, 150, MouseButtons.Right);
		Assert.Null(g.ContextMenu);

		// With AllowZoom off, a drag leaves the axis unchanged.
		g.AllowZoom = false;
		g.Mouse("down", PX(g, 0), PY(g, 10));
		g.Mouse("up", PX(g, 5), PY(g, 0));
		Assert.Equal(10, g.XAxis.MaxValue);
	}

	[Fact]
	public void G6_ScrollbarPansTheAxisWithinItsRange()
	{
		TestGraph g = FixedGraph();
		g.YValues = new double[,] { { 1, 2, 3 } };
		Render(g);
		int hidden = g.PlotRectangle.Height;
		g.XAxisScrollbar = new AxisScrollbar(ScrollMode.Show, 0, 1000);
		g.XAxis.MaxValue = 100;
		Render(g);
		// The shown scrollbar takes height from the plot.
		Assert.True(g.PlotRectangle.Height < hidden);
		HScrollBar bar = null;
		foreach (Control c in g.Controls)
			if (c is HScrollBar)
				bar = (HScrollBar)c;
		// The bar sits directly under the X axis strip and spans the plot width.
		Assert.Equal(g.XAxisRectangle.Bottom, bar.Top);
		Assert.Equal(g.PlotRectangle.Width, bar.Width);
		// OnScroll is protected, so reflection raises it as a user drag would. Thumb position 500
		// centres the 100-wide window over the 0..1000 scrollbar range, giving 450..550.
		typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, 500) });
		Assert.Equal(450, g.XAxis.MinValue, 6);
		Assert.Equal(550, g.XAxis.MaxValue, 6);
		g.XAxisAutoScale = true;
		g.AddPoint(3.0, new double[] { 4 });   // the pan holds while data comes in, until ZoomNormal
		Assert.Equal(550, g.XAxis.MaxValue, 6);
		g.ZoomNormal();
		// Only after ZoomNormal does auto-scale fit X to the single point at 3.
		Assert.Equal(3, g.XAxis.MaxValue);
	}

	[Fact]
	public void G7_MarkerIsDrawnDraggedAndReportsTheValuesAtItsNewPlace()
	{
		TestGraph g = FixedGraph();
		// The data pairs x = 0, 2, .., 10 with y = x / 2. The marker at x = 2 draws a line through
		// mid-plot, and with MarkerSize 20 there is still red 8 pixels to its right at the top
		// edge.
		g.XValues = new double[] { 0, 2, 4, 6, 8, 10 };
		g.YValues = new double[,] { { 0, 1, 2, 3, 4, 5 } };
		g.Markers = new Marker[] { new Marker(Color.Red, true) };
		g.MarkerSize = 20;
		g.SetMarkerPosition(0, 2.0);
		Bitmap bmp = Render(g);
		Assert.True(Near(bmp, PX(g, 2), PY(g, 5), Color.Red));
		Assert.True(Near(bmp, PX(g, 2) + 8, g.PlotRectangle.Top + 1, Color.Red));

		object cursor = null, marker = null;
		g.CursorChanged += delegate(object s, EventArgs e) { cursor = s; };
		g.Markers[0].MarkerChanged += delegate(object s, EventArgs e) { marker = s; };
		// The marker line is grabbed at x = 2 and released at x = 6. CursorChanged ends up with
		// 1.0, the Y at x = 2, and MarkerChanged carries 3.0, the Y at x = 6.
		g.Mouse("down", PX(g, 2), PY(g, 5));
		g.Mouse("move", PX(g, 6), PY(g, 5));
		g.Mouse("up", PX(g, 6), PY(g, 5));
		Assert.Equal(1.0, ((object[])cursor)[0]);
		Assert.Equal(3.0, ((object[])marker)[0]);
		bmp = Render(g);
		Assert.True(Near(bmp, PX(g, 6), PY(g, 5), Color.Red));
		Assert.False(Near(bmp, PX(g, 2), PY(g, 5), Color.Red));
		Assert.Equal(0, g.XAxis.MinValue); // a marker drag does not zoom
	}

	[Fact]
	public void G8_BeforePlotPaintDrawsUnderThePlots()
	{
		TestGraph g = FixedGraph(NewPlot(Color.Blue, PlotType.Line, 0));
		g.YValues = new double[,] { { 5, 5 } };
		g.XValues = new double[] { 0, 10 };
		Rectangle clip = Rectangle.Empty;
		// The handler receives the plot rectangle as its clip, and its yellow fill must survive
		// under the blue line drawn afterwards.
		g.BeforePlotPaint += delegate(object s, PaintEventArgs e)
		{
			clip = e.ClipRectangle;
			e.Graphics.FillRectangle(Brushes.Yellow, e.ClipRectangle);
		};
		Bitmap bmp = Render(g);
		Assert.Equal(g.PlotRectangle, clip);
		Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(PX(g, 5), PY(g, 8)).ToArgb());
		Assert.True(Near(bmp, PX(g, 5), PY(g, 5), Color.Blue));
	}

	[Fact]
	public void G9_SavesTheDisplayedRecordsAndThePicture()
	{
		TestGraph g = FixedGraph();
		// With X limited to 0..2, only the three displayed records of four are saved. With the
		// flag false, the X value leads each record; with it true, X is left out. The third
		// argument sets the number of decimals, and the last two wrap each value.
		g.XAxis.MaxValue = 2;
		g.XValues = new double[] { 0, 1, 2, 3 };
		g.YValues = new double[,] { { 5, 6, 7, 8 }, { 1, 2, 3, 4 } };
		g.Plots = new Plot[] { new Plot(), new Plot() };
		string file = Path.GetTempFileName();
		g.SaveToTextFile(file, false, 2, "[", "]");
		Assert.Equal(new string[] { "[0.00][5.00][1.00]", "[1.00][6.00][2.00]", "[2.00][7.00][3.00]" }, File.ReadAllLines(file));
		g.SaveToTextFile(file, true, 0, "", ";");
		Assert.Equal(new string[] { "5;1;", "6;2;", "7;3;" }, File.ReadAllLines(file));

		g.PlotBackgroundColor = Color.Orange;
		// Format 7 produces a PNG and format 0 a BMP. The orange pixel inside the plot shows the
		// saved picture is the graph's rendering.
		g.SaveToImageFile(file, 7);
		using (Bitmap png = new Bitmap(file))
		{
			Assert.Equal(ImageFormat.Png, png.RawFormat);
			Assert.Equal(Color.Orange.ToArgb(), png.GetPixel(PX(g, 1) + 3, PY(g, 9)).ToArgb());
		}
		g.SaveToImageFile(file, 0);
		using (Bitmap bmp = new Bitmap(file))
			Assert.Equal(ImageFormat.Bmp, bmp.RawFormat);
		File.Delete(file);
	}

	[Fact]
	public void EmptyGraphPaints()
	{
		TestGraph g = NewGraph();
		// With no plots, painting, zoom calls and a click must all complete, and the plot area
		// stays the background colour.
		g.Plots = new Plot[0];
		Bitmap bmp = Render(g);
		Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(g.PlotRectangle.X + 5, g.PlotRectangle.Y + 5).ToArgb());
		g.ZoomOut();
		g.ZoomNormal();
		g.Mouse("down", 200, 150);
		g.Mouse("up", 200, 150);
	}
}
