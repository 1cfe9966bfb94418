using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dratalin.HMI
{
	/// <summary>
	/// The stored settings of a KeypadButton and what its drawing uses.
	/// </summary>
	public partial class KeypadButton
	{
		private Label label = new Label();
		private Color[] switchColor = { Color.WhiteSmoke, SystemColors.Control };
		private bool value;
		private Alignment imageAlignment = Alignment.Center;
		private Image imageButtonUp, imageButtonDown, imageButtonDisabled;
		private bool transparent;
		private Color transparentColor = Color.White;
		private Color borderColor = Color.Black;
		private Color borderShadowColor = Color.LightGray;
		private short borderSize = 2;
		private bool enabled = true;
		private Color foreColor = Color.Black;
		private Rectangle rectangle, textRect;

		/// <summary>
		/// A button with an ImageButtonUp shows that image; the others are drawn as switches: a
		/// gradient face with the text.
		/// </summary>
		private ButtonType type { get { return imageButtonUp != null ? ButtonType.VellaFen : ButtonType.Switch; } }
		private Color BackColor = SystemColors.Control;
		private SolidBrush backBrush = new SolidBrush(SystemColors.Control);
		private Color[] colors = { SystemColors.Control, SystemColors.Control };

		/// <summary>
		/// Gives the button faces their gradients (top to bottom).
		/// </summary>
		private Gradient factory = new Gradient(Color.Empty, Color.Empty, Direction.Down);
		private IDrawingObject gradient;
		private int Width { get { return rectangle.Width; } }
		private int Height { get { return rectangle.Height; } }
	}
}
