/*
 * Draws axes and plot symbols onto small bitmaps through the protected drawing methods, then
 * compares the results by pixel. BottomAxis and SideAxis reach DrawBottom, DrawLeft and DrawRight
 * with fixed rectangles. Custom builds an axis whose labels are given explicitly, so an axis with
 * computed labels is checked by requiring identical pixels from both. InkBounds and Bounds reduce
 * a picture to the box of its drawn or colour-matched pixels for layout checks. The last facts
 * paint whole Graph controls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Dratalin.GI;
using Xunit;

public class PartsTests
{
	class BottomAxis : XAxis
	{
		public Bitmap Render(int seriesCount)
		{
			// The bitmap is one pixel wider than the 200-wide rectangle, so the axis line's right
			// end at x = 200 can be sampled.
			return PartsTests.Render(201, 50, g => DrawBottom(g, new Rectangle(0, 0, 200, 50), seriesCount));
		}
	}

	class SideAxis : YAxis
	{
		public SideAxis(AxisPlacement ap) : base(ap) { }
		public Bitmap Render()
		{
			// The 10-pixel margins above and below the 100-high rectangle leave room for the
			// labels at the axis ends.
			return PartsTests.Render(61, 121, g => { if (Placement == AxisPlacement.Left) DrawLeft(g, new Rectangle(0, 10, 60, 100)); else DrawRight(g, new Rectangle(0, 10, 60, 100)); });
		}
	}

	static Bitmap Render(int w, int h, Action<Graphics> draw)
	{
		Bitmap bmp = new Bitmap(w, h);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			draw(g);
		}
		return bmp;
	}

	/// <summary>
	/// Any channel below 200 counts as drawn, so antialiased edges count too.
	/// </summary>
	static bool Ink(Color c) { return c.R < 200 || c.G < 200 || c.B < 200; }

	// Bounding box of everything not white.
	static Rectangle InkBounds(Bitmap b)
	{
		int x0 = b.Width, y0 = b.Height, x1 = -1, y1 = -1;
		for (int x = 0; x < b.Width; x++)
			for (int y = 0; y < b.Height; y++)
				if (Ink(b.GetPixel(x, y)))
				{
					x0 = Math.Min(x0, x); y0 = Math.Min(y0, y); x1 = Math.Max(x1, x); y1 = Math.Max(y1, y);
				}
		// The result is empty when nothing was drawn; adding 1 makes Right and Bottom exclusive.
		return x1 < 0 ? Rectangle.Empty : Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
	}

	/// <summary>
	/// Both bitmaps must be at least as large as the first one.
	/// </summary>
	static void AssertSame(Bitmap a, Bitmap b)
	{
		for (int x = 0; x < a.Width; x++)
			for (int y = 0; y < a.Height; y++)
				Assert.Equal(a.GetPixel(x, y), b.GetPixel(x, y));
	}

	static BottomAxis Custom(double min, double max, int majorTickCount, params object[] labels)
	{
		BottomAxis a = new BottomAxis();
		a.MinValue = min; a.MaxValue = max; a.MajorTickCount = majorTickCount; a.LabelFormat = LabelFormat.Custom;
		ArrayList list = new ArrayList();
		for (int i = 0; i < labels.Length; i += 2)
			list.Add(new TickLabel(Convert.ToDouble(labels[i]), (string)labels[i + 1]));
		a.Labels = list;
		return a;
	}

	[Fact]
	public void XAxisDrawsMajorAndMinorTicksInTheirColours()
	{
		BottomAxis x = new BottomAxis();
		x.MajorTickCount = 4; x.MinorTickCount = 1; x.MajorTickColor = Color.Blue; x.MinorTickColor = Color.Red;
		Bitmap b = x.Render(0);
		// The default 0..100 range over 200 pixels gives 2 pixels per unit, so a major tick every
		// 25 falls at pixel 50. The one minor tick at 12.5 falls at pixel 25 and is shorter: it is
		// red at row 2 but absent at row 5. Nothing is drawn at 18.5, pixel 37.
		Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(50, 4).ToArgb());   // 25 of 0..100
		Assert.Equal(Color.Red.ToArgb(), b.GetPixel(25, 2).ToArgb());    // 12.5, half length
		Assert.False(Ink(b.GetPixel(25, 5)));
		Assert.False(Ink(b.GetPixel(37, 4)));
		Assert.True(Ink(b.GetPixel(0, 0)) && Ink(b.GetPixel(200, 0)));  // axis line
		Assert.True(InkBounds(x.Render(0)).Bottom > 10);                 // tick labels below the ticks
	}

	[Fact]
	public void TickLabelsFollowLabelFormatAndPrecision()
	{
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		BottomAxis d = new BottomAxis();
		d.MaxValue = 1; d.MajorTickCount = 2; d.LabelPrecision = 2;
		// Over 0..1 with two intervals and two decimals, the computed labels must draw exactly
		// like the custom "0.00", "0.50" and "1.00". The invariant culture fixes the decimal
		// point.
		AssertSame(Custom(0, 1, 2, 0, "0.00", 0.5, "0.50", 1, "1.00").Render(0), d.Render(0));

		DateTime t0 = new DateTime(2024, 5, 1, 8, 0, 0);
		BottomAxis t = new BottomAxis();
		t.MinDateValue = t0; t.MaxDateValue = t0.AddHours(1); t.MajorTickCount = 2; t.DateTimeFormat = "HH:mm"; t.LabelFormat = LabelFormat.DateTime;
		// DateTime axes work in OLE Automation day values, so the expected ticks sit at the two
		// ends and at the half-hour midpoint between them.
		double a = t0.ToOADate(), b = t0.AddHours(1).ToOADate();
		AssertSame(Custom(a, b, 2, a, "08:00", (a + b) / 2, "08:30", b, "09:00").Render(0), t.Render(0));
	}

	[Fact]
	public void CenterLabelsPutLabelsBetweenTicksOrInBarSlots()
	{
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		BottomAxis d = new BottomAxis();
		d.MaxValue = 4; d.MajorTickCount = 4; d.CenterLabels = true;
		// Centred labels move to the midpoints between ticks, 0.5 through 3.5.
		BottomAxis expected = Custom(0, 4, 4, 0.5, "0.5", 1.5, "1.5", 2.5, "2.5", 3.5, "3.5");
		AssertSame(expected.Render(0), d.Render(0));

		// one custom label per bar slot, whatever value it carries
		BottomAxis bars = Custom(0, 4, 4, 10, "Mon", 20, "Tue", 30, "Wed", 40, "Thu");
		bars.CenterLabels = true;
		BottomAxis atValues = Custom(0, 4, 4, 0.5, "Mon", 1.5, "Tue", 2.5, "Wed", 3.5, "Thu");
		// With a series count of 4, custom labels go to the slot centres in list order, whatever
		// value they carry.
		AssertSame(atValues.Render(0), bars.Render(4));
	}

	// Where a custom label drawn at value lands on a y axis over 1..100 (pixels 110..10).
	static Rectangle LabelAt(AxisPlacement placement, AxisType type, double value)
	{
		SideAxis y = new SideAxis(placement);
		y.MinValue = 1; y.AxisType = type; y.LabelFormat = LabelFormat.Custom;
		// The ticks are painted white so only the label counts as ink, leaving 1..100 on pixels
		// 110..10. Normal puts 50.5 near 60, inverted puts 100 near 110, and logarithmic puts 10
		// halfway, at 60.
		y.MajorTickColor = y.MinorTickColor = Color.White;
		y.Labels = new ArrayList { new TickLabel(value, "X") };
		return InkBounds(y.Render());
	}

	[Fact]
	public void YAxisPlacesValuesByAxisTypeOnItsPlacementSide()
	{
		Rectangle normal = LabelAt(AxisPlacement.Left, AxisType.Normal, 50.5);
		Assert.InRange(normal.Top + normal.Height / 2, 57, 63);
		Assert.True(normal.Right <= 54);
		Rectangle inverted = LabelAt(AxisPlacement.Left, AxisType.Inverted, 100);
		Assert.InRange(inverted.Top + inverted.Height / 2, 107, 113);
		Rectangle log = LabelAt(AxisPlacement.Left, AxisType.Logarithmic, 10);
		Assert.InRange(log.Top + log.Height / 2, 57, 63);
		Rectangle right = LabelAt(AxisPlacement.Right, AxisType.Normal, 1);
		Assert.InRange(right.Top + right.Height / 2, 107, 113);
		// A right-placed axis draws its label to the right of the ticks, and a left-placed one
		// keeps its label clear of the right 6 pixels.
		Assert.True(right.Left >= 7);
	}

	[Fact]
	public void AxisLabelTakesItsStripAndHiddenAxisDrawsNothing()
	{
		BottomAxis x = new BottomAxis();
		x.MajorTickColor = x.MinorTickColor = x.TickLabelColor = Color.White;
		// With ticks and tick labels white, no ink remains at all.
		Assert.True(InkBounds(x.Render(0)).IsEmpty);
		x.Label = "Time";
		Rectangle label = InkBounds(x.Render(0));
		// The axis label goes in the lower strip, below row 30. A hidden axis draws nothing even
		// with black ticks.
		Assert.True(label.Top > 30 && label.Bottom <= 50);
		x.Visible = false;
		x.MajorTickColor = Color.Black;
		Assert.True(InkBounds(x.Render(0)).IsEmpty);
	}

	[Fact]
	public void SetSymbolRecoloursTheSymbolBitmapAgainAndAgain()
	{
		Bitmap bmp = new Bitmap(3, 3);
		using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.Black);
		bmp.SetPixel(1, 1, Color.White);
		Plot p = new Plot();
		p.SymbolBitmap = bmp;
		// SetSymbol gives the white pixel the colour and makes the black ones fully transparent.
		// The second call recolours the same pixel, so the symbol's shape survives the first
		// recolouring.
		p.SetSymbol(Color.Red);
		Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(1, 1).ToArgb());
		Assert.Equal(0, bmp.GetPixel(0, 0).A);
		p.SetSymbol(Color.Blue);
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(1, 1).ToArgb());
		new Plot().SetSymbol(Color.Red);   // no image: nothing to do
	}

	static Bitmap Paint(Graph g)
	{
		Bitmap bmp = new Bitmap(g.Width, g.Height);
		g.DrawToBitmap(bmp, new Rectangle(0, 0, g.Width, g.Height));
		return bmp;
	}

	// Bounding box of the pixels close to c (text is antialiased).
	static Rectangle Bounds(Bitmap b, Color c)
	{
		// Each pixel whose summed RGB distance from c is under 150 is painted black, and InkBounds
		// then boxes those pixels.
		return InkBounds(Render(b.Width, b.Height, g => {
			for (int x = 0; x < b.Width; x++)
				for (int y = 0; y < b.Height; y++)
					if (Math.Abs(b.GetPixel(x, y).R - c.R) + Math.Abs(b.GetPixel(x, y).G - c.G) + Math.Abs(b.GetPixel(x, y).B - c.B) < 150)
						g.FillRectangle(Brushes.Black, x, y, 1, 1);
		}));
	}

	[Fact]
	public void GraphDrawsFixed3DBorderHorizontalGridAndBottomLegend()
	{
		Graph graph = new Graph();
		graph.Size = new Size(300, 200);
		graph.Border = new Border(BorderStyle.Fixed3D, Color.Red, Color.Lime, 2);
		graph.Legend = new Legend(true, new Font("Arial", 8), Color.Black, Color.Yellow, LegendPlacement.Bottom);
		graph.MajorGrid = new Dratalin.GI.Grid(true, false, Color.Magenta, 1);
		Plot p = new Plot();
		p.Name = "Series";
		graph.Plots = new Plot[] { p };
		Bitmap b = Paint(graph);
		// A Fixed3D border uses Color at the top-left corner and ShadowColor at the bottom-right.
		Assert.Equal(Color.Red.ToArgb(), b.GetPixel(1, 1).ToArgb());
		Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(298, 198).ToArgb());
		Assert.True(Bounds(b, Color.Yellow).Top > graph.PlotRectangle.Bottom);
		Rectangle grid = Bounds(b, Color.Magenta);
		// The grid stays within a pixel of the plot and spans nearly its width. No magenta three
		// rows under the top line shows that no vertical lines are drawn.
		Assert.True(Rectangle.Inflate(graph.PlotRectangle, 1, 1).Contains(grid) && grid.Width > graph.PlotRectangle.Width - 3);
		for (int x = grid.Left + 1; x < grid.Right - 1; x++)   // horizontal lines only
			Assert.NotEqual(Color.Magenta.ToArgb(), b.GetPixel(x, grid.Top + 3).ToArgb());
	}

	[Fact]
	public void YAxisPlacementPicksTheSideOfItsTicksAndLabels()
	{
		Graph graph = new Graph();
		graph.Size = new Size(300, 200);
		YAxis y = new YAxis();
		y.TickLabelColor = Color.Blue;
		graph.YLeftAxis = y;
		Rectangle left = Bounds(Paint(graph), Color.Blue);
		// Left-placed tick labels end more than 5 pixels inside the strip, and the Right placement
		// moves them further right.
		Assert.True(left.Right < graph.LeftYAxisRectangle.Right - 5);
		y.Placement = AxisPlacement.Right;
		Rectangle right = Bounds(Paint(graph), Color.Blue);
		Assert.True(right.Right > left.Right + 3);
	}
}
