using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;
using System.Reflection;

namespace Dratalin.HMI
{
	/// <summary>
	/// VellaFen is a customizable user interface control.
	/// </summary>
	[DefaultProperty("Value")]
	[DefaultEvent("Click")]
	[DesignTimeVisible(true),DesktopCompatible(true)]
	public partial class VellaFen : Control
	{
		public VellaFen()
		{
			// Click is raised by OnMouseDown, not again by the control on the button's release.
			SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
		}

		/// <summary>
		/// The color of the switch when on (depressed). The default is white smoke.
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The color of the switch when on (depressed). The default is white smoke.")]
		public Color SwitchOnColor
		{
			set
			{
				this.switchColor[0] = value;
				this.switchGradient[0].ColorStart = value;
				this.switchGradient[0].ColorEnd = value;
			}
		}
		public Color SwitchOnGradientColor
		{
			set
			{
				if(this.switchColor[0] != value)
				{
					this.switchColor[0] = value;
					this.switchGradient[0] = new Gradient(this.switchColor[0], value,Direction.Up);
				}
			}
		}
		public Gradient SwitchOnGradient
		{
			set
			{
				if(this.switchColor[0] != value.ColorStart || 
					this.switchColor[1] != value.ColorEnd ||
					this.switchGradient[0].Direction != value.Direction)
				{
					this.switchColor[0] = value.ColorStart;
					this.switchColor[1] = value.ColorEnd;
					this.switchGradient[0] = new Gradient(this.switchColor[0], this.switchColor[1],value.Direction);
				}
			}
		}

		/// <summary>
		/// The color of the switch when on (raised). The default is Control.
		/// </summary>
        [Category("Appearance"),
		Browsable(true),
		Description("The color of the switch when on (raised). The default is Control.")]
		public Color SwitchOffColor
		{
			set
			{
				this.switchColor[1] = value;
				this.switchGradient[1].ColorStart = value;
				this.switchGradient[1].ColorEnd = value;
			}
		}
		public Color SwitchOffGradientColor
		{
			set
			{
				if(this.switchColor[1] != value)
				{
					this.switchColor[1] = value;
					this.switchGradient[1] = new Gradient(value, this.switchColor[1], Direction.Up);
				}
			}
		}
		public Gradient SwitchOffGradient
		{
			set
			{
				if(this.switchColor[0] != value.ColorStart || 
					this.switchColor[1] != value.ColorEnd ||
					this.switchGradient[1].Direction != value.Direction)
				{
					this.switchColor[0] = value.ColorStart;
					this.switchColor[1] = value.ColorEnd;
					this.switchGradient[1] = new Gradient(this.switchColor[0], this.switchColor[1],value.Direction);					
				}
			}
		}

		/// <summary>
		/// On/Off state of the switch. The default is false (off).
		/// </summary>
		[Category("Value"),
		Browsable(false),
		Description("On/Off state of the switch. The default is false (off)."),
		DefaultValue(typeof(bool), "false")]
		public bool Value 
		{
			get{return this.value;}
			set
			{
				if (value != this.value)
				{
					this.value = value;
					this.Invalidate();

					// Call user event handler if one has
					// been added
					if (ValueChanged != null)
						ValueChanged(this, null);
				}
			}
		}

		/// <summary>
		/// Determines position of image on button
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("Determines position of image on button")]
		public Alignment ImageAlignment
		{
			set
			{
				if(imageAlignment != value)
				{
					imageAlignment = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// The image used when the button is up
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The image used when the button is up")]
        public Image ImageButtonUp
		{
			set
			{
				imageButtonUp = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The image used when the button is down
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The image used when the button is down")]
        public Image ImageButtonDown
		{
			set
			{
				imageButtonDown = value;
				this.Invalidate();
			}
		}

        /// <summary>
        /// The image used when the button is disabled
        /// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The image used when the button is disabled")]
        public Image ImageButtonDisabled
		{
			set
			{
				imageButtonDisabled = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// If true, the image will be painted transparently on the button, using the TranparentColor property
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("If true, the image will be painted transparently on the button, using the TranparentColor property")]
		public bool Transparent
		{
			set
			{
				transparent = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The color within the image that will allow the button face color to show through. This property is only used if <see cref="Transparent"/> is true.
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The color within the image that will allow the button face color to show through. This property is only used if Transparent is true")]
		public Color TransparentColor
		{
			set
			{
				transparentColor = value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// When set to VellaFen, the control behaves like a push button; 
		/// when set to SwitchButton, the control behaves like a toggle switch.
		/// </summary>
		public ButtonType Type
		{
			set
			{
				type = value;
				this.Invalidate();
			}
		}

		/// <summary>
		///      The appearance of the control. The default is Standard.
		/// </summary>
		[Category("Appearance"),
		Description("\r\n\t\t\t\tDetermines the button's appearance. Either Standard or Hover. In Hover style, when the Button is enabled and has focus or the mouse is over it, the button will have raised border (as standard button), otherwise the button will not have any border (and appear like a label)."),
		Browsable(true)]
		public ButtonStyle Style
		{
			set
			{
				if (style != value)
				{
					style = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// The color of the control's border. The default is Black.
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The color of the control's border. The default is Black.")]
		public Color BorderColor
		{
			set
			{
				borderColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The color of the control's border shadow. The default is LightGray
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The color of the control's border shadow. The default is LightGray")]
		public Color BorderShadowColor
		{
			set
			{
				borderShadowColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The control's border width
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The control's border width"),
		DefaultValue(typeof(short), "2")]
		public short BorderSize
		{
			set
			{
				if(borderSize != value)
				{
					borderSize = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// If true, A dotted focus rectangle and solid border will be drawn when the button has focus.
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("If true, A dotted focus rectangle and solid border will be drawn when the button has focus."),
		DefaultValue(typeof(bool), "true")]
		public bool ShowFocusRectangle
		{
			set
			{
				showFocusRectangle = value;
				Invalidate();
			}
		}
	
		/// <summary>
		/// The button's text
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The button's text")]
		public virtual string Text
		{
			set
			{
				label.Text = value;
				// base.Text raises OnTextChanged, which splits the labels.
				base.Text = value;
			}
		}

        /// <summary>
        /// Trigger the ValueChanged event
        /// </summary>
        public event EventHandler ValueChanged;  

		/// <summary>
		/// Dispose the object
		/// </summary>
		/// <param name="disposing">True if managed objects should be disposed. Just native objects should be disposed.</param>
		protected override void Dispose( bool disposing )
		{
			// Release native graphics objects
			if (backBuffer != null)
				backBuffer.Dispose();
			if (pbHistogrammer != null)
				pbHistogrammer.Dispose();
			
			// Base class
			base.Dispose( disposing );
		}

		/// <summary>
		/// Handle the On Paint Background event
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) 
        {
        }

		/// <summary>
		/// Handle the On Paint event
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Handle case where clip rectangle has a zero width or height
			if(e.ClipRectangle.Height == 0 || e.ClipRectangle.Width == 0)
				return;
			
			// If not enable - icon look flat and disabled
			if ((Enabled == false) || (indown == false))
			{
				// Disabled or not pressed: two darker shades of BackColor, each channel clamped at
				// zero so a dark back color cannot go negative. For example, an R of 30 gives 15
				// and 0.
				colors[1] = Color.FromArgb(Math.Max(this.BackColor.A - 15,0),Math.Max(this.BackColor.R - 15,0),Math.Max(this.BackColor.G - 15,0),Math.Max(this.BackColor.B - 15,0));
				colors[0] = Color.FromArgb(Math.Max(this.BackColor.A - 40,0),Math.Max(this.BackColor.R - 40,0),Math.Max(this.BackColor.G - 40,0),Math.Max(this.BackColor.B - 40,0));
			}
			else
			{
				// Pressed: the start color is darkened by 50 per channel, clamped at zero, and the
				// end color is the highlight back color.
				colors[0] = Color.FromArgb(Math.Max(this.BackColor.A - 50,0),Math.Max(this.BackColor.R - 50,0),Math.Max(this.BackColor.G - 50,0),Math.Max(this.BackColor.B - 50,0));
				colors[1] = this.highlightBackColor;
			}

            // Create a new back buffer with same size as controls client area rectangle (becomes the entire control)
            if ((backBuffer == null) ||
                (backBuffer.Width != this.ClientRectangle.Width) ||
                (backBuffer.Height != this.ClientRectangle.Height))
            {
                // The back buffer is rebuilt only when the client size changes, and the old bitmap
                // is disposed first so a resize does not leak the native bitmap.
                if(backBuffer != null)backBuffer.Dispose();
                backBuffer = new Bitmap(this.ClientRectangle.Width,this.ClientRectangle.Height);
            }

             // Obtain Graphics for back buffer bitmap
			Graphics backGraphics = Graphics.FromImage(this.backBuffer);
			// OnPaintBackground paints nothing, so the band outside the fill area starts in BackColor.
			backGraphics.Clear(BackColor);
            Region region = new Region(new Rectangle(0, 0, Size.Width, Size.Height));
            // Inner rectangle inset by the border on every side. A 100x40 control with borderSize
            // 2 gives 95x35 at (2,2).
            rectangle = new Rectangle(borderSize, borderSize, Width - 2 * borderSize - 1, Height - 2 * borderSize - 1);
			// Create the border and let inherited class draw it's own border
            foreach (PropertyInfo info in this.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod))
            {
                // The border is chosen by looking up a BorderStyle property on the runtime type
                // through reflection. A derived control that exposes BorderStyle gets its border
                // drawn here; a control without one gets none.
                if (info.Name == "BorderStyle")
                {
                    if (info.GetValue(this,null).ToString()=="FixedSingle")
                    {
                        using (Pen pen = new Pen(borderColor))
                            backGraphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    }
                    else if (info.GetValue(this, null).ToString() == "Fixed3D")
                    {
                        // Fixed3D draws the shadow one pixel further in than the main border, so
                        // the two strokes sit side by side.
                        using (Pen pen = new Pen(borderShadowColor, this.borderSize))
                            backGraphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
                        using (Pen pen = new Pen(borderColor, this.borderSize))
                            backGraphics.DrawRectangle(pen, 0, 0, Width - 2, Height - 2);
                    }

                }
            }
            // Fill area sits two pixels further inside the border so the fill does not paint over
            // it. A 100x40 control with borderSize 2 gives 92x32 at (4,4).
            rectangle = new Rectangle(borderSize + 2, borderSize + 2, Width - 2 * borderSize - 4, Height - 2 * borderSize - 4);
			using (SolidBrush brush = new SolidBrush(BackColor))
				backGraphics.FillRectangle(brush, rectangle);
            // Determine range within backColorArray and draw 
            // button briliantly using back color
            if (gradientDirection != Direction.Centre)
            {
                Gradient gradient = new Gradient(colors[1], colors[0], this.gradientDirection);
                gradient.DrawGradient(backGraphics, this.rectangle);
            }
            else
            {
                // Redraw with an alternative gradient using same colours
                Gradient gradient = new Gradient(colors[0], colors[1], Direction.Up);
                // The Centre direction paints two separate bands, top and bottom, each inset 6
                // pixels on every side. A band whose height drops below 12 inflates to a negative
                // size.
                Rectangle halfRectangle = new Rectangle(rectangle.X,rectangle.Y,rectangle.Width,(rectangle.Height / 2)-1);
                halfRectangle = Rectangle.Inflate(halfRectangle,-6,-6);
                gradient.DrawGradient(backGraphics, halfRectangle);
                gradient = new Gradient(colors[0], colors[1], Direction.Up);
                // The lower band starts one pixel below the upper band's inflated bottom, so it
                // depends on the inflated value computed just above.
                halfRectangle = new Rectangle(rectangle.X,halfRectangle.Bottom + 1,rectangle.Width - 8,(rectangle.Height / 2)-1);
                
                halfRectangle = Rectangle.Inflate(halfRectangle,-6,-6);
                gradient.DrawGradient(backGraphics, halfRectangle);
            }

			// Push button images are moved to where ImageAlignment puts them.
			AlignImage(backGraphics);

			// In Hover style, an idle button that is enabled, has no focus and has no mouse over
			// it shows only the filled background and no image.
			if ((this.style == ButtonStyle.Hover) && (this.indown == false) && (this.focused == false) && (this.Enabled == true) && (this.mouseIn == false))
			{
				// Draw a blank button
			}
			else if (type == ButtonType.VellaFen && Enabled == false && imageButtonDisabled != null)
			{
				// A disabled push button shows ImageButtonDisabled, centred like the other images.
				DrawImage(backGraphics, this.brightness, imageButtonDisabled, new Rectangle((Width - imageButtonDisabled.Width) / 2, (Height - imageButtonDisabled.Height) / 2, imageButtonDisabled.Width, imageButtonDisabled.Height), transparent ? transparentColor : Color.Empty);
			}
			else if (value == true)
			{
				// Drawing for a button in the down position
				if (type == ButtonType.VellaFen && imageButtonDown != null)
				{
					if (transparent)
					{
						// The image is centred in the control, not in the inner rectangle.
						DrawTransImage(backGraphics, this.brightness,imageButtonDown, new Rectangle((Width - imageButtonDown.Width) / 2, (Height - imageButtonDown.Height) / 2, imageButtonDown.Width, imageButtonDown.Height),this.transparentColor);
					} 
					else
					{
						backGraphics.DrawImage(imageButtonDown, (Width - imageButtonDown.Width) / 2, (Height - imageButtonDown.Height) / 2, imageButtonDown.Width, imageButtonDown.Height);
					}
				}
				else if (type == ButtonType.Switch)
				{
					this.DrawSwitch(backGraphics, rectangle,true);
				}
			}
			else
			{
				// Drawing for a button in the up position
				if (type == ButtonType.VellaFen && imageButtonUp != null)
				{
					if (transparent)
					{
                        // The image is centred in the whole control.
                        DrawImage(backGraphics, this.brightness, this.imageButtonUp, new Rectangle((Width - this.imageButtonUp.Width) / 2, (Height - this.imageButtonUp.Height) / 2, this.imageButtonUp.Width, this.imageButtonUp.Height), transparentColor); 
					} 
					else
					{
						backGraphics.DrawImage(imageButtonUp, (Width - imageButtonUp.Width) / 2, (Height - imageButtonUp.Height) / 2, imageButtonUp.Width, imageButtonUp.Height);
					}
				}
				else if(type == ButtonType.Switch)
				{
					this.DrawSwitch(backGraphics, rectangle, false);
				}
			}
			
			// Dispose of object
			backGraphics.Dispose();
			region.Dispose();

            // The whole composed frame is copied to the screen in one call, so the partly drawn
            // state is never shown.
            e.Graphics.DrawImage(this.backBuffer, 0,0);

			if (focused && showFocusRectangle)
				DrawDottedRect(Rectangle.Inflate(rectangle, -2, -2));
		}

		/// <summary>
		/// Handle On Mouse Down event
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// If control is currently disabled - allow nothing
			if (indown == true || Enabled == false)
				return;

            // The pressed-state brightness comes from LightenLevel and is reset to 0 on mouse up.
            this.brightness.AdjustBrightness = (byte)this.LightenLevel;
			// Value is toggled through the field, not the property, so its setter's change check
			// and handler call are skipped. ValueChanged is raised below instead.
			value = !value;
			if(value)
			{
				// With enumerated values, each press into the on state moves cnt to the next
				// label, wrapping to 0 after the last. With three values the sequence is 1, 2, 0.
				if(enumValues != null)
				{
					cnt++;
					if(cnt >= values.Length)
					{
						cnt = 0;
					}
					label.Text = values[cnt];
					this.Invalidate();
				}
			}
			// Overridden to provide specific control functionality
			Invalidate();

			// Only push buttons latch indown. Switches stay free so the next press can toggle them
			// back.
			if(type != ButtonType.Switch)
				indown = true;
			Invalidate();

			// Handle repaint code first, then call base class - may need focus before showing dotted rect
			base.OnMouseDown(e);

            // Trigger the ValueChanged Event
            if (this.ValueChanged != null)
                this.ValueChanged(this,new EventArgs());

            // Click is raised here on mouse down, so a press fires both ValueChanged and Click
            // before the button is released.
            OnClick(new EventArgs());
		}

		/// <summary>
		/// Handle On Mouse Up event
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// If control is currently disabled - allow nothing
			if (Enabled == false)
				return;

			// Standard button in down state goes up after an up or off click
			if ((type == ButtonType.VellaFen)  && indown)
			{
                // The brightness is cleared and ValueChanged is raised again on release, so a push
                // button reports twice per press.
                this.brightness.AdjustBrightness = 0;
				indown = false;
				Invalidate();

                if (this.ValueChanged != null)
                    this.ValueChanged(this, new EventArgs());
             }

			// Overridden to provide specific control functionality
			Invalidate();

			// Handle repaint code first, then call base class - may need focus before showing dotted rect
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Handle click event
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			// If control is currently disabled - allow nothing
			if (Enabled == false)
				return;

			// Overridden to provide specific control functionality
			Invalidate();

			// Handle repaint code first, then call base class - may need focus before showing dotted rect
			base.OnClick(e);
		}

		/// <summary>
		/// Handle On Enabled Changed event
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			Invalidate();
			base.OnEnabledChanged(e);
		}
		
		/// <summary>
		/// Handle On Resize event
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			Invalidate();
			base.OnResize(e);
		}

		/// <summary>
		/// Handle On Got Focus event
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			focused = true;

			Invalidate();
			
			base.OnGotFocus(e);
		}

		/// <summary>
		/// Handle On Lost Focus event
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			focused = false;

			Invalidate();

			base.OnLostFocus(e);
		}

		/// <summary>
		/// Handle key Press
		/// </summary>
		/// <param name="e">Event Arguments</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			//Send OnClick Event
            OnClick(new EventArgs());

			base.OnKeyPress(e);
		}
		
		/// <summary>
		/// Handle On Text Changed event
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			// The first text change resets the index and value; every change stores base.Text.
			if (text == null)
			{
				// Set back to is first
				cnt = 0;

				// Reset enum values
                Value = false;
			}

			// Store string reference
			text = base.Text;

			// A comma-separated Text holds one label per state. The entries are trimmed, so "On,
			// Off" gives "On" and "Off".
			if (text.Length > 0)
			{
				// Split into separater values
				values = text.Split(',');
			
				// Go through each value and trim
				for(int i = 0 ; i < values.Length ; i++)
					values[i] = values[i].Trim();

				// Invalidate parent so it's paints' it's background again
				if (parent != null)
					parent.Invalidate();

				// The guard keeps a shorter new list from indexing past its end with the old cnt.
				if(cnt < values.Length)
					label.Text = values[cnt];
			}

			// Base class
			base.OnTextChanged(e);
		}
		
		/// <summary>
		/// Internal method to draw the switch image
		/// </summary>
		protected void DrawSwitch(Graphics g, Rectangle rect, bool on)
		{
            bool redraw = false;
            Point origin = rect.Location;

            // The cached switch bitmap is rebuilt when the value, the label or the size has changed
            // since the last draw.
            if (value != pbValue || label.Text != pbText)
                redraw = true;

            if (redraw || (pbHistogrammer == null) || pbHistogrammer.Size != rect.Size)
            {
                if (pbHistogrammer != null)
                    pbHistogrammer.Dispose();
                pbHistogrammer = new Bitmap(rect.Width, rect.Height);
                Graphics tGraphics = Graphics.FromImage(pbHistogrammer);            // Obtain Graphics for back buffer bitmap

                // Each half of the switch is half of the given width.
                rect = new Rectangle(0, 0, rect.Width / 2, rect.Height);

                // Draw flat switch image
                this.DrawFlatSwitch(tGraphics, rect, on);

                // Erase a rectangle so that only two sides of the original frame remain - use some drawing area constants to determine the endpoints. 

                // Get rid of the bottom of the frame
                tGraphics.DrawImage(pbHistogrammer, new Rectangle(0, 0, rect.Width, rect.Height),
                new Rectangle(0, 1, rect.Width, rect.Height - 2),
                GraphicsUnit.Pixel);

                // Get rid of the right side of the frame
                tGraphics.DrawImage(pbHistogrammer, new Rectangle(0, 0, rect.Width, rect.Height),
                new Rectangle(1, 0, rect.Width - 2, rect.Height),
                GraphicsUnit.Pixel);

                // Clean up some of the right edge lines on the top and bottom of the switch - they end at the corners of the other lines
                tGraphics.DrawImage(pbHistogrammer, new Rectangle(0, 0, rect.Width, rect.Height),
                new Rectangle(1, 0, rect.Width - 2, rect.Height),
                GraphicsUnit.Pixel);

                //  Put these two lines in to clean up the right edge of the switch 
                using (Pen pen = new Pen(this.borderShadowColor, this.borderSize + 1))
                    tGraphics.DrawLine(pen, rect.Width, this.borderSize, rect.Width, rect.Height);
                // The outer edge line sits borderSize + 1 pixels right of the shadow line, drawn
                // just before it.
                using (Pen pen = new Pen(this.borderColor, this.borderSize + 1))
                    tGraphics.DrawLine(pen, rect.Width + 1 + this.borderSize, this.borderSize, rect.Width + 1 + this.borderSize, rect.Height);
                // Clean up the bottom two lines on both sides of the switch

                // Erase Bottom left two lines 
                tGraphics.DrawImage(pbHistogrammer, new Rectangle(0, 0, rect.Width, rect.Height),
                new Rectangle(1, 0, rect.Width, rect.Height - (2 + this.borderSize)),
                GraphicsUnit.Pixel);

                // Erase Bottom right two lines
                tGraphics.DrawImage(pbHistogrammer, new Rectangle(rect.Width - this.borderSize, 0, rect.Width, rect.Height),
                new Rectangle(1, 0, rect.Width, rect.Height - (1 + this.borderSize)),
                GraphicsUnit.Pixel);

                // The second half is drawn one half-width to the right, showing the opposite
                // state; its erase steps below copy from that half itself.
                rect.Offset(rect.Width, 0);

                // Draw flat switch image on right of switch box
                DrawFlatSwitch(tGraphics, rect, !on);

                // Erase Bottom left two lines 
                tGraphics.DrawImage(pbHistogrammer, new Rectangle(rect.X, 0, rect.Width, rect.Height),
                new Rectangle(rect.X + 1, 0, rect.Width, rect.Height - (2 + this.borderSize)),
                GraphicsUnit.Pixel);

                // Erase Bottom right two lines 
                tGraphics.DrawImage(pbHistogrammer, new Rectangle(rect.X, 0, rect.Width, rect.Height),
                new Rectangle(rect.X + 1, 0, rect.Width, rect.Height - (1 + this.borderSize)),
                GraphicsUnit.Pixel);

                // Erase Top right two lines 
                tGraphics.DrawImage(pbHistogrammer, new Rectangle(rect.X, 0, rect.Width, rect.Height),
                new Rectangle(rect.X + 1, 1, rect.Width, rect.Height - (1 + this.borderSize)),
                GraphicsUnit.Pixel);

                // Erase the right side of the switch box - replaced after the switch has been drawn
                using (Pen pen = new Pen(Color.FromArgb(255, 255, 255, 255), this.borderSize))
                    tGraphics.DrawLine(pen, rect.Width * 2, 0, rect.Width * 2, rect.Height);

                // Draw the dividing line between the switches on the same backgound
                using (Pen pen = new Pen(this.borderShadowColor, this.borderSize + 1))
                    tGraphics.DrawLine(pen, rect.Width, this.borderSize, rect.Width, rect.Height);

                tGraphics.DrawImage(pbHistogrammer, 0, rect.Top - 1);
                // The state is recorded only after the cached bitmap is complete, so a failure
                // above leads to a rebuild on the next draw.
                pbValue = value;
                pbText = label.Text;
                tGraphics.Dispose();
            }
            // The cached bitmap is drawn at the original rect origin, which is saved before rect
            // is reused for the halves.
            g.DrawImage(pbHistogrammer, origin.X, origin.Y);
		}

        private Bitmap pbHistogrammer = null;
        private bool pbValue = false;
        private string pbText;

		/// <summary>
		/// Draw the switch image flat, taking into account the on state
		/// </summary>
		protected void DrawFlatSwitch(Graphics g, Rectangle rect, bool on)
		{
			Gradient gradient;
			if(on)
			{
				gradient = switchGradient[0]; 
			}
			else
			{
				gradient = switchGradient[1]; 
			}

            // Ensure that we have space left over for the outline, and can end the rectangle 
            // where the outline ends. 
            rect = new Rectangle(rect.X + (this.borderSize + 1) / 2,
                rect.Y + 2 + this.borderSize,
                rect.Width - (2 * this.borderSize),
                rect.Height - ((3 * this.borderSize) + 4));

			// Fill the rect with gradient to give depth of field effect
			gradient.DrawGradient(g, rect);

			// Determine minumum size that rectangle should be when drawing text
			// line(s) of it
			int minWidth = (rect.Width * 65) / 100;
			int minHeight =  (rect.Height * 50) / 100;
			// The font height is capped at DrawPanel.MaxFontSize so tall switches do not get
			// oversized text.
			int minStringHeight = minHeight >= DrawPanel.MaxFontSize ? DrawPanel.MaxFontSize : minHeight;

			// Calculate the font height
			using (Font tmpFont = new Font("Arial",minStringHeight,FontStyle.Bold))
			{
				using (SolidBrush br = new SolidBrush(this.ForeColor))
					this.DrawStringCenter(g, br, rect, label.Text, tmpFont);
			}
		}

		/// <summary>
		/// Draw string centered 
		/// </summary>
		protected void DrawStringCenter(Graphics g, SolidBrush b, Rectangle rect, string s, Font f)
		{
			// Center drawn text onto button
			SizeF size = g.MeasureString(s,f);
			// Text is centred with floating-point offsets, so text larger than the rect gets
			// negative offsets and is clipped evenly on both sides.
			g.DrawString(s,f,b,rect.Left + ((rect.Width - size.Width) / 2),rect.Top + ((rect.Height - size.Height) / 2));
		}


		/// <summary>
		/// Draw a dotted shadow around the object
		/// </summary>
		/// <param name="rect">Rectangle bounding shadow.</param>
		protected void DrawDottedRect(Rectangle rect)
		{
			// A new Graphics is created for each call and released right after, so none is held
			// between paints.
			Graphics g = this.CreateGraphics();
			using (Pen pen = new Pen(this.focusRectangleColor))
				g.DrawRectangle(pen,rect);
			g.Dispose();
			g = null;

		}
		

	}
}
