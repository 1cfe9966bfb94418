/*
 * Drives a Keypad through a small subclass that exposes its protected mouse handlers and renders
 * it to a bitmap. The tests check the button grid layout, the sunken look and colours of a pressed
 * button, and that Value and Click only change on release. They also check that every edit of the
 * button list redoes the layout, that zero columns stack the buttons, that disabled buttons ignore
 * presses, and how an empty pad paints. Each test builds its own pad, so nothing is shared between
 * tests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dratalin.HMI;
using Xunit;

public class KeypadTests
{
	/// <summary>
	/// Fixes the size at 150 by 120 so that layout assertions can use absolute pixels, and counts
	/// Click events in Clicks.
	/// </summary>
	class Pad : Keypad
	{
		public int Clicks;
		public Pad()
		{
			Size = new Size(150, 120);
			Click += (s, e) => Clicks++;
		}
		/// <summary>
		/// Calls the protected handlers directly with a single left-button event, so no real mouse
		/// input is involved.
		/// </summary>
		public void Down(Point p) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }
		public void Up(Point p) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }
		public Bitmap Paint()
		{
			// The bitmap matches the pad's size, so pixel coordinates equal control coordinates.
			var bmp = new Bitmap(Width, Height);
			DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));
			return bmp;
		}
	}

	/// <summary>
	/// Twelve buttons in telephone order; the first test asserts that they form three columns of
	/// four rows.
	/// </summary>
	static Pad Digits()
	{
		var pad = new Pad();
		foreach (string text in "1 2 3 4 5 6 7 8 9 * 0 #".Split(' '))
			pad.Buttons.Add(new KeypadButton { Text = text });
		return pad;
	}

	/// <summary>
	/// Five pixels in from the button's top-left corner, so the point lies on the button and not in
	/// the gap between buttons.
	/// </summary>
	static Point Inside(KeypadButton button)
	{
		return new Point(button.Rectangle.X + 5, button.Rectangle.Y + 5);
	}

	[Fact]
	public void PressingAButtonDrawsItDownThenSetsValueAndClicks()
	{
		var pad = Digits();
		// Three columns, four rows, two pixels apart.
		Assert.Equal(pad.Buttons[0].Rectangle.Top, pad.Buttons[2].Rectangle.Top);
		Assert.Equal(pad.Buttons[0].Rectangle.Left, pad.Buttons[3].Rectangle.Left);
		Assert.Equal(pad.Buttons[0].Rectangle.Right + 2, pad.Buttons[1].Rectangle.Left);
		// The last row ends between 111 and 120, so the grid fills the 120-pixel height to within
		// ten pixels.
		Assert.True(pad.Buttons[11].Rectangle.Bottom <= 120 && pad.Buttons[11].Rectangle.Bottom > 110);

		Rectangle five = pad.Buttons[4].Rectangle;
		pad.Buttons[4].SwitchOnColor = Color.Yellow;
		pad.Buttons[4].SwitchOffColor = Color.Gray;
		Bitmap up = pad.Paint();
		// Ten pixels down the left edge lies on the bevel, which is white when raised and dark
		// gray when sunken.
		Color raised = up.GetPixel(five.X, five.Y + 10);
		Assert.Equal(Color.Gray.ToArgb(), up.GetPixel(five.X + 4, five.Y + 4).ToArgb());
		pad.Down(Inside(pad.Buttons[4]));
		Bitmap down = pad.Paint();
		Color sunken = down.GetPixel(five.X, five.Y + 10);
		Assert.Equal(Color.White.ToArgb(), raised.ToArgb());
		Assert.Equal(Color.DarkGray.ToArgb(), sunken.ToArgb());
		// The pressed (on) button shows its face in SwitchOnColor.
		Assert.Equal(Color.Yellow.ToArgb(), down.GetPixel(five.X + 4, five.Y + 4).ToArgb());
		// A press alone neither sets Value nor raises Click; both come with the release.
		Assert.Null(pad.Value);
		Assert.Equal(0, pad.Clicks);

		pad.Up(Inside(pad.Buttons[4]));
		Assert.Equal("5", pad.Value);
		Assert.Equal(1, pad.Clicks);
		Assert.Equal(raised.ToArgb(), pad.Paint().GetPixel(five.X, five.Y + 10).ToArgb());

		// A button with an image shows it in the middle of its own place, its TransparentColor left out.
		var image = new Bitmap(8, 8);
		using (var g = Graphics.FromImage(image))
		{
			g.Clear(Color.White);
			g.FillRectangle(Brushes.Blue, 2, 2, 4, 4);
		}
		pad.Buttons[8].ImageButtonUp = image;
		pad.Buttons[8].Transparent = true;
		Rectangle nine = pad.Buttons[8].Rectangle;
		Bitmap bmp = pad.Paint();
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(nine.X + nine.Width / 2, nine.Y + nine.Height / 2).ToArgb());
		// The image's top-left corner is white in the bitmap; once the image is centred, that
		// pixel must not show white.
		Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(nine.X + (nine.Width - 8) / 2, nine.Y + (nine.Height - 8) / 2).ToArgb());
	}

	[Fact]
	public void EveryChangeOfTheButtonsLaysThemOutAgain()
	{
		// Two columns, so the second button in the list sits to the right of the first.
		var pad = new Pad { Columns = 2 };
		int changes = 0;
		pad.Buttons.Changed += (s, e) => changes++;
		var a = new KeypadButton { Text = "A" };
		var b = new KeypadButton { Text = "B" };
		// Adding while holding SyncRoot still raises Changed and lays the buttons out.
		lock (pad.Buttons.SyncRoot)
			pad.Buttons.Add(a);
		pad.Buttons.Insert(0, b);
		Assert.Same(b, pad.Buttons[0]);
		Assert.True(a.Rectangle.Left > b.Rectangle.Right);
		pad.Buttons[1] = new KeypadButton { Text = "C" };
		Assert.False(pad.Buttons[1].Rectangle.IsEmpty);
		var copy = new KeypadButton[3];
		pad.Buttons.CopyTo(copy, 1);
		Assert.Same(b, copy[1]);
		pad.Buttons.Remove(b);
		Assert.Equal(1, pad.Buttons.Count);
		// Once b is removed, the remaining button moves into b's old place.
		Assert.Equal(b.Rectangle.Location, pad.Buttons[0].Rectangle.Location);
		pad.Buttons.RemoveAt(0);
		pad.Buttons.Add(a);
		pad.Buttons.Clear();
		Assert.Equal(0, pad.Buttons.Count);
		// Add, Insert, the indexer set, Remove, RemoveAt, Add and Clear make seven; CopyTo is not
		// counted.
		Assert.Equal(7, changes);
	}

	[Fact]
	public void ColumnsZeroStacksTheButtonsAndDisabledOnesIgnorePresses()
	{
		var pad = Digits();
		// Zero columns put every button in one column, from top to bottom.
		pad.Columns = 0;
		Assert.Equal(pad.Buttons[0].Rectangle.Left, pad.Buttons[11].Rectangle.Left);
		Assert.True(pad.Buttons[1].Rectangle.Top > pad.Buttons[0].Rectangle.Bottom);

		pad.Buttons[0].Enabled = false;
		pad.Down(Inside(pad.Buttons[0]));
		pad.Up(Inside(pad.Buttons[0]));
		Assert.Null(pad.Value);
		Assert.Equal(0, pad.Clicks);
	}

	[Fact]
	public void KeypadWithoutButtonsPaintsItsBackgroundAndBorder()
	{
		var pad = new Pad { BackColor = Color.Navy };
		Bitmap bmp = pad.Paint();
		Assert.Equal(Color.Navy.ToArgb(), bmp.GetPixel(75, 60).ToArgb());
		// The right-most pixel column of the 150-wide pad is the black border.
		Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(149, 60).ToArgb());
		pad.Down(new Point(75, 60));
		pad.Up(new Point(75, 60));
		// A press and release over empty space raises no Click.
		Assert.Equal(0, pad.Clicks);
	}
}
