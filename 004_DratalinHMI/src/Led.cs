/*
 * Shows an on/off state as a coloured lamp inside a Windows Forms control. Each property setter
 * stores its value and calls Invalidate, so the next paint reflects the change. Painting first
 * clears the control to BackColor and draws the border. It then draws the caption in the space the
 * border leaves and fills the rest with OnColor or OffColor, as either a rectangle or a centred
 * circle. Finally it writes OnText or OffText centred over the lamp.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	[DesignTimeVisible(true), DefaultProperty("Value")]
	[DesktopCompatible(true)]
	public class Led : System.Windows.Forms.Control
	{
		private BorderStyle myBorderStyle = BorderStyle.None;
		private Color myBorderColor = Color.Black;
		private Color myBorderShadowColor = Color.LightGray;
		private short myBorderSize = 1;
		/// <summary>
		/// The caption starts hidden, placed at the top, with empty text in the default font and
		/// black color.
		/// </summary>
		private Caption myCaption = new Caption(false, CaptionPlacement.Top, "", Control.DefaultFont, Color.Black);
		private Shape myShape = Shape.Rectangular;
		private bool myValue;
		private Color myOnColor = Color.Red;
		private Color myOffColor = Color.DarkRed;
		/// <summary>
		/// Each state has its own TextDisplay. Both start with empty text, so nothing is written
		/// over the lamp until one of them is given text.
		/// </summary>
		private TextDisplay myOnText = new TextDisplay();
		private TextDisplay myOffText = new TextDisplay();

		// Constructor
		public Led()
        {
		}

		// Properties
		[Category("Appearance"), Description("The control's border style")]
		[Browsable(true)]
		public BorderStyle BorderStyle
        {
			set
            {
				myBorderStyle = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The color of the control's border, if any. The default is Black")]
		[Browsable(true)]
		public Color BorderColor
        {
			set
            {
				myBorderColor = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Appearance"), Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")]
		public Color BorderShadowColor
        {
			set
            {
				myBorderShadowColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Border width in pixels, passed to DrawPanel.DrawBorder together with the style and both
		/// colors when painting.
		/// </summary>
		[DefaultValue((short)1), Description("The control's border width")]
		[Browsable(true)]
		[Category("Appearance")]
		public short BorderSize
        {
			set
            {
				myBorderSize = value;
				Invalidate();
			}
		}

		[Browsable(false)]
		public override Font Font
        {
			set
            {
				base.Font = value;
			}
		}
		[Category("Appearance"), Description("The control caption's color. The default is black.")]
		[Browsable(true)]
		public Color CaptionColor
        {
			set
            {
				// The caption's color, font and text are kept in the caption's own text object,
				// separate from the control's ForeColor and Font.
				myCaption.Text.Color = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The control caption's font.")]
		[Browsable(true)]
		public Font CaptionFont
        {
			set
            {
				myCaption.Text.Font = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The control caption's placement. The default is Top")]
		[Browsable(true)]
		public CaptionPlacement CaptionPlacement
        {
			set
            {
				myCaption.Placement = value;
				Invalidate();
			}
		}

		[DefaultValue(""), Category("Appearance"), Description("The control caption's text")]
		[Browsable(true)]
		public string CaptionText
        {
			set
            {
				myCaption.Text.Text = value;
				Invalidate();
			}
		}

		[DefaultValue(false), Category("Appearance"), Description("The control caption's visibility. The default is false")]
		[Browsable(true)]
		public bool CaptionVisible
        {
			set
            {
				myCaption.Visible = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Only Shape.Circular draws an ellipse; every other value fills the whole lamp rectangle.
		/// </summary>
		[Category("Appearance"), Description("The shape of the LED. It can be circular or rectangular. The default is rectangular")]
		[Browsable(true)]
		public Shape Shape
        {
			set
            {
				myShape = value;
				Invalidate();
			}
		}

		[DefaultValue(false), Category("Value"), Description("On/Off state of the LED. The default is false (off)")]
		[Browsable(true)]
		public bool Value
        {
			set
            {
				// Invalidate is called even when the value does not change, and no change event is
				// raised.
				myValue = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("Color of LED when Value is true. The default is red")]
		[Browsable(true)]
		public Color OnColor
        {
			set
            {
				myOnColor = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("Color of LED when Value is false. The default is dark red")]
		[Browsable(true)]
		public Color OffColor
        {
			set
            {
				myOffColor = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The text used when the LED is on")]
		[Browsable(true)]
        [TypeConverter(@"
				Dratalin.HMI.TextDisplayConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			")]
		public TextDisplay OnText
        {
			set
            {
				myOnText = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The text used when the LED is off")]
		[Browsable(true)]
        [TypeConverter(@"
				Dratalin.HMI.TextDisplayConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			")]
		public TextDisplay OffText
        {
			set
            {
				myOffText = value;
				Invalidate();
			}
		}

		// Overridden member functions
        protected override void Dispose(bool Disposing) { base.Dispose(Disposing); }
		/// <summary>
		/// Clears the whole client area to BackColor before OnPaint runs, so the corners around a
		/// circular lamp show the background.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs Args) { Args.Graphics.Clear(BackColor); }
		protected override void OnPaint(PaintEventArgs Args)
		{
			// The lamp fills what the border and the caption leave; a circular one is centred in it.
			Rectangle r = myCaption.Draw(Args.Graphics, DrawPanel.DrawBorder(Args.Graphics, ClientRectangle, myBorderStyle, myBorderColor, myBorderShadowColor, myBorderSize));
			// A circular lamp uses the shorter side as its diameter. In a 40 by 20 rectangle, d is
			// 20 and the circle starts 10 pixels in from the left edge.
			int d = Math.Min(r.Width, r.Height);
			using (SolidBrush lamp = new SolidBrush(myValue ? myOnColor : myOffColor))
			{
				if (myShape == Shape.Circular)
					Args.Graphics.FillEllipse(lamp, r.X + (r.Width - d) / 2, r.Y + (r.Height - d) / 2, d, d);
				else
					Args.Graphics.FillRectangle(lamp, r);
			}
			// The text is drawn after the lamp so that it sits on top of the fill.
			DrawText(Args.Graphics, r);
		}
		/// <summary>
		/// Invalidates on every resize, because the lamp and its text are laid out from the current
		/// client size.
		/// </summary>
		protected override void OnResize(EventArgs Args) { Invalidate(); }

		protected void DrawText(Graphics G, Rectangle ControlRect)
        {
			(myValue ? myOnText : myOffText).Draw(G, ControlRect.Size, ControlRect.Location);
		}
	}
}
