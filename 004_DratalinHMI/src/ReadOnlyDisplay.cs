using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	/// <summary>
	/// Base for nested display settings; the string-named converter lets the designer expand this
	/// object as a sub-property of its owner.
	/// </summary>
	[DesignTimeVisible(true), TypeConverter(@"
			Dratalin.HMI.ReadOnlyDisplayConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
		")]
	[DesktopCompatible(true)]
	public class ReadOnlyDisplay : ViComponent
    {
		protected bool myVisible = true;
		protected Color myColor = Color.Black;
		protected Font myFont = Control.DefaultFont;
		protected int myPrecision;
		protected string myText = "";
		private TextDisplay myTextDisplay;

		// Constructor
		public ReadOnlyDisplay()
        {
		}

		/// <summary>
		/// Sets all four display settings at once, as the owning control's default.
		/// </summary>
		public ReadOnlyDisplay(bool Visible, Font F, Color C, int Precision)
        {
			this.Visible = Visible;
			Font = F;
			Color = C;
			this.Precision = Precision;
		}

		// Properties
		[DescriptionAttribute("Determines whether the text is visible or hidden")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public bool Visible
        {
			get { return myVisible; }
			set
            {
				myVisible = value;
			}
		}

        [Browsable(true)]
		[NotifyParentProperty(true), Description("The text color. The default is black")]
		public Color Color
        {
			set
            {
				myColor = value;
			}
		}

		[DescriptionAttribute("The text font")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Font Font
        {
			set
            {
				myFont = value;
			}
		}

		[Browsable(true)]
		[Description("The number of decimal places used in the display value")]
		[NotifyParentProperty(true)]
		public virtual int Precision
        {
			get { return myPrecision; }
			set
            {
				myPrecision = value;
			}
		}

		/// <summary>
		/// The text shown: a text display holds it itself, any other display in a TextDisplay of its own.
		/// </summary>
		[Browsable(false)]
		public TextDisplay Text
		{
			get { return this as TextDisplay ?? (myTextDisplay ?? (myTextDisplay = new TextDisplay())); }
		}

		/// <summary>
		/// Offset of the display from where its owner centres it.
		/// </summary>
		public int X { get; set; }
		public int Y { get; set; }

		/// <summary>
		/// Size the text takes in the display's font.
		/// </summary>
		[Browsable(false)]
		public int Width { get { return TextRenderer.MeasureText(Text.myText, myFont).Width; } }
		[Browsable(false)]
		public int Height { get { return myFont.Height; } }

		/// <summary>
		/// Draws the text centred in the rectangle at location of the given size, if visible.
		/// </summary>
		public void Draw(Graphics g, Size size, Point location)
		{
			if (myVisible)
				g.DrawString(Text.myText, myFont, new SolidBrush(myColor), new RectangleF(location, size), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
		}
	}
}
