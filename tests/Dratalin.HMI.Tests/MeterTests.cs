/*
 * Paints the meter controls into bitmaps by calling their protected OnPaint through reflection,
 * then probes pixels. The tests check that pointers, bars and fills follow Value clamped to the
 * scale, that alarm colours appear only when enabled, and how orientation and quick draw mode
 * change the result. A slider is driven with reflected mouse handlers to check click, drag and
 * step snapping. Repaints creates the window first and then counts Invalidated, so a test can
 * assert how many repaints one property change asks for. LinearScale is drawn straight onto a
 * bitmap to check where its labels go.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dratalin.HMI;
using Xunit;
using Orientation = Dratalin.HMI.Orientation;

public class MeterTests
{
	// Raises a protected handler (OnPaint, OnMouseDown ...) as the control's window would.
	static void Call(object control, string name, object args)
	{
		// Looks up the instance method by name and by the runtime type of args, then invokes it
		// with args as its only argument.
		control.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new[] { args });
	}

	static Bitmap Paint(Control control)
	{
		var bitmap = new Bitmap(control.Width, control.Height);
		using (var g = Graphics.FromImage(bitmap))
			Call(control, "OnPaint", new PaintEventArgs(g, control.ClientRectangle));
		return bitmap;
	}

	static bool Dark(Bitmap b, int x, int y)
	{
		Color c = b.GetPixel(x, y);
		// Counts a pixel as dark when its channel sum is below 200; for example, RGB (60, 60, 60)
		// sums to 180.
		return c.R + c.G + c.B < 200;
	}

	static int Count(Bitmap b, Color color)
	{
		int n = 0;
		for (int x = 0; x < b.Width; x++)
			for (int y = 0; y < b.Height; y++)
				if (b.GetPixel(x, y).ToArgb() == color.ToArgb())
					n++;
		return n;
	}

	// How often a change repaints the control once it has its window.
	static int Repaints(Control control, Action change)
	{
		int invalidated = 0;
		// The handle is created before the counter is attached: Invalidate does nothing without a
		// handle, and the repaints of creation itself are not counted.
		control.CreateControl();
		control.Invalidated += (s, e) => invalidated++;
		change();
		return invalidated;
	}

	static void Mouse(Control control, string handler, MouseButtons button, int x, int y)
	{
		Call(control, handler, new MouseEventArgs(button, 1, x, y, 0));
	}

	[Fact]
	public void RotaryMeterPointerFollowsValueClampedToTheScale()
	{
		// Horizontal half dial over the bottom edge, pivot (100, 57) above the 13 high readout band:
		// 0 points left, 100 (25 x 4) right.
		var meter = new RotaryMeter { Size = new Size(200, 80) };
		meter.Caption = new Caption(true, CaptionPlacement.Top, "RPM", new Font("Arial", 8F), Color.Red);
		meter.DisplayValue = new ReadOnlyDisplay(true, Control.DefaultFont, Color.Blue, 0);
		int invalidated = 0;
		meter.Invalidated += (s, e) => invalidated++;
		meter.CreateControl();
		// With the window created, one change of Value gives exactly one Invalidated.
		meter.Value = 25;
		Assert.Equal(1, invalidated);
		Bitmap quarter = Paint(meter);
		// 25 on the 0 to 100 half dial lies 45 degrees up from the left, so from the pivot (100,
		// 57) the needle passes (79, 36), which is 21 left and 21 up.
		Assert.True(Dark(quarter, 79, 36));
		// (130, 57) lies right of the pivot, where only 100 points.
		Assert.False(Dark(quarter, 130, 57));
		Assert.True(Count(quarter, Color.Red) > 0);
		// 140 is above the scale and clamps to 100, so the needle lies flat to the right.
		meter.Value = 140;
		Bitmap full = Paint(meter);
		Assert.True(Dark(full, 130, 57));
		Assert.False(Dark(full, 70, 57));
		// -3 clamps to 0, so the needle lies to the left, through (70, 57).
		meter.Value = -3;
		Assert.True(Dark(Paint(meter), 70, 57));
		// The readout stands under the pivot, where the needle never turns.
		meter.Value = 50;
		Bitmap mid = Paint(meter);
		int[] blue = new int[2], dark = new int[2];
		for (int x = 80; x < 120; x++)
			for (int y = 0; y < 80; y++)
			{
				// Splits the strip from x 80 to 119 at y 63 and counts bluish pixels (the readout
				// colour) and dark pixels in each part; the readout must lie wholly below, with no
				// needle ink there.
				blue[y < 63 ? 0 : 1] += mid.GetPixel(x, y).B > 150 && mid.GetPixel(x, y).R < 100 ? 1 : 0;
				dark[y < 63 ? 0 : 1] += Dark(mid, x, y) ? 1 : 0;
			}
		Assert.Equal(0, blue[0]);
		Assert.True(blue[1] > 10);
		Assert.Equal(0, dark[1]);
		// Vertical without a readout: pivot at the right edge (80, 100), 0 points down.
		meter.DisplayValue = new ReadOnlyDisplay { Visible = false };
		meter.Orientation = Orientation.Vertical;
		meter.Size = new Size(90, 200);
		meter.Value = 0;
		Bitmap vertical = Paint(meter);
		// With the pivot at (80, 100) and 0 pointing down, (80, 130) is on the needle and (80, 70)
		// above the pivot is not.
		Assert.True(Dark(vertical, 80, 130));
		Assert.False(Dark(vertical, 80, 70));
		// Too small for the dial: still paints.
		meter.Size = new Size(5, 5);
		// 5 by 5 leaves no room for a dial; the call only has to return without throwing.
		Paint(meter);
	}

	[Fact]
	public void CircularMeterMapsValueBetweenStartAndStopPosition()
	{
		var meter = new CircularMeter { Size = new Size(160, 160), DisplayValueVisible = false, PointerColor = Color.Blue };
		meter.Value = 0;
		Bitmap start = Paint(meter);
		// EightOClock: down-left of the centre (80, 80).
		Assert.Equal(Color.Blue.ToArgb(), start.GetPixel(54, 95).ToArgb());
		meter.Value = 10m;
		Bitmap stop = Paint(meter);
		Assert.Equal(Color.Blue.ToArgb(), stop.GetPixel(106, 95).ToArgb());
		Assert.NotEqual(Color.Blue.ToArgb(), stop.GetPixel(54, 95).ToArgb());
		// Each of the two property sets asks for its own repaint.
		Assert.Equal(2, Repaints(meter, () => { meter.StartPosition = Position.NineOClock; meter.StopPosition = Position.ThreeOClock; }));
		// Value also takes a string; "5" is halfway from nine to three o'clock, which is straight
		// up, through (80, 50).
		meter.Value = "5";
		Assert.Equal(Color.Blue.ToArgb(), Paint(meter).GetPixel(80, 50).ToArgb());
	}

	[Fact]
	public void CircularMeterDrawsAlarmArcsOnlyWhenEnabled()
	{
		var meter = new CircularMeter { Size = new Size(160, 160), HighAlarmColor = Color.Lime, LowAlarmColor = Color.Magenta };
		// With both alarms disabled, no Lime is drawn; enabling only the high alarm gives a Lime
		// arc and still no Magenta.
		Assert.Equal(0, Count(Paint(meter), Color.Lime));
		meter.HighAlarmEnable = true;
		Bitmap high = Paint(meter);
		Assert.True(Count(high, Color.Lime) > 20);
		Assert.Equal(0, Count(high, Color.Magenta));
		meter.Size = new Size(5, 5);
		Paint(meter);
	}

	[Fact]
	public void BarMeterFillsToValueInAlarmColours()
	{
		// Vertical: scale left, bar x 38..58 from y 8 (10) to 152 (0); the readout is hidden.
		var meter = new BarMeter { Size = new Size(60, 160), DisplayValueVisible = false, BarColor = Color.Lime, BarBackColor = Color.Gray, HighAlarmColor = Color.Red, LowAlarmColor = Color.Blue };
		meter.Value = 5;
		Bitmap half = Paint(meter);
		// At 5 the bar fills half of y 8 to 152, up to the midpoint 80, so y 120 is filled and y
		// 40 is not.
		Assert.Equal(Color.Lime.ToArgb(), half.GetPixel(48, 120).ToArgb());
		Assert.Equal(Color.Gray.ToArgb(), half.GetPixel(48, 40).ToArgb());
		meter.HighAlarmEnable = true;
		meter.Value = 9;
		Bitmap high = Paint(meter);
		// At 9 the bar reaches about y 22 (152 − 0.9 × 144), so y 40 is filled, in HighAlarmColor.
		Assert.Equal(Color.Red.ToArgb(), high.GetPixel(48, 40).ToArgb());
		// The scale's alarm band runs from 7.5 to 10 next to the ticks.
		Assert.Equal(Color.Red.ToArgb(), high.GetPixel(34, 20).ToArgb());
		meter.Value = 1;
		// At 1 the bar is outside the enabled high band and shows BarColor until the low alarm is
		// switched on.
		Assert.Equal(Color.Lime.ToArgb(), Paint(meter).GetPixel(48, 145).ToArgb());
		Assert.Equal(1, Repaints(meter, () => meter.LowAlarmEnable = true));
		Assert.Equal(Color.Blue.ToArgb(), Paint(meter).GetPixel(48, 145).ToArgb());
		// Wider than tall: the bar lies under the scale and fills from the left.
		meter.Size = new Size(160, 60);
		meter.Value = 5;
		Bitmap across = Paint(meter);
		// Across, 5 fills the left half, so x 40 is filled and x 120 is not.
		Assert.Equal(Color.Lime.ToArgb(), across.GetPixel(40, 50).ToArgb());
		Assert.Equal(Color.Gray.ToArgb(), across.GetPixel(120, 50).ToArgb());
	}

	[Fact]
	public void QuickDrawModeFillsFlatInsteadOfTheGradient()
	{
		// At Value 10 the bar is full; the Gradient set next has empty colours and gives only its
		// direction, and the test expects the bar's top and bottom to differ.
		var meter = new BarMeter { Size = new Size(60, 160), BarColor = Color.White, BarGradientColor = Color.Black, Value = 10 };
		meter.BarGradient = new Gradient(Color.Empty, Color.Empty, Direction.Up);
		Bitmap gradient = Paint(meter);
		Assert.NotEqual(gradient.GetPixel(48, 20).ToArgb(), gradient.GetPixel(48, 130).ToArgb());
		// Quick draw mode fills flat in BarColor, so both ends are White.
		meter.QuickDrawMode = true;
		Bitmap quick = Paint(meter);
		Assert.Equal(Color.White.ToArgb(), quick.GetPixel(48, 20).ToArgb());
		Assert.Equal(Color.White.ToArgb(), quick.GetPixel(48, 130).ToArgb());
	}

	[Fact]
	public void TankAndThermometerFillToValue()
	{
		// On a 0 to 100 scale, 25 fills the lowest quarter: (60, 140) is filled and (60, 60) is
		// not.
		var tank = new Tank { Size = new Size(80, 160), DisplayValueVisible = false, FillColor = Color.Lime, FillBackColor = Color.Gray, MaxValue = 100 };
		tank.Value = 25;
		Bitmap quarter = Paint(tank);
		Assert.Equal(Color.Lime.ToArgb(), quarter.GetPixel(60, 140).ToArgb());
		Assert.Equal(Color.Gray.ToArgb(), quarter.GetPixel(60, 60).ToArgb());
		Assert.Equal(1, Repaints(tank, () => tank.FillColor = Color.Red));
		var thermometer = new Thermometer { Size = new Size(60, 180), DisplayValueVisible = false, BarColor = Color.Lime, LowAlarmColor = Color.Blue, LowAlarmEnable = true };
		thermometer.Value = 50;
		Assert.True(Count(Paint(thermometer), Color.Lime) > 100);
		thermometer.Value = 10;
		// At 10 with the low alarm enabled, the whole fill is drawn in LowAlarmColor and no Lime
		// remains.
		Bitmap low = Paint(thermometer);
		Assert.Equal(0, Count(low, Color.Lime));
		Assert.True(Count(low, Color.Blue) > 100);
		Assert.Equal(1, Repaints(thermometer, () => thermometer.BarBackColor = Color.Red));
	}

	[Fact]
	public void SliderClickAndDragSetValueInSteps()
	{
		var slider = new Slider { Size = new Size(60, 200), DisplayValueVisible = false };
		int changed = 0;
		Rectangle pointer = Rectangle.Empty;
		slider.ValueChanged += (s, e) => changed++;
		slider.PointerPainting += (s, e) => pointer = e.ClipRectangle;
		Paint(slider);
		Mouse(slider, "OnMouseDown", MouseButtons.Left, 40, 100);
		// A click halfway down the 200-high track gives 5, halfway along the scale that the top
		// (10) and bottom (0) drags show.
		Assert.Equal(5, slider.Value);
		Assert.Equal(1, changed);
		Paint(slider);
		// PointerPainting's clip rectangle is the pointer; its centre stays within two pixels of
		// the click.
		Assert.InRange(pointer.Top + pointer.Height / 2, 98, 102);
		// Moving without a held button changes nothing, while a left-button drag follows the
		// mouse: y 0 gives 10 and y 199 gives 0.
		Mouse(slider, "OnMouseMove", MouseButtons.None, 40, 10);
		Assert.Equal(5, slider.Value);
		Mouse(slider, "OnMouseMove", MouseButtons.Left, 40, 0);
		Assert.Equal(10, slider.Value);
		Mouse(slider, "OnMouseMove", MouseButtons.Left, 40, 199);
		Assert.Equal(0, slider.Value);
		// One click and two drags changed the value, so there are three events; the move with no
		// button held adds none.
		Assert.Equal(3, changed);
		// A scale with alarm bands keeps the slider's pointer.
		Assert.Equal(1, Repaints(slider, () => slider.LinearScale = new AlarmedLinearScale(0, 10, 0, 4, Color.Black, Color.Black, Color.White, Control.DefaultFont, 1, false, false, 3, 7, Color.Blue, Color.Lime) { LowAlarmEnable = true }));
		slider.PointerColor = Color.Red;
		Bitmap alarmed = Paint(slider);
		Assert.True(Count(alarmed, Color.Red) > 50);
		Assert.True(Count(alarmed, Color.Blue) > 50);
		// Steps of 4 from 0: the middle (5) snaps to 4; across, the pointer moves left to right.
		slider.StepSize = 4;
		Mouse(slider, "OnMouseDown", MouseButtons.Left, 40, 100);
		Assert.Equal(4, slider.Value);
		slider.Movement = Movement.Horizontal;
		slider.Size = new Size(200, 60);
		Paint(slider);
		Mouse(slider, "OnMouseDown", MouseButtons.Left, 199, 10);
		Assert.Equal(8, slider.Value);
		// The designer sets MaxValue before MinValue: a range below zero passes through max < min.
		slider.MaxValue = -6;
		slider.MinValue = -10;
		Mouse(slider, "OnMouseDown", MouseButtons.Left, 199, 10);
		Assert.Equal(-6, slider.Value);
	}

	[Fact]
	public void LinearScaleCustomLabelsStayWhileAutoLabelsFollowTheRange()
	{
		// White ticks on white: only the labels leave ink.
		var scale = new LinearScale { TickLabelColor = Color.Blue, MajorTickColor = Color.White, MinorTickColor = Color.White };
		// Renders the scale on white into a 60 by 200 bitmap and counts non-white pixels inside
		// the given area.
		Func<Rectangle, int> ink = area =>
		{
			var b = new Bitmap(60, 200);
			using (var g = Graphics.FromImage(b))
			{
				g.Clear(Color.White);
				scale.Draw(g, new Rectangle(0, 0, 60, 200));
			}
			int n = 0;
			for (int x = area.Left; x < area.Right; x++)
				for (int y = area.Top; y < area.Bottom; y++)
					if (b.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
						n++;
			return n;
		};
		Rectangle top = new Rectangle(0, 0, 60, 150), all = new Rectangle(0, 0, 60, 200);
		int auto = ink(all);
		Assert.True(ink(top) > 0);
		scale.LabelFormat = LabelFormat.Custom;
		scale.Labels = new System.Collections.ArrayList { new TickLabel(5, "mid") };
		// The one custom label at 5 on 0 to 100 sits 5 % up from the bottom, near y 190, below the
		// top 150 rows.
		scale.MaxValue = 100;
		// "mid" (5 of 0..100) is the only label left and stands near the bottom.
		Assert.InRange(ink(all), 1, auto - 1);
		Assert.Equal(0, ink(top));
	}
}
