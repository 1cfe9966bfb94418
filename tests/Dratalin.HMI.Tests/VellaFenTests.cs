/*
 * Tests the VellaFen button through a nested subclass that counts Click and ValueChanged events
 * and exposes the protected mouse handlers, so presses and hovers are simulated by calling them
 * directly. Each check paints the button to a bitmap and reads single pixels to see which image or
 * colour is showing. Push and switch behaviour, image alignment, hover style, the disabled state
 * and a BorderStyle property added by a subclass are covered.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dratalin.HMI;
using Xunit;

public class VellaFenTests
{
	/// <summary>
	/// This class hides the WinForms Button inside the tests. Press and Release hit (50, 20), the
	/// centre of the 100×40 size set here.
	/// </summary>
	class Button : VellaFen
	{
		public int Clicks, Changes;
		public Button()
		{
			Size = new Size(100, 40);
			BackColor = Color.LightSteelBlue;
			Click += (s, e) => Clicks++;
			ValueChanged += (s, e) => Changes++;
		}
		public void Press() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 50, 20, 0)); }
		public void Release() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 50, 20, 0)); }
		public void Enter() { OnMouseEnter(EventArgs.Empty); }
		public Bitmap Paint()
		{
			var bmp = new Bitmap(Width, Height);
			DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));
			return bmp;
		}
	}

	class Bordered : Button
	{
		/// <summary>
		/// Defaults to Fixed3D, so every new instance asks for a border.
		/// </summary>
		public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;
	}

	static Bitmap Image(Color color)
	{
		var bmp = new Bitmap(20, 20);
		using (var g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			g.FillRectangle(new SolidBrush(color), 5, 5, 10, 10);
		}
		return bmp;
	}

	static Button PushButton()
	{
		// Each image is a 10×10 coloured square centred on white. With TransparentColor set to
		// white, only the square covers the face.
		return new Button { ImageButtonUp = Image(Color.Red), ImageButtonDown = Image(Color.FromArgb(0, 0, 128)), ImageButtonDisabled = Image(Color.Lime), Transparent = true, TransparentColor = Color.White };
	}

	[Fact]
	public void PushButtonPressShowsTheDownImageBrightenedAndReports()
	{
		// A new button without images shows only its face, the band around it in BackColor.
		Bitmap plain = new Button().Paint();
		Assert.True(plain.GetPixel(50, 20).B > 150);
		Assert.Equal(Color.LightSteelBlue.ToArgb(), plain.GetPixel(1, 1).ToArgb());
		// A derived control with a BorderStyle property gets that border.
		Assert.Equal(Color.Black.ToArgb(), new Bordered().Paint().GetPixel(0, 20).ToArgb());
		var button = PushButton();
		Color up = button.Paint().GetPixel(50, 20);
		Assert.True(up.R > 200 && up.G < 50);
		// The transparent colour lets the face show through around the image.
		Assert.NotEqual(Color.White.ToArgb(), button.Paint().GetPixel(42, 12).ToArgb());

		button.Press();
		Color down = button.Paint().GetPixel(50, 20);
		// Pressed: the navy image (blue 128) is drawn brightened, lifting blue above 168 and red
		// above 40.
		Assert.True(down.B > 128 + 40 && down.R > 40, down.ToString());
		Assert.Equal(1, button.Clicks);
		// The press alone raises Click and one ValueChanged, and the release raises a second
		// ValueChanged.
		Assert.Equal(1, button.Changes);

		button.Release();
		Assert.Equal(2, button.Changes);
		// The press toggled Value: the button shows its down image, no longer brightened.
		Color released = button.Paint().GetPixel(50, 20);
		Assert.True(released.B > 100 && released.B < 160 && released.R < 20, released.ToString());
	}

	[Fact]
	public void ImagesArePlacedByImageAlignmentAndHoverHidesThemWhenIdle()
	{
		var button = PushButton();
		button.ImageAlignment = Alignment.Left;
		Assert.True(button.Paint().GetPixel(12, 20).R > 200);
		// Left alignment puts the red square near x 12, leaving the centre without it.
		Assert.False(button.Paint().GetPixel(50, 20).R > 200 && button.Paint().GetPixel(50, 20).G < 50);

		button.ImageAlignment = Alignment.Center;
		button.Style = ButtonStyle.Hover;
		// Hover style hides the image until the mouse enters.
		Assert.False(button.Paint().GetPixel(50, 20).R > 200 && button.Paint().GetPixel(50, 20).G < 50);
		button.Enter();
		Assert.True(button.Paint().GetPixel(50, 20).R > 200);
	}

	[Fact]
	public void DisabledButtonIgnoresPressesAndShowsItsDisabledImage()
	{
		var button = PushButton();
		button.Enabled = false;
		button.Press();
		button.Release();
		Assert.Equal(0, button.Clicks + button.Changes);
		Color c = button.Paint().GetPixel(50, 20);
		Assert.True(c.G > 200 && c.R < 50, c.ToString());
	}

	[Fact]
	public void SwitchShowsOnColourAndNextLabelOfItsTextPerPress()
	{
		var button = new Button { Type = ButtonType.Switch, SwitchOnColor = Color.Yellow, SwitchOffColor = Color.Gray, Size = new Size(120, 40) };
		button.Text = "Low, Mid, High";
		// The private label field shows the current entry of the comma-separated Text.
		var label = (Label)typeof(VellaFen).GetField("label", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
		Assert.Equal("Low", label.Text);
		Color off = button.Paint().GetPixel(10, 20);
		// Off shows grey on the left, and the right half at (105, 12) shows the on colour, yellow.
		Assert.True(off.R == off.G && off.R > 100, off.ToString());
		// The right half shows the other state, inside the control.
		Color other = button.Paint().GetPixel(105, 12);
		Assert.True(other.R > 200 && other.G > 200 && other.B < 50, other.ToString());

		button.Press();
		button.Release();
		Assert.Equal("Mid", label.Text);
		Assert.Equal(1, button.Changes);
		Color on = button.Paint().GetPixel(10, 20);
		Assert.True(on.R > 200 && on.G > 200 && on.B < 50, on.ToString());
		Assert.True(button.Value);
		other = button.Paint().GetPixel(105, 12);
		Assert.True(other.R == other.G && other.R > 100, other.ToString());

		// Only presses into the on state move to the next label; after the last it wraps.
		button.Press(); button.Release();
		Assert.Equal("Mid", label.Text);
		button.Press(); button.Release();
		Assert.Equal("High", label.Text);
		button.Press(); button.Release();
		button.Press(); button.Release();
		// High, then off, then on again wraps the label back to Low.
		Assert.Equal("Low", label.Text);
	}
}
