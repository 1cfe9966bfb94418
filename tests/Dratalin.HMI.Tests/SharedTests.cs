/*
 * Paints the shared drawing pieces into small bitmaps and probes pixel colours. The tests cover
 * Gradient fills in each direction and its drawing-object factory, and Caption placement with the
 * rectangle it leaves for the rest. They also cover ReadOnlyDisplay text, PaintBuffer holding
 * drawing back until Flush, and TextDisplay asking the control in ControlRef to repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dratalin.HMI;
using Xunit;

public class SharedTests
{
	/// <summary>
	/// 20 by 20, so probes at 0 and 19 read the two ends of the gradient.
	/// </summary>
	static Bitmap Fill(Gradient gradient)
	{
		var bmp = new Bitmap(20, 20);
		using (var g = Graphics.FromImage(bmp))
			gradient.DrawGradient(g, new Rectangle(0, 0, 20, 20));
		return bmp;
	}

	[Fact]
	public void GradientRunsFromStartToEndInItsDirection()
	{
		var up = Fill(new Gradient(Color.Red, Color.Blue, Direction.Up));
		// Up puts the start colour at the bottom row and the end colour at the top.
		Assert.True(up.GetPixel(10, 19).R > 200 && up.GetPixel(10, 0).B > 200);
		var right = Fill(new Gradient(Color.Red, Color.Blue, Direction.Right));
		Assert.True(right.GetPixel(0, 10).R > 200 && right.GetPixel(19, 10).B > 200);
		var centre = Fill(new Gradient(Color.Red, Color.Blue, Direction.Centre));
		// Centre puts the start colour at both edges and the end colour in the middle.
		Assert.True(centre.GetPixel(10, 0).R > 150 && centre.GetPixel(10, 19).R > 150 && centre.GetPixel(10, 10).B > 200);
		// "No gradient" fills flat in the start colour.
		var flat = Fill(new Gradient(Color.Red, Color.Blue, Gradient.None.Direction));
		Assert.Equal(Color.Red.ToArgb(), flat.GetPixel(10, 0).ToArgb());
		Assert.Equal(Color.Red.ToArgb(), flat.GetPixel(10, 19).ToArgb());
		// The factory gives a drawing object in its own direction between the colours asked for.
		var bmp = new Bitmap(20, 20);
		using (var g = Graphics.FromImage(bmp))
			new Gradient(Color.Empty, Color.Empty, Direction.Down).GetDrawingObject(Color.Lime, Color.Black).DrawObject(g, new Rectangle(0, 0, 20, 20));
		Assert.True(bmp.GetPixel(10, 0).G > 200 && bmp.GetPixel(10, 19).G < 50);
	}

	[Fact]
	public void CaptionDrawsWherePlacementSaysAndLeavesTheRest()
	{
		var font = new Font(FontFamily.GenericSansSerif, 10);
		var outline = new Rectangle(0, 0, 100, 60);
		var bmp = new Bitmap(100, 60);
		using (var g = Graphics.FromImage(bmp))
		{
			var caption = new Caption(true, CaptionPlacement.Top, "Tank", font, Color.Red);
			// A top caption takes a band from the outline and returns the rest, which keeps the
			// outline's bottom; for a 10-point font its top lies between 6 and 29.
			Rectangle rest = caption.Draw(g, outline);
			Assert.Equal(outline.Bottom, rest.Bottom);
			Assert.True(rest.Top > 5 && rest.Top < 30);
			Assert.True(RedIn(bmp, new Rectangle(0, 0, 100, rest.Top)));

			g.Clear(Color.White);
			caption.Placement = CaptionPlacement.BottomInner;
			caption.Text.Text = "Level";
			// An inner placement draws inside the outline and returns it unchanged.
			Assert.Equal(outline, caption.Draw(g, outline));
			Assert.True(RedIn(bmp, new Rectangle(0, 40, 100, 20)) && !RedIn(bmp, new Rectangle(0, 0, 100, 30)));

			g.Clear(Color.White);
			caption.Visible = false;
			// An invisible caption draws nothing and returns the outline.
			Assert.Equal(outline, caption.Draw(g, outline));
			Assert.False(RedIn(bmp, outline));

			// A value display keeps its text in its own TextDisplay.
			var display = new ReadOnlyDisplay(true, font, Color.Red, 2);
			display.Text.Text = "12.50";
			display.Draw(g, new Size(display.Width, display.Height), new Point(0, 0));
			Assert.True(RedIn(bmp, new Rectangle(0, 0, display.Width, display.Height)));
		}
	}

	/// <summary>
	/// Reports whether any pixel in r is strongly red, which tolerates anti-aliased text edges.
	/// </summary>
	static bool RedIn(Bitmap bmp, Rectangle r)
	{
		for (int x = r.Left; x < r.Right; x++)
			for (int y = r.Top; y < r.Bottom; y++)
			{
				Color c = bmp.GetPixel(x, y);
				if (c.R > 150 && c.G < 100 && c.B < 100)
					return true;
			}
		return false;
	}

	[Fact]
	public void PaintBufferShowsNothingUntilFlush()
	{
		var target = new Bitmap(40, 40);
		using (var tg = Graphics.FromImage(target))
		{
			tg.Clear(Color.White);
			var buffer = new PaintBuffer();
			// Drawing on buffer.Graphics uses the target's coordinates: the square at 10..15 is
			// meant to show at (12, 12) on the target.
			buffer.Init(tg, new Rectangle(10, 10, 20, 20));
			buffer.Graphics.FillRectangle(Brushes.Blue, 10, 10, 5, 5);
			Assert.Equal(Color.White.ToArgb(), target.GetPixel(12, 12).ToArgb());
			buffer.Flush();
		}
		// After Flush the square shows on the target, while (5, 5), outside the buffer's area,
		// stays white.
		Assert.Equal(Color.Blue.ToArgb(), target.GetPixel(12, 12).ToArgb());
		Assert.Equal(Color.White.ToArgb(), target.GetPixel(5, 5).ToArgb());
	}

	[Fact]
	public void NotifyControlRepaintsTheOwner()
	{
		var owner = new Panel();
		// The handle is needed, as Invalidate raises nothing on a control without one.
		owner.CreateControl();
		int invalidated = 0;
		owner.Invalidated += (s, e) => invalidated++;
		var display = new TextDisplay(true, "x", owner.Font, Color.Black);
		display.ControlRef = owner;
		display.NotifyControl();
		Assert.Equal(1, invalidated);
	}
}
