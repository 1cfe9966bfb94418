/*
 * Exercises the HMI text and indicator controls without a visible window, either by painting a
 * control onto a bitmap over a chosen backdrop or by pushing keyboard messages straight into its
 * WndProc through reflection. Pixel checks count the pixels in a rectangle that pass a colour
 * test, or compare single pixels. Other checks read back the text, value and event counts that the
 * controls report. Only the focus test shows a form and pumps messages, because focus and
 * validation events need a live window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dratalin.HMI;
using Xunit;

public class TextTests
{
	/// <summary>
	/// Cached handle to the protected Control.WndProc, so Type can deliver messages synchronously
	/// with no message loop and no focus.
	/// </summary>
	static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

	// Types the text into a text box as the keyboard does: key down, character, key up.
	static void Type(Control box, string text)
	{
		foreach (char c in text)
			foreach (int msg in new[] { 0x100, 0x102, 0x101 })
				WndProc.Invoke(box, new object[] { Message.Create(box.Handle, msg, (IntPtr)(msg == 0x102 ? c : char.ToUpper(c)), IntPtr.Zero) });
	}

	static Bitmap Paint(Control c, Color under)
	{
		// The bitmap is the control's size and is cleared to under first, so any part the control
		// leaves unpainted keeps that colour.
		Bitmap b = new Bitmap(c.Width, c.Height);
		using (Graphics g = Graphics.FromImage(b))
			g.Clear(under);
		c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
		return b;
	}

	static int Count(Bitmap b, Rectangle r, Func<Color, bool> match)
	{
		int n = 0;
		// Visits every pixel of r column by column. r must lie inside b, or GetPixel throws; a
		// 50×50 cell means 2500 predicate calls.
		for (int x = r.Left; x < r.Right; x++)
			for (int y = r.Top; y < r.Bottom; y++)
				if (match(b.GetPixel(x, y)))
					n++;
		return n;
	}

	/// <summary>
	/// Threshold on the channel sum: black text (0) counts as dark, while white (765) or LightGray
	/// (633) never does.
	/// </summary>
	static bool Dark(Color c) { return c.R + c.G + c.B < 200; }

	[Fact]
	public void LedShowsLampAndTextOfItsState()
	{
		// Pixel (30, 4) is near the top of the inscribed circle, so it takes OnColor. Pixel (2, 2)
		// sits in the corner outside the circle, so it shows BackColor.
		Led led = new Led { Size = new Size(60, 60), BackColor = Color.Gray, Shape = Shape.Circular, OnColor = Color.Lime, OffColor = Color.Maroon, Value = true };
		led.OnText = new TextDisplay(true, "ON", new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold), Color.White);
		Bitmap on = Paint(led, Color.Empty);
		Assert.Equal(Color.Lime.ToArgb(), on.GetPixel(30, 4).ToArgb());
		Assert.Equal(Color.Gray.ToArgb(), on.GetPixel(2, 2).ToArgb());
		// Needing more than ten white pixels proves OnText is drawn while Value is true, with room
		// left for anti-aliased edges.
		Assert.True(Count(on, new Rectangle(0, 0, 60, 60), c => c.ToArgb() == Color.White.ToArgb()) > 10);

		led.Value = false;
		led.Shape = Shape.Rectangular;
		led.BorderStyle = BorderStyle.FixedSingle;
		led.BorderColor = Color.Blue;
		// Rectangular and off: the corner (2, 2) fills with OffColor and the single border puts
		// BorderColor at (0, 0). Only OnText was set, so no white text appears.
		Bitmap off = Paint(led, Color.Empty);
		Assert.Equal(Color.Blue.ToArgb(), off.GetPixel(0, 0).ToArgb());
		Assert.Equal(Color.Maroon.ToArgb(), off.GetPixel(2, 2).ToArgb());
		Assert.Equal(0, Count(off, new Rectangle(0, 0, 60, 60), c => c.ToArgb() == Color.White.ToArgb()));
	}

	// Lit pixels in each of the three cells (sign and two digits) of a 150 wide display.
	static int[] LitCells(LedDisplay display, double value)
	{
		display.Value = value;
		Bitmap b = Paint(display, Color.Empty);
		int[] lit = new int[3];
		for (int i = 0; i < 3; i++)
			lit[i] = Count(b, new Rectangle(i * 50, 0, 50, 50), c => c.ToArgb() == Color.Lime.ToArgb());
		return lit;
	}

	static LedDisplay TwoDigits()
	{
		return new LedDisplay { Size = new Size(150, 50), BorderStyle = BorderStyle.None, Resolution = Resolution.TwoDigits, OnColor = Color.Lime };
	}

	[Fact]
	public void LedDisplayLightsSignAndDigitSegmentsOnGradient()
	{
		LedDisplay display = TwoDigits();
		display.BackColor = Color.Black;
		display.BackgroundGradientColor = Color.Blue;
		display.BackgroundGradient = new Gradient(Color.Black, Color.Blue, Direction.Down);
		// -18: the minus lights cell 0, the 1 lights two segments and the 8 lights all seven, so
		// cell 2 has more than twice the pixels of cell 1.
		int[] lit = LitCells(display, -18);
		Assert.True(lit[0] > 0);
		Assert.True(lit[2] > 2 * lit[1] && lit[1] > 0);
		// A positive value leaves the sign cell dark.
		Assert.Equal(0, LitCells(display, 18)[0]);
		Bitmap b = Paint(display, Color.Empty);
		// A Down gradient runs from black at the top to blue at the bottom, so the blue channel
		// near the bottom is over 100 higher.
		Assert.True(b.GetPixel(1, 48).B > b.GetPixel(1, 1).B + 100);
		// More than 100 pixels must be exactly this teal, a colour set nowhere here, so the
		// control draws it on its own.
		Assert.True(Count(b, new Rectangle(0, 0, 150, 50), c => c.ToArgb() == Color.FromArgb(0, 64, 64).ToArgb()) > 100);

		display.UnitsText = "V";
		display.UnitsColor = Color.Yellow;
		display.UnitsVisible = true;
		// The units text is sought in the bottom 15 rows as yellowish pixels (high red and green,
		// low blue), which allows for blending with the background.
		Assert.True(Count(Paint(display, Color.Empty), new Rectangle(0, 35, 150, 15), c => c.R > 150 && c.G > 150 && c.B < 100) > 0);
	}

	[Fact]
	public void LedDisplayFitsDecimalsToDigitsAndShowsOverload()
	{
		LedDisplay display = TwoDigits();
		// 1.25 shows as 1.3: the same digits as 13 plus the point after the first digit.
		int[] point = LitCells(display, 1.25), whole = LitCells(display, 13);
		// Cell 1 gains only the point's pixels, and cell 2, the 3, is identical in both values.
		Assert.True(point[1] > whole[1]);
		Assert.Equal(whole[2], point[2]);
		display.Precision = 0;
		// With no decimals, 1.25 rounds to 1 and draws exactly like 1, in the last cell only, so
		// cell 1 stays blank.
		Assert.Equal(LitCells(display, 1), LitCells(display, 1.25));
		Assert.Equal(0, LitCells(display, 1)[1]);
		// 100 needs three digits: "OL" (six segments, then three).
		int[] overload = LitCells(display, 100);
		Assert.Equal(0, overload[0]);
		Assert.True(overload[1] > overload[2] && overload[2] > 0);
	}

	[Fact]
	public void NumericLabelShowsValueWithPrecisionWhereAligned()
	{
		NumericLabel label = new NumericLabel { Size = new Size(120, 40), BackColor = Color.White, ForeColor = Color.Black, BorderStyle = BorderStyle.None };
		label.Value = 3.14159;
		// Precision defaults to two decimals. Comparing against ToString("F2") holds under any
		// culture's decimal separator.
		Assert.Equal((3.14).ToString("F2"), label.Text);
		label.Precision = 3;
		Assert.Equal((3.142).ToString("F3"), label.Text);
		label.TextAlign = ContentAlignment.MiddleRight;
		Bitmap b = Paint(label, Color.Empty);
		// MiddleRight leaves the left half with no dark pixels and puts the text in the middle
		// band of the right half.
		Assert.Equal(0, Count(b, new Rectangle(0, 0, 60, 40), Dark));
		Assert.True(Count(b, new Rectangle(60, 10, 60, 20), Dark) > 10);
		label.AutoSize = true;
		// AutoSize width is the measured text width plus 2.
		Assert.Equal(TextRenderer.MeasureText(label.Text, label.Font).Width + 2, label.Width);
	}

	[Fact]
	public void MwLabelDrawsTextWhereAlignedAndTransparent()
	{
		MwLabel label = new MwLabel { Size = new Size(120, 60), BackColor = Color.White, ForeColor = Color.Black, Text = "Tank" };
		label.TextAlign = ContentAlignment.BottomRight;
		Bitmap b = Paint(label, Color.Empty);
		// BottomRight: inside a 2 px margin the upper half stays clear, and the text lands in the
		// lower-right quarter.
		Assert.Equal(0, Count(b, new Rectangle(2, 2, 116, 30), Dark));
		Assert.True(Count(b, new Rectangle(60, 30, 58, 28), Dark) > 10);
		// Transparent: the parent's background shows through.
		label.TextAlign = ContentAlignment.TopLeft;
		label.Transparent = true;
		label.BorderStyle = BorderStyle.None;
		// Adding the label to a panel gives it a parent whose Magenta must show wherever no text
		// is drawn.
		new Panel { BackColor = Color.Magenta }.Controls.Add(label);
		b = Paint(label, Color.Empty);
		Assert.Equal(Color.Magenta.ToArgb(), b.GetPixel(110, 50).ToArgb());
		Assert.True(Count(b, new Rectangle(0, 0, 60, 30), Dark) > 10);
		label.AutoSize = true;
		// AutoSize height is the measured text height plus 2.
		Assert.Equal(TextRenderer.MeasureText("Tank", label.Font).Height + 2, label.Height);
	}

	[Fact]
	public void NumericTextBoxTakesTypedTextWithinLimits()
	{
		NumericTextBox box = new NumericTextBox { Size = new Size(100, 24), MinLimit = 0, MaxLimit = 100 };
		// The first child is the inner TextBox that receives the keys. Emptying it first means the
		// typed characters build the whole text.
		TextBox edit = (TextBox)box.Controls[0];
		edit.Text = "";
		int changed = 0, keys = 0;
		box.TextChanged += (s, e) => changed++;
		box.KeyPress += (s, e) => keys++;
		// The refused 0 of 150 leaves the caret after 15, so the next 0 is refused too.
		Type(edit, "1500");
		// 1 and 5 are accepted and both 0s are refused, since they would go over MaxLimit 100.
		// That gives two TextChanged events, while KeyPress fires for all four keys.
		Assert.Equal("15", box.Text);
		Assert.Equal("15", edit.Text);
		Assert.Equal(15.0, box.Value);
		Assert.Equal(2, changed);
		Assert.Equal(4, keys);
		Assert.Equal(2, box.TextLength);
	}

	[Fact]
	public void NumericTextBoxChecksNonNumericTextAsZero()
	{
		NumericTextBox box = new NumericTextBox { MinLimit = 0, MaxLimit = 100 };
		box.Text = "abc";
		// Non-numeric text is accepted while 0 lies within the limits, and Value then fails to
		// parse.
		Assert.Equal("abc", box.Text);
		Assert.Throws<FormatException>(() => box.Value);
		box.MinLimit = 10;
		box.Text = "xyz";
		// Once MinLimit is 10, non-numeric text is taken as 0 and refused, so the old text stays.
		Assert.Equal("abc", box.Text);
	}

	[Fact]
	public void NumericTextBoxReadOnlyAndSelection()
	{
		NumericTextBox box = new NumericTextBox { MinLimit = 0, MaxLimit = 100, Text = "12" };
		// SelectText(start, length) followed by SelectedText replaces that range: (1, 1) swaps the
		// 2 for 5, and (0, 1) swaps the 1 for 3.
		box.SelectText(1, 1);
		box.SelectedText = "5";
		Assert.Equal("15", box.Text);
		box.SelectText(0, 1);
		box.SelectedText = "3";
		Assert.Equal("35", box.Text);
		box.SelectText(0, 0);
		box.SelectedText = "9";
		// Inserting 9 at position 0 would give 935, which is over 100, so the text stays 35.
		Assert.Equal("35", box.Text);

		box.ReadOnlyText = true;
		// Read-only mode leaves a single child, a read-only TextBox that shows the value. Typed
		// keys leave Text unchanged, and ForeColor is passed on to it.
		TextBox shown = (TextBox)Assert.Single(box.Controls.Cast<Control>());
		Assert.True(shown.ReadOnly);
		Assert.Equal("35", shown.Text);
		Type(shown, "7");
		Assert.Equal("35", box.Text);
		box.ForeColor = Color.Red;
		Assert.Equal(Color.Red, shown.ForeColor);
	}

	[Fact]
	public void NumericTextBoxDrawsBorderStyles()
	{
		NumericTextBox box = new NumericTextBox { Size = new Size(100, 24), BackColor = Color.White, BorderColor = Color.Blue };
		Bitmap b = Paint(box, Color.Empty);
		// Default border: BorderColor on the bottom-right pixel and LightGray on the top-left.
		// FixedSingle puts BorderColor on every side.
		Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(99, 23).ToArgb());
		Assert.Equal(Color.LightGray.ToArgb(), b.GetPixel(0, 0).ToArgb());
		box.BorderStyle = MwBorderStyle.FixedSingle;
		Assert.Equal(Color.Blue.ToArgb(), Paint(box, Color.Empty).GetPixel(0, 0).ToArgb());
		// A box sized to nothing and back builds its buffer again when it paints.
		box.Size = Size.Empty;
		box.BorderColor = Color.Red;
		box.Size = new Size(100, 24);
		Assert.Equal(Color.Red.ToArgb(), Paint(box, Color.Empty).GetPixel(0, 0).ToArgb());
		box.BorderStyle = MwBorderStyle.None;
		Assert.Equal(Color.White.ToArgb(), Paint(box, Color.Empty).GetPixel(99, 23).ToArgb());
		// AutoSize centres the edit box, as high as its font needs, inside the border.
		box.BorderStyle = MwBorderStyle.Fixed3d;
		box.Font = new Font("Arial", 20F);
		box.AutoSize = true;
		TextBox edit = (TextBox)box.Controls[0];
		// The gaps above and below the edit box differ by at most one pixel, and its bottom stays
		// at least 3 pixels inside the control.
		Assert.InRange(box.Height - edit.Bottom - edit.Top, -1, 1);
		Assert.True(edit.Bottom <= box.Height - 3);
	}

	[Fact]
	public void TextBoxesForwardFocusEvents()
	{
		using (Form form = new Form())
		{
			Button other = new Button();
			NumericTextBox numeric = new NumericTextBox { Location = new Point(0, 30) };
			MwTextBox text = new MwTextBox { Location = new Point(0, 60) };
			form.Controls.AddRange(new Control[] { other, numeric, text });
			string seen = "";
			numeric.GotFocus += (s, e) => seen += "G";
			numeric.LostFocus += (s, e) => seen += "L";
			numeric.Validating += (s, e) => seen += "V";
			numeric.Validated += (s, e) => seen += "D";
			text.GotFocus += (s, e) => seen += "g";
			text.LostFocus += (s, e) => seen += "l";
			text.Validating += (s, e) => seen += "v";
			text.Validated += (s, e) => seen += "d";
			form.Show();
			// Every focus change is followed by DoEvents, so the queued focus and validation
			// messages are handled before the next step.
			Application.DoEvents();
			numeric.Focus();
			Application.DoEvents();
			text.Focus();
			Application.DoEvents();
			Assert.True(text.Focused);
			other.Focus();
			Application.DoEvents();
			Assert.False(text.Focused);
			// Each box reports got focus, validating, validated, then lost focus. Upper case marks
			// the numeric box and lower case the text box, so LostFocus comes after validation.
			Assert.Equal("GVDLgvdl", seen);
		}
	}

	[Fact]
	public void MwTextBoxTypingReachesItsHandlers()
	{
		MwTextBox box = new MwTextBox { Size = new Size(100, 20), MaxLength = 4 };
		TextBox inner = (TextBox)box.Controls[0];
		int changed = 0, down = 0, up = 0, press = 0;
		box.TextChanged += (s, e) => changed++;
		box.KeyDown += (s, e) => down++;
		box.KeyUp += (s, e) => up++;
		box.KeyPress += (s, e) => press++;
		Type(inner, "hello");
		Assert.Equal("hell", box.Text);
		Assert.Equal(4, box.TextLength);
		Assert.True(box.Modified);
		// MaxLength 4 drops the o, so TextChanged fires four times while key down, key up and key
		// press fire for all five keys.
		Assert.Equal(new[] { 4, 5, 5, 5 }, new[] { changed, down, up, press });
		box.SelectText(1, 2);
		Assert.Equal("el", box.SelectedText);
		box.ReadOnlyText = true;
		// Read-only blocks typing, and PasswordChar and Multiline are passed on to the inner box.
		Type(inner, "x");
		Assert.Equal("hell", box.Text);
		box.PasswordChar = '*';
		box.Multiline = true;
		Assert.Equal('*', inner.PasswordChar);
		Assert.True(inner.Multiline);
	}

	[Fact]
	public void MwTextBoxDrawsBorderAndSizesToFont()
	{
		MwTextBox box = new MwTextBox { Width = 100, BackColor = Color.White, BorderStyle = MwBorderStyle.FixedSingle, BorderColor = Color.Blue, BorderSize = 2 };
		TextBox inner = (TextBox)box.Controls[0];
		// Height is the inner box's preferred height plus the 2 px border at top and bottom. The
		// inner box is inset 2 px on every side, so it is 100 - 4 = 96 wide.
		Assert.Equal(inner.PreferredHeight + 4, box.Height);
		Assert.Equal(new Rectangle(2, 2, 96, box.Height - 4), inner.Bounds);
		Bitmap b = Paint(box, Color.Empty);
		Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(1, 1).ToArgb());
		box.BorderStyle = MwBorderStyle.None;
		Assert.Equal(Color.White.ToArgb(), Paint(box, Color.Empty).GetPixel(1, 1).ToArgb());
	}

	[Fact]
	public void ExceptionNotificationFlagsUntilCleared()
	{
		ExceptionNotification note = new ExceptionNotification();
		Assert.False(note.Flag);
		// Setting Exception raises Flag, and Clear lowers it again.
		note.Exception = new InvalidOperationException();
		Assert.True(note.Flag);
		note.Clear();
		Assert.False(note.Flag);
	}
}
