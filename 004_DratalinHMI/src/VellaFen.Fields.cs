using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Dratalin.HMI
{
	/// <summary>
	/// The state of the VellaFen: stored property values, the back buffer and the image helpers.
	/// </summary>
	public partial class VellaFen
	{
		private Color[] switchColor = { Color.WhiteSmoke, SystemColors.Control };
		private Gradient[] switchGradient = { new Gradient(Color.WhiteSmoke, Color.WhiteSmoke, Direction.Up), new Gradient(SystemColors.Control, SystemColors.Control, Direction.Up) };
		private bool value;
		private Alignment imageAlignment = Alignment.Center;
		private Image imageButtonUp, imageButtonDown, imageButtonDisabled;
		private bool transparent;
		private Color transparentColor = Color.White;
		private ButtonType type = ButtonType.VellaFen;
		private ButtonStyle style = ButtonStyle.Standard;
		private Color borderColor = Color.Black;
		private Color borderShadowColor = Color.LightGray;
		private short borderSize = 2;
		private bool showFocusRectangle = true;
		private Color focusRectangleColor = Color.Black;
		private Color highlightBackColor = Color.White;
		private Direction gradientDirection = Direction.Down;
		private Label label = new Label();
		private Bitmap backBuffer;
		private Color[] colors = new Color[2];
		private Rectangle rectangle;
		private bool indown, focused, mouseIn;

		/// <summary>
		/// The labels of a comma-separated Text, the one shown (cnt) and the Text they came from.
		/// </summary>
		private string[] values;
		private int cnt;
		private string text;
		private string[] enumValues { get { return values; } }
		private Control parent { get { return Parent; } }

		/// <summary>
		/// Brightness added to the images while the button is pressed. The default is 64.
		/// </summary>
		[Category("Appearance"), Description("Brightness added to the image while the button is pressed")]
		public int LightenLevel { get; set; } = 64;
		private Brightness brightness = new Brightness();

		/// <summary>
		/// Amount (0..255) added to each colour channel of a drawn image.
		/// </summary>
		private class Brightness
		{
			public byte AdjustBrightness;
		}

		/// <summary>
		/// Draws image into rect, lightened by brightness, with transparentColor left out.
		/// </summary>
		private void DrawImage(Graphics g, Brightness brightness, Image image, Rectangle rect, Color transparentColor)
		{
			float f = brightness.AdjustBrightness / 255f;
			using (Bitmap bitmap = new Bitmap(image))
			using (ImageAttributes attributes = new ImageAttributes())
			{
				bitmap.MakeTransparent(transparentColor);
				attributes.SetColorMatrix(new ColorMatrix(new float[][] { new float[] { 1, 0, 0, 0, 0 }, new float[] { 0, 1, 0, 0, 0 }, new float[] { 0, 0, 1, 0, 0 }, new float[] { 0, 0, 0, 1, 0 }, new float[] { f, f, f, 0, 1 } }));
				g.DrawImage(bitmap, rect, 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attributes);
			}
		}

		private void DrawTransImage(Graphics g, Brightness brightness, Image image, Rectangle rect, Color transparentColor)
		{
			DrawImage(g, brightness, image, rect, transparentColor);
		}

		/// <summary>
		/// Moves an image that the paint code centres to the side ImageAlignment names, inside the border.
		/// </summary>
		private void AlignImage(Graphics g)
		{
			Image image = !Enabled && imageButtonDisabled != null ? imageButtonDisabled : value ? imageButtonDown : imageButtonUp;
			if (type != ButtonType.VellaFen || image == null)
				return;
			int dx = (Width - image.Width) / 2 - borderSize - 2, dy = (Height - image.Height) / 2 - borderSize - 2;
			if (imageAlignment == Alignment.Left || imageAlignment == Alignment.Right)
				g.TranslateTransform(imageAlignment == Alignment.Left ? -dx : dx, 0);
			else if (imageAlignment != Alignment.Center)
				g.TranslateTransform(0, imageAlignment == Alignment.Top ? -dy : dy);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			mouseIn = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			mouseIn = false;
			Invalidate();
			base.OnMouseLeave(e);
		}
	}
}
