using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{	
	/// <summary>
	/// A KeypadButton is a non GUI object that can be used in a Keypad to represent it's buttons
	/// </summary>
	[DesignTimeVisible(true),DesktopCompatible(true)]
	[TypeConverter("\r\n\t\t\tDratalin.HMI.KeypadButtonTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t")]
	public partial class KeypadButton
	{
		#region Member Properties
		
		/// <summary>
		/// The button's text
		/// </summary>
		[Browsable(true),
		Category("Appearance"),
		Description("The button's text")]
		public string Text
		{
			get
			{
				return label.Text;
			}
			set
			{
				label.Text = value;
			}
		}

		/// <summary>
		/// The color of the switch when on (depressed). The default is white smoke.
		/// </summary>
		[Browsable(true),
		Category("Appearance"),
		Description("The color of the switch when on (depressed). The default is white smoke.")]
		public Color SwitchOnColor
		{
			set
			{
				switchColor[0] = value;
			}
		}

		/// <summary>
		/// The color of the switch when on (raised). The default is Control.
		/// </summary>
		[Browsable(true),
		Category("Appearance"),
		Description("The color of the switch when on (raised). The default is Control.")]
		public Color SwitchOffColor
		{
			set
			{
				switchColor[1] = value;
			}
		}

		/// <summary>
		/// On/Off state of the switch. The default is false (off).
		/// </summary>
		[Browsable(false),
		Category("Value"),
		Description("On/Off state of the switch. The default is false (off).")]
		public bool Value 
		{
			set
			{
				this.value = value;
			}
		}

		/// <summary>
		/// Determines position of image on button
		/// </summary>
		[Browsable(true),
		Category("Appearance"),
		Description("Determines position of image on button")]
		public Alignment ImageAlignment
		{
			set
			{
				imageAlignment = value;
			}
		}

		/// <summary>
		/// The image used when the button is up
		/// </summary>
		[Browsable(true),
		Category("Appearance"),
		Description("The image used when the button is up")]
        public Image ImageButtonUp
		{
			set
			{
				imageButtonUp = value;
			}
		}

		/// <summary>
		/// The image used when the button is down
		/// </summary>
		[Browsable(true),
		Category("Appearance"),
		Description("The image used when the button is down")]
        public Image ImageButtonDown
		{
			set
			{
				imageButtonDown = value;
			}
		}
		
		/// <summary>
		/// The image used when the button is disabled
		/// </summary>
		[Browsable(true),
		Category("Appearance"),
		Description("The image used when the button is disabled")]
        public Image ImageButtonDisabled
		{
			set
			{
				imageButtonDisabled = value;
			}
		}

		/// <summary>
		/// If true, the image will be painted transparently on the button, using the TranparentColor property
		/// </summary>
		[Browsable(true),
		Category("Appearance"),
		Description("If true, the image will be painted transparently on the button, using the TranparentColor property")]
		public bool Transparent
		{
			set
			{
				transparent = value;
			}
		}

		/// <summary>
		/// The color within the image that will allow the button face color to show through. This property is only used if Transparent is true
		/// </summary>
		[Browsable(true),
		Category("Appearance"),
		Description("The color within the image that will allow the button face color to show through. This property is only used if Transparent is true")]
		public Color TransparentColor
		{
			set
			{
				transparentColor = value;
			}
		}
	
		/// <summary>
		/// The color of the control's border. The default is Black.
		/// </summary>
		public	Color BorderColor
		{
			set
			{
				borderColor = value;
			}
		}
		
		/// <summary>
		/// The color of the control's border shadow. The default is LightGray
		/// </summary>
		public	Color BorderShadowColor
		{
			set
			{
				borderShadowColor = value;
			}
		}
		
		/// <summary>
		/// The control's border width
		/// </summary>
		public	short BorderSize
		{
			set
			{
				if(borderSize != value)
					borderSize = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the control can respond to user interaction
		/// </summary>
   		[Browsable(true),
		Description("Gets or sets a value indicating whether the control can respond to user interaction"),
		Category("Behavior")]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the font of the text displayed by the control
		/// </summary>
   		[Browsable(true),
		Description("Gets or sets the font of the text displayed by the control"),
		Category("Appearance")]
		public Font Font
		{
			set
			{
				label.Font = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the foreground color of the control
		/// </summary>
   		[Browsable(true),
		Description("Gets or sets the foreground color of the control"),
		Category("Appearance")]
		public Color ForeColor
		{
			set
			{
				foreColor = value;
				label.ForeColor = foreColor;
			}
		}
 
		/// <summary>
		/// The rectangle to draw the control in
		/// </summary>
		[
			Browsable(false),
			Category("Appearance"),
			Description("The rectangle to draw the control in"),
		]
		public Rectangle Rectangle
		{
			get 
			{
				return rectangle;
			}
		}
		#endregion
		
		/// <summary>
		/// Resize the control to be contained by the requested rectangle
		/// </summary>
		/// <param name="rect">Rectangle to resize the control within</param>
		public void Resize(Rectangle rect)
		{
			rectangle = rect;
		}
	
		/// <summary>
		/// Draw the control on the model
		/// </summary>
		public void Draw(Graphics g)
		{
			Debug.Assert(g != null, "Graphics must be non null");
		
			// The back brush is set from BackColor before any fill, so it takes on the current
			// color.
			backBrush.Color = BackColor;
			// Determine range within backColorArray and draw 
			// button briliantly using back color
			IDrawingObject gradient = (IDrawingObject) factory.GetDrawingObject(colors[0], colors[1]);
			// The gradient comes from the factory on every draw, with no caching.
			gradient.DrawObject(g,rectangle);

			// Drawing for a button in the up position
			if (type == ButtonType.VellaFen)
			{
				backBrush.Color = BackColor;
				g.FillRectangle(backBrush,rectangle);
				if (!transparent)
				{
					// The image is centred in the button's rectangle inside the keypad.
					g.DrawImage(imageButtonUp, rectangle.X + (Width - imageButtonUp.Width) / 2, rectangle.Y + (Height - imageButtonUp.Height) / 2, imageButtonUp.Width, imageButtonUp.Height);
				}
				else
				{
					// A transparent image leaves TransparentColor out, so the face shows through.
					using (Bitmap image = new Bitmap(imageButtonUp))
					{
						image.MakeTransparent(transparentColor);
						g.DrawImage(image, rectangle.X + (Width - image.Width) / 2, rectangle.Y + (Height - image.Height) / 2, image.Width, image.Height);
					}
				}
			}
			else if(type == ButtonType.Switch)
			{
				// Switch-type buttons are drawn with their stored on state.
				this.DrawSwitch(g, rectangle, this.value);
			}
			
			textRect = new Rectangle(rectangle.Left,rectangle.Top,rectangle.Width,rectangle.Height);
		}
		
		/// <summary>
		/// Internal method to draw the switch image
		/// </summary>
		protected void DrawSwitch(Graphics g, Rectangle rect, bool on)
		{
			// Draw flat switch image, in SwitchOnColor when on and SwitchOffColor when off
			gradient		= factory.GetDrawingObject(switchColor[on ? 0 : 1],switchColor[on ? 0 : 1]) as IDrawingObject; 
			gradient.DrawObject(g, rect);
			
			// Inset the top and left by borderSize; the width and height shrink by the same
			// amount, so the right and bottom edges stay where they were.
			Rectangle newRect = new Rectangle(rect.Left + borderSize,rect.Top + borderSize,rect.Width - borderSize, rect.Height - borderSize);
			// Determine minumum size that rectangle should be when drawing text
			// line(s) of it
			int minWidth  = (rect.Width  * 65) / 100;
			int minHeight = (rect.Height * 50) / 100;

			// Calculate the font height
			SolidBrush br = new SolidBrush(foreColor);
			SizeF size	 = g.MeasureString(label.Text ,label.Font);
			// The text is centred horizontally in a width reduced by 4 pixels, which moves it 2
			// pixels left.
			g.DrawString(label.Text,label.Font,br,rect.Left + ((rect.Width - 4 - size.Width) / 2),rect.Top + ((rect.Height - size.Height) / 2));
			br.Dispose();
			
		}
	}
}
