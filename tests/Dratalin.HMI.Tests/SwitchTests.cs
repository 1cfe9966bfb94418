/*
 * Checks the switch and selection controls by calling their protected handlers through reflection
 * and probing the painted pixels. The tests cover toggling with ValueChanged counts, and
 * SliderSwitch snapping to its nearest position with its tick label and SelectedIndex rules. They
 * also cover three-state and AutoCheck rules for the check box, and mutual exclusion of radio
 * buttons in one container. Radio group tests cover column layout, selection by click, space and
 * arrow key, and what happens to the selection when items are removed. The list item collection is
 * checked for one change notification per edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dratalin.HMI;
using Xunit;

public class SwitchTests
{
	// Raises a protected handler (OnClick, OnMouseDown, OnPaint ...) as the control's window would.
	static void Call(object control, string name, object args)
	{
		// Searches public as well as non-public instance methods by name and argument type.
		control.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { args.GetType() }, null).Invoke(control, new[] { args });
	}

	static Bitmap Paint(Control control)
	{
		var bitmap = new Bitmap(control.Width, control.Height);
		using (var g = Graphics.FromImage(bitmap))
			Call(control, "OnPaint", new PaintEventArgs(g, control.ClientRectangle));
		return bitmap;
	}

	/// <summary>
	/// Compares colours as packed ARGB integers, so a named colour and a plain colour with the same
	/// value match.
	/// </summary>
	static int Argb(Bitmap b, int x, int y) { return b.GetPixel(x, y).ToArgb(); }

	static int DarkPixels(Bitmap b, Rectangle r)
	{
		int n = 0;
		for (int x = r.Left; x < r.Right; x++)
			for (int y = r.Top; y < r.Bottom; y++)
			{
				Color c = b.GetPixel(x, y);
				// A pixel counts as dark when its channel sum is below 200.
				if (c.R + c.G + c.B < 200) n++;
			}
		return n;
	}

	[Fact]
	public void RockerSwitchClickTogglesValueAndPressesTheOtherSide()
	{
		var rocker = new RockerSwitch { Size = new Size(100, 40), OnColor = Color.Lime, OffColor = Color.Red };
		int changed = 0;
		rocker.ValueChanged += (s, e) => changed++;
		// Off: the right half is pressed and holds the LED in OffColor.
		Assert.Equal(Color.Red.ToArgb(), Argb(Paint(rocker), 74, 20));
		Call(rocker, "OnClick", EventArgs.Empty);
		Assert.True(rocker.Value);
		Assert.Equal(1, changed);
		Bitmap on = Paint(rocker);
		Assert.Equal(Color.Lime.ToArgb(), Argb(on, 26, 20));
		Assert.Equal(Color.LightGray.ToArgb(), Argb(on, 74, 20));
		// Assigning the value it already has raises no ValueChanged.
		rocker.Value = true;
		Assert.Equal(1, changed);
		// Taller than wide: the halves are top and bottom.
		rocker.Size = new Size(40, 100);
		// At 40 by 100 the halves are top and bottom, so the lit LED when on is near (20, 26).
		Assert.Equal(Color.Lime.ToArgb(), Argb(Paint(rocker), 20, 26));
	}

	[Fact]
	public void LedSwitchClickTogglesValueLedAndFace()
	{
		var led = new LedSwitch { Size = new Size(90, 30), OnColor = Color.Lime, OffColor = Color.Red, LedPosition = LedPlacement.Right };
		int changed = 0;
		EventHandler handler = (s, e) => changed++;
		led.ValueChanged += handler;
		Bitmap off = Paint(led);
		Assert.Equal(Color.Red.ToArgb(), Argb(off, 80, 15));
		Assert.Equal(Color.White.ToArgb(), Argb(off, 0, 0));
		Call(led, "OnClick", EventArgs.Empty);
		Assert.True(led.Value);
		Assert.Equal(1, changed);
		Bitmap on = Paint(led);
		Assert.Equal(Color.Lime.ToArgb(), Argb(on, 80, 15));
		// The face's corner turns from White to DarkGray when on.
		Assert.Equal(Color.DarkGray.ToArgb(), Argb(on, 0, 0));
		Assert.Equal(Color.WhiteSmoke.ToArgb(), Argb(on, 10, 15));
		// With the handler removed the click still toggles Value, but the count stays at 1.
		led.ValueChanged -= handler;
		Call(led, "OnClick", EventArgs.Empty);
		Assert.False(led.Value);
		Assert.Equal(1, changed);
	}

	[Fact]
	public void SliderSwitchClickAndDragMoveThePointerToTheNearestPosition()
	{
		var slider = new SliderSwitch { Size = new Size(80, 150), PointerColor = Color.Blue };
		slider.TickLabels = new[] { "Off", "Low", "High" };
		Rectangle pointer = Rectangle.Empty;
		slider.PointerPainting += (s, e) => pointer = e.ClipRectangle;
		int changed = 0;
		slider.ValueChanged += (s, e) => changed++;
		Paint(slider);
		Assert.Equal("0", slider.SelectedValue);
		// Positions run from the bottom (0) to the top (2), so a click near the top at y 12
		// selects "2".
		Call(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 60, 12, 0));
		Assert.Equal("2", slider.SelectedValue);
		Assert.Equal(1, changed);
		Bitmap b = Paint(slider);
		Assert.InRange(pointer.Top, 0, 20);
		Assert.Equal(Color.Blue.ToArgb(), Argb(b, pointer.X + pointer.Width / 2, pointer.Y + pointer.Height / 2));
		// Dragging with the button held to the middle, y 75, selects "1" and raises a second
		// change.
		Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 75, 0));
		Assert.Equal("1", slider.SelectedValue);
		Assert.Equal(2, changed);
		// Moving without a pressed button does nothing.
		Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 60, 140, 0));
		Assert.Equal("1", slider.SelectedValue);
	}

	[Fact]
	public void SliderSwitchTickLabelsAndSelectedIndexRules()
	{
		var slider = new SliderSwitch { Size = new Size(150, 80) };
		var labels = new[] { "A", "", null };
		slider.TickLabels = labels;
		// Empty labels take their position's value, in the caller's array too.
		Assert.Equal(new[] { "A", "1", "2" }, labels);
		Assert.Equal(labels, slider.Controls.Cast<Control>().Select(c => c.Text));
		// After 3, past the last of three positions, and −1, the selected value is still "0".
		slider.SelectedIndex = 3;
		slider.SelectedIndex = -1;
		Assert.Equal("0", slider.SelectedValue);
		slider.SelectedIndex = 2;
		Assert.Equal("2", slider.SelectedValue);
		// A shorter list drops the label controls of the lost positions and the positions themselves.
		slider.TickLabels = new[] { "X", "Y" };
		Assert.Equal(new[] { "X", "Y" }, slider.Controls.Cast<Control>().Select(c => c.Text));
		slider.SelectedIndex = 0;
		// With two positions left, index 2 does not exist and the selection stays at "0".
		slider.SelectedIndex = 2;
		Assert.Equal("0", slider.SelectedValue);
		slider.TickLabels = new[] { "P", "Q", "R" };
		Assert.Equal(new[] { "P", "Q", "R" }, slider.Controls.Cast<Control>().Select(c => c.Text));
	}

	[Fact]
	public void CheckBoxClickAndSpaceCycleThreeStates()
	{
		var box = new MwCheckBox { Size = new Size(100, 20), Text = "Alarm", ThreeState = true };
		int checkedChanged = 0, stateChanged = 0;
		box.CheckedChanged += (s, e) => checkedChanged++;
		box.CheckStateChanged += (s, e) => stateChanged++;
		// Unchecked leaves the 9 by 9 box at (2, 5) with no dark pixels.
		Assert.Equal(0, DarkPixels(Paint(box), new Rectangle(2, 5, 9, 9)));
		Call(box, "OnClick", EventArgs.Empty);
		Assert.Equal(CheckState.Checked, box.CheckState);
		Bitmap checkedBox = Paint(box);
		Assert.True(DarkPixels(checkedBox, new Rectangle(2, 5, 9, 9)) > 5);
		Assert.True(DarkPixels(checkedBox, new Rectangle(17, 0, 40, 20)) > 10);
		Call(box, "OnKeyPress", new KeyPressEventArgs(' '));
		// Space moves Checked to Indeterminate; Checked stays true and the mark is drawn in
		// GrayText.
		Assert.Equal(CheckState.Indeterminate, box.CheckState);
		Assert.True(box.Checked);
		Assert.Equal(SystemColors.GrayText.ToArgb(), Argb(Paint(box), 6, 9));
		Call(box, "OnClick", EventArgs.Empty);
		Assert.Equal(CheckState.Unchecked, box.CheckState);
		Assert.Equal(2, checkedChanged);
		// CheckedChanged fired for the move to checked and back to unchecked only, while
		// CheckStateChanged fired for all three steps.
		Assert.Equal(3, stateChanged);
	}

	[Fact]
	public void CheckBoxRulesForTwoStatesImagesAndAutoCheck()
	{
		var image = new Bitmap(10, 10);
		using (var g = Graphics.FromImage(image))
			g.Clear(Color.Blue);
		var box = new MwCheckBox { Size = new Size(60, 20), CheckedImage = image };
		Call(box, "OnClick", EventArgs.Empty);
		// When checked, CheckedImage is drawn in place of the box.
		Assert.Equal(Color.Blue.ToArgb(), Argb(Paint(box), 5, 10));
		// Two states: checked goes back to unchecked.
		Call(box, "OnClick", EventArgs.Empty);
		Assert.Equal(CheckState.Unchecked, box.CheckState);
		box.AutoCheck = false;
		Call(box, "OnClick", EventArgs.Empty);
		Call(box, "OnKeyPress", new KeyPressEventArgs(' '));
		// With AutoCheck off, neither a click nor space changes the state, yet setting Checked in
		// code still updates CheckState.
		Assert.False(box.Checked);
		box.Checked = true;
		Assert.Equal(CheckState.Checked, box.CheckState);
	}

	[Fact]
	public void RadioButtonsInOneContainerUncheckEachOther()
	{
		var panel = new Panel();
		var a = new MwRadioButton { Size = new Size(30, 30) };
		var b = new MwRadioButton { Size = new Size(30, 30) };
		panel.Controls.Add(a);
		panel.Controls.Add(b);
		var events = new List<string>();
		a.CheckedChanged += (s, e) => events.Add("a" + a.Checked);
		b.CheckedChanged += (s, e) => events.Add("b" + b.Checked);
		Call(a, "OnClick", EventArgs.Empty);
		Call(b, "OnClick", EventArgs.Empty);
		// Clicking b raises a's change to unchecked before b's change to checked.
		Assert.Equal(new[] { "aTrue", "aFalse", "bTrue" }, events);
		// A click on the checked button keeps it checked.
		Call(b, "OnClick", EventArgs.Empty);
		Assert.True(b.Checked);
		// The checked button's centre dot uses the ForeColor it takes from the panel; an unchecked
		// centre shows the panel's BackColor.
		Assert.Equal(panel.ForeColor.ToArgb(), Argb(Paint(b), 15, 15));
		Assert.Equal(panel.BackColor.ToArgb(), Argb(Paint(a), 15, 15));
	}

	[Fact]
	public void RadioGroupShowsItemsInColumnsAndSelectsByClickAndKey()
	{
		var group = new MwRadioGroup { Size = new Size(200, 60), NumberOfColumns = 2 };
		foreach (var name in new[] { "Red", "Green", "Blue" })
			group.Items.Insert(group.Items.Count, new MwListItem { Name = name, Value = name.Length });
		MwRadioButton[] buttons = group.Controls.Cast<MwRadioButton>().ToArray();
		Assert.Equal(3, buttons.Length);
		// With two columns, items 0 and 1 share the first row and item 2 starts the next row under
		// item 0.
		Assert.True(buttons[1].Left > buttons[0].Left);
		Assert.Equal(buttons[0].Left, buttons[2].Left);
		Assert.True(buttons[2].Top > buttons[0].Top);
		// Each item's name is painted to the right of its button.
		Assert.True(DarkPixels(Paint(group), new Rectangle(buttons[0].Right + 2, buttons[0].Top, 40, buttons[0].Height)) > 10);
		int changed = 0;
		group.SelectedIndexChanged += (s, e) => changed++;
		Call(buttons[1], "OnClick", EventArgs.Empty);
		Assert.Equal(1, group.SelectedIndex);
		Call(buttons[2], "OnKeyPress", new KeyPressEventArgs(' '));
		Assert.Equal(2, group.SelectedIndex);
		Assert.False(buttons[1].Checked);
		Assert.Equal(2, changed);
		// An arrow key on the focused button goes through the window's key handling to the group.
		var up = Message.Create(buttons[2].Handle, 0x100, (IntPtr)Keys.Up, IntPtr.Zero);
		Assert.True(buttons[2].PreProcessMessage(ref up));
		Assert.Equal(1, group.SelectedIndex);
		Assert.False(buttons[2].Checked);
		Assert.Equal(3, changed);
		group.SelectedIndex = 0;
		Assert.True(buttons[0].Checked);
		Assert.False(buttons[2].Checked);
		group.SelectedIndex = -1;
		Assert.DoesNotContain(buttons, button => button.Checked);
		// Each of the five selection changes, by click, space, arrow key and the two code sets,
		// raised SelectedIndexChanged; −1 leaves no button checked.
		Assert.Equal(5, changed);
	}

	[Fact]
	public void RadioGroupKeepsOrDropsTheSelectionWhenItemsChange()
	{
		var group = new MwRadioGroup { Size = new Size(100, 90) };
		for (int i = 0; i < 3; i++)
			group.Items.Insert(i, new MwListItem { Name = "item" + i });
		group.SelectedIndex = 1;
		// Removing an item after the selection keeps index 1 and its checked button.
		group.Items.RemoveAt(2);
		Assert.Equal(1, group.SelectedIndex);
		Assert.True(((MwRadioButton)group.Controls[1]).Checked);
		group.Items.RemoveAt(0);
		// Removing an item before the selection clears it to −1 instead of shifting it, and one
		// button remains.
		Assert.Equal(-1, group.SelectedIndex);
		Assert.Single(group.Controls);
	}

	[Fact]
	public void ListItemCollectionEditsRaiseCollectionChanged()
	{
		var items = new MwListItemCollection();
		int changed = 0;
		items.CollectionChanged += (s, e) => changed++;
		MwListItem a = new MwListItem { Name = "a" }, b = new MwListItem { Name = "b" }, c = new MwListItem { Name = "c" };
		items.Insert(0, a);
		items.Insert(0, b);
		items.Insert(2, c);
		items[2] = a;
		items.Remove(b);
		var copy = new MwListItem[3];
		items.CopyTo(copy, 1);
		// After the edits the list holds a, a; CopyTo at offset 1 leaves slot 0 null.
		Assert.Equal(new[] { null, a, a }, copy);
		items.RemoveAt(0);
		Assert.Equal(1, items.Count);
		items.Clear();
		Assert.Equal(0, items.Count);
		// Three Inserts, the indexer set, Remove, RemoveAt and Clear make seven; CopyTo is not
		// counted.
		Assert.Equal(7, changed);
	}
}
