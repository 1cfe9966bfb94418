using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;
using System.Diagnostics;

namespace Dratalin.HMI
{
	/// <summary>
	/// The NumericTextBox control can be used to display and capture string text from/to the user.
	/// It is typically used for displaying messages of significance in an instrumentation 
	/// device. Text entered by the user is accepted as strings of any form, however, there
	/// are procedures that attempt to convert strings into real numbers. The control will
	/// allow minimum and maximum limits to be assigned to the text field (minimum/maximum alarms).
	/// Type conversions are carried out using a floating point type by default, unless the string
	/// can only be translated to an integer.
	/// 
	///  Double Buffering is used to avoid visual artifacts when drawing the control.
	/// Flicker of the display is eliminiated by overriding OnPaint and OnPaintBackground,
	/// and preventing flicker before it is displayed:
	/// 1. A back buffer is created in memory at the same width and height as the
	///    whole control. It is kept the same size as the control.
	/// 2. The entire background is drawn in the backbuffer and nothing is
	///    drawn by the system as it erases the background.
	/// 3. The client area is painted on top of the backbuffer.
	/// 4. The client area is copied from the backbuffer onto the control in one hit.
	/// </summary>
	[DesignTimeVisible(true),DesktopCompatible(true)]
	[DefaultEvent("TextChanged")]
	[DefaultProperty("Text")]
	public partial class NumericTextBox : Control
	{
		public NumericTextBox()
		{
			editWindow.BorderStyle = System.Windows.Forms.BorderStyle.None;
			readOnlyEditWindow.BorderStyle = System.Windows.Forms.BorderStyle.None;
			readOnlyEditWindow.ReadOnlyText = true;
			editWindow.Text = text;
			readOnlyEditWindow.Text = text;
			editWindow.TextChanged += new EventHandler(EditWindowTextChanged);
			EventHandler selectOnFocus = delegate { if (selectAll) SelectAll(); };
			editWindow.GotFocus += selectOnFocus;
			readOnlyEditWindow.GotFocus += selectOnFocus;
			this.Controls.Add(editWindow);
		}

		/// <summary>
		/// Gets or sets the current text in the Edit control.
		/// </summary>
        [Category("Appearance"),
		Description("Gets or sets the text associated with this control"),
		Browsable(true),
		DefaultValue(typeof(string), "0.00")]
		public override string Text
		{
			get
			{
				return text;
			}
			set 
			{
                // The text is first tried as a double and then as an int. If both fail, iVal stays
                // 0 and is checked against the limits as zero.
                bool isDouble = true;
                double dVal = 0.0;
                int    iVal = 0;
                try
                {
                    dVal = Convert.ToDouble(value);
                }
                catch
                {
                    isDouble = false;
                }
                if (isDouble == false)
                {
                    try
                    {
                        iVal = Convert.ToInt32(value);
                    }
                    catch
                    {
                        isDouble = false;
                    }
                }

				// Check for limits
                if (isDouble == true)
                {
                    Debug.WriteLine(string.Format("Text is numeric - double {0}, {1}",dVal,(dVal >= minLimit && dVal <= maxLimit)));
                }
                else
                {
                    Debug.WriteLine(string.Format("Text is not numeric - int {0}, {1}", iVal, (iVal >= minLimit && iVal <= maxLimit)));
                }
                // Values outside MinLimit to MaxLimit are dropped without notice and the text
                // stays as it was. The limits are applied here, despite their descriptions.
                if ((isDouble == true) && (((dVal < minLimit) || (dVal > maxLimit))))
					return;
                else if ((isDouble == false) && ((iVal < (int)minLimit) || (iVal > (int)maxLimit)))
                    return;
                // The back buffer is resized before the change check, so this also runs when the
                // text is unchanged.
                SizeControl(backGraphics);
				if (value != text)
				{
					text = value;

					// Layout runs before TextChanged so handlers see the control already laid out.
					LayoutControls(backGraphics);

					// Trigger the OnTextChanged event to indicate the text has changed
					OnTextChanged(new EventArgs());

                    this.Invalidate();

				}
			}
		}

		/// <summary>
		/// The numeric value of the InputText
		/// </summary>
		[Browsable(false),
		Description("The numeric value of the InputText"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double Value 
		{ 
			get	
			{ 
				// Null or empty numeric text reads as 0. Text that does not parse throws from
				// Convert.
				if ((numericText == null) || (numericText == ""))
					return 0.00;
				return Convert.ToDouble(numericText);
			} 
		} 

		/// <summary>
		/// The color used for the control's background
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The color used for the control's background")]
		public override Color BackColor
		{
			set
			{
				base.BackColor = value;

				// The edit window color rounds each channel down to a multiple of 8 and adds 8. R
				// 100 gives 104; R 255 stays 255.
				if (editWindow != null)
					editWindow.BackColor = Color.FromArgb(Math.Min((this.BackColor.R & 0x000000f8) + 8, 255),Math.Min((this.BackColor.G & 0x000000f8) + 8, 255),Math.Min((this.BackColor.B & 0x000000f8) + 8, 255));
				readOnlyEditWindow.BackColor = editWindow.BackColor;
				SizeControl(backGraphics);
			}
		}
		
		/// <summary>
		/// The color used for the control's foreground
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The color used for the control's foreground")]
		public override Color ForeColor
		{
			set
			{
				Color fieldColor = editWindow.ForeColor.Equals(readOnlyEditWindow.ForeColor) ? readOnlyEditWindow.ForeColor : value;
				base.ForeColor = value;
				editWindow.ForeColor = value;
				readOnlyEditWindow.ForeColor = value;
			}
		}
		
		/// <summary>
		/// The control's border style. The choices are none, FixedSingle, or Fixed3d. Fixed3d is the default
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The control's border style. The choices are none, FixedSingle, or Fixed3d. Fixed3d is the default")]
		public MwBorderStyle BorderStyle
		{
			set
			{
				this.borderStyle = value;

				// None and FixedSingle use a 1-pixel border with the shadow matching the back
				// color, so no shadow shows.
				if (borderStyle == MwBorderStyle.None || borderStyle == MwBorderStyle.FixedSingle)
				{
					borderSize = 1;
					borderShadowColor = BackColor;

					editWindow.Location = new Point(borderSize + textLeft, borderSize);
					// The read-only box is kept on the same bounds as the edit box so the two can
					// be swapped in place.
					readOnlyEditWindow.Bounds = editWindow.Bounds;
				}
				else // Fixed3d
				{
					// Uses all three colors in the 3d border
					borderSize = 3;
					// Fixed3d uses a 3-pixel border with a lighter shadow derived from BackColor.
					borderShadowColor = LightShadeBox(BackColor);

					editWindow.Location = new Point(borderSize + textLeft, borderSize);
					readOnlyEditWindow.Bounds = editWindow.Bounds;
				}

				// Invalidate so that control is refreshed when updated
				SizeControl(backGraphics);
				this.Invalidate();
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
				SizeControl(backGraphics);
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
				// FixedSingle ignores the given value and uses the border color as its shadow.
				if (borderStyle == MwBorderStyle.FixedSingle)
					borderShadowColor = borderColor;
				else
					borderShadowColor = value;
				SizeControl(backGraphics);
				Invalidate();
			}
		}
		
		/// <summary>
		/// The control's border width
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("The control's border width"),
		DefaultValue(typeof(short), "1")]
		public short BorderSize
		{
			set
			{
				borderSize = value;
				SizeControl(backGraphics);
				Invalidate();
			}
		}

		/// <summary>
		/// If true, the control will be sized based on the font size. The default is false
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		Description("If true, the control will be sized based on the font size. The default is false"),
		DefaultValue(typeof(bool), "false")]
		public bool AutoSize
		{
			set
			{
			    autoSize = value;

				// Reset width and height of control
				Graphics g = this.CreateGraphics();

				SizeControl(g);

				g.Dispose();
				g = null;
			}
		}
	
		/// <summary>
		/// Gets or sets the maximum number of characters the user can type or paste into the text box control
		/// </summary>
		[Browsable(true),
		Description("Gets or sets the maximum number of characters the user can type or paste into the text box control"),
		DefaultValue(typeof(int), "32767"),
		Category("Behavior")]
		public int MaxLength
		{
			set
			{
				maxLength = value;

				editWindow.MaxLength = maxLength;
				readOnlyEditWindow.MaxLength = maxLength;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether text in the text box is read-only
		/// </summary>
		[Browsable(true),
		Description("Gets or sets a value indicating whether text in the text box is read-only"),
		DefaultValue(typeof(bool), "false"),
		Category("Behavior")]
		public bool ReadOnlyText
		{
			set
			{
				readOnlyText = value;

				// Only one of the two edit boxes stays in Controls. The other is removed but not
				// disposed, so it can be added back later.
				Control oldTextForm = readOnlyText ? (Control)editWindow        : (Control)readOnlyEditWindow;
				Control newTextForm = readOnlyText ? (Control)readOnlyEditWindow : (Control)editWindow;

				newTextForm.Visible = true;
				this.Controls.Remove(oldTextForm);
				this.Controls.Add(newTextForm);

				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates that the text box control has been modified by the user since the control was created or its contents were last set
		/// </summary>
		[Browsable(false),
		Description("Gets or sets a value that indicates that the text box control has been modified by the user since the control was created or its contents were last set"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Modified
		{
			set
			{
				editWindow.Modified = value;
				readOnlyEditWindow.Modified = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the currently selected text in the control
		/// </summary>
		[Browsable(false),
		Description("Gets or sets a value indicating the currently selected text in the control"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SelectedText
		{
			set
			{
				int selectionStart = 0;
				int selectionLength = 0;

				if(readOnlyText)
				{
					selectionStart = readOnlyEditWindow.SelectionStart;
					selectionLength = readOnlyEditWindow.SelectionLength;
				}
				else
				{
					selectionStart = editWindow.SelectionStart;
					selectionLength = editWindow.SelectionLength;
				}

				// Extract three seperate areas from Text
				string firstSection  = text.Substring(0,selectionStart);
				string midSection    = value;
				string lastSection   = text.Substring(selectionStart+selectionLength,text.Length-(selectionStart+selectionLength));

				// This goes through the Text setter, so a result outside the limits is dropped and
				// the text stays unchanged.
				Text = firstSection + midSection + lastSection;
				SelectionStart = firstSection.Length + midSection.Length;
			}
		}

		/// <summary>
		/// Gets or sets the number of characters selected in the text box
		/// </summary>
		[Browsable(false),
		Description("Gets or sets the number of characters selected in the text box"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionLength
		{
			set
			{
				if (readOnlyText)
				    readOnlyEditWindow.SelectionLength = value;
				else
   					editWindow.SelectionLength = value;
			}
		}

		/// <summary>
		/// Gets or sets the starting point of text selected in the text box
		/// </summary>
		[Browsable(false),
		Description("Gets or sets the starting point of text selected in the text box"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionStart
		{
			set
			{
				if (readOnlyText)
					readOnlyEditWindow.SelectionStart = value;
				else
					editWindow.SelectionStart = value;
			}
		}
		
		/// <summary>
		/// Gets the length of text in the control
		/// </summary>
		[Browsable(false),
		Description("Gets the length of text in the control"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TextLength
		{
			get
			{
				return readOnlyText ? readOnlyEditWindow.Text.Length : editWindow.Text.Length;
			}
		}

		/// <summary>
		/// If true, all text will be selected when the control gets focus
		/// </summary>
		[Browsable(true),
		Description("If true, all text will be selected when the control gets focus"),
		DefaultValue(typeof(bool), "false"),
		Category("Behavior")]
		public bool SelectAllOnFocus
		{
			set
			{
				selectAll = value;
			}
		}
		
		/// <summary>
		/// The Text Box’s font
		/// </summary>
		[Browsable(true),
		Description("The Text Box’s font"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Appearance")]
		public Font Font
		{
			set
			{
				font = value;
				editWindow.Font = font;
				readOnlyEditWindow.Font = font;

				SizeControl(backGraphics);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the control has input focus
		/// </summary>
		[Browsable(false),
		Description("Gets a value indicating whether the control has input focus")]
		public bool Focused
		{
			get
			{
				Control current = parent;
				// Walks up the parent chain to the first Form; on a Form the control has focus when
				// one of its edit boxes has. With no Form ancestor it returns false.
				while(current != null)
				{
					if ((current as Form) != null)
						return ContainsFocus;
					
					current = current.Parent;
				}

				return false;
			}
		}

		/// <summary>
		/// Contains any object. Stores control related data
		/// </summary>
		[TypeConverter("\r\n\t\t\t\tDratalin.HMI.SimpleObjectConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t\t")]
		[Category("Storage"),
		Browsable(true),
		Description("The Tag property can be used to store An object that contains data about the control. A common use for the Tag property is to store data that is closely associated with the control."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public object Tag
		{
			set
			{
				base.Tag = value;
			}
		}
		
		/// <summary>
		/// A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.
		/// </summary>
		[Category("Storage"),
		Browsable(true),
		Description("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.")]
		public double MaxLimit
		{
			set
			{
				maxLimit = value;
			}
		}
		
		/// <summary>
		/// A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.
		/// </summary>
		[Category("Storage"),
		Browsable(true),
		Description("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.")]
		public double MinLimit
		{
			set
			{
				minLimit = value;
			}
		}

		/// <summary>
		/// If true, the user can enter numbers in hex
		/// </summary>
		[Category("Behavior"),
		Browsable(true),
		Description("If true, the user can enter numbers in hex"),
		DefaultValue(typeof(bool), "false")]
		public bool AllowHex
		{
			set
			{
				allowHex = value;
			}
		}

		#region Events
		/// <summary>
		/// The TextChanged event will raise when any changes to the text of the control have occurred
		/// </summary>
		public event EventHandler TextChanged
		{
			add
			{
				textChangedEvent += value;
			}
			remove
			{
				textChangedEvent -= value;
			}
		}

		/// <summary>
		/// Handle the raised OnGotFocus event
		/// </summary>
        protected override void OnGotFocus(EventArgs e)
		{
			Focus();
		}
		
		/// <summary>
		/// The GotFocus event will raise when the object receives the focus
		/// </summary>
		public event EventHandler GotFocus
		{
			add
			{
				editWindow.GotFocus += value;
				readOnlyEditWindow.GotFocus += value;
			}
			remove
			{
				editWindow.GotFocus -= value;
				readOnlyEditWindow.GotFocus -= value;
			}
		}
		
		/// <summary>
		/// The LostFocus event will raise when the object looses focus
		/// </summary>
		public event EventHandler LostFocus
		{
			add
			{
				editWindow.LostFocus += value;
				readOnlyEditWindow.LostFocus += value;
			}
			remove
			{
				editWindow.LostFocus -= value;
				readOnlyEditWindow.LostFocus -= value;
			}
		}
		
		/// <summary>
		/// The KeyDown event is raised when a key is pressed on the control (edit or read-only control)
		/// </summary>
		public event KeyEventHandler KeyDown
		{
			add
			{
				editWindow.KeyDown += value;
				readOnlyEditWindow.KeyDown += value;
			}
			remove
			{
				editWindow.KeyDown -= value;
				readOnlyEditWindow.KeyDown -= value;
			}
		}
	
		/// <summary>
		/// The KeyUp event is raised when a key is released on the control (edit or read-only control)
		/// </summary>
		public event KeyEventHandler KeyUp
		{
			add
			{
				editWindow.KeyUp += value;
				readOnlyEditWindow.KeyUp += value;
			}
			remove
			{
				editWindow.KeyUp -= value;
				readOnlyEditWindow.KeyUp -= value;
			}
		}
		
		/// <summary>
		/// The KeyPress event is raised when a key is pressed and held on the control (edit or read-only control)
		/// </summary>
		public event KeyPressEventHandler KeyPress
		{
			add
			{
				editWindow.KeyPress += value;
				readOnlyEditWindow.KeyPress += value;
			}
			remove
			{
				editWindow.KeyPress -= value;
				readOnlyEditWindow.KeyPress -= value;
			}
		}

		/// <summary>
		/// Add a new event handler to object's Validating event
		/// </summary>
		public event CancelEventHandler Validating
		{
			add
			{
				// Only the editable box takes part in validation; the read-only box raises neither
				// Validating nor Validated.
				editWindow.Validating += value;
			}
			remove
			{
				editWindow.Validating -= value;
			}
		}
		
		/// <summary>
		/// The Validated event is raised when the validation of the object’s controls is completed
		/// </summary>
		public event EventHandler Validated
		{
			add
			{
				editWindow.Validated += value;
			}
			remove
			{
				editWindow.Validated -= value;
			}
		}
		#endregion
		
		#region Device Driver Methods
		/// <summary>
		/// Dispose the control - free any native objects
		/// </summary>
		/// <param name="disposing">Dispose managed objects too</param>
		protected override void Dispose( bool disposing )
		{
			// The graphics is disposed and cleared before its bitmap is disposed so it is not used
			// afterwards.
			if(backGraphics != null)
				backGraphics.Dispose();
			backGraphics = null;
			
			if(backBuffer != null)
			{
				backBuffer.Dispose();
				backBuffer = null;
			}

			// Both child edit boxes are disposed here, including the one not currently in
			// Controls, which base.Dispose would not reach. A second Dispose finds them gone.
			if(editWindow != null)
				editWindow.Dispose();
			editWindow = null;

			if(readOnlyEditWindow != null)
				readOnlyEditWindow.Dispose();
			readOnlyEditWindow = null;

			// Call base class
			base.Dispose(disposing);
		}

		/// <summary>
		/// Handle the OnPaintBackground event
		/// </summary>
		/// <param name="e">Use ClipBounds member</param>
		protected override void OnPaintBackground(PaintEventArgs e) 
        {
        }

		/// <summary>
		/// Handle the OnPaint event
		/// </summary>
		/// <param name="e">Use ClipBounds member</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			 // Handle case where clip rectangle has a zero width or height
			if((e.ClipRectangle.Height == 0) || (e.ClipRectangle.Width == 0))
				return;

            bool repaintBackground = false;

			// A missing back buffer, or one of the wrong size, is recreated and filled with the
			// back color before use.
			if (backBuffer == null)
			{
                backBuffer = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
				this.backGraphics = Graphics.FromImage(this.backBuffer);
				this.backBrush.Color = BackColor;
                repaintBackground = true;
           }
            else if ((backBuffer != null) &&
                    (backBuffer.Width != this.ClientRectangle.Width) || (backBuffer.Height != this.ClientRectangle.Height))
            {
                if(backBuffer != null)backBuffer.Dispose();
                if(backGraphics != null)backGraphics.Dispose();
                backBuffer = new Bitmap(this.ClientRectangle.Width,this.ClientRectangle.Height);
                this.backGraphics = Graphics.FromImage(this.backBuffer);
                this.backBrush.Color = BackColor;
                repaintBackground = true;
            }

            if (repaintBackground == true)
            {
                this.backGraphics.FillRectangle(backBrush,0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            }

            // Redraw drawing area according to rectangle (only for a new buffer: SizeControl
            // invalidates, so calling it on every paint would paint forever)
            if (repaintBackground == true)
                this.SizeControl(backGraphics);

			// Create a quick drawing buffer - much faster look
			e.Graphics.DrawImage(this.backBuffer,0,0);
		}

		/// <summary>
		/// Handle the OnResize event
		/// </summary>
		/// <param name="e">Not Used</param>
		protected override void OnResize(EventArgs e)
		{
            LayoutControls(backGraphics);
            Invalidate();
		}
		
		/// <summary>
		/// Handle the OnEnabledChanged event
		/// </summary>
		/// <param name="e">Not Used</param>
		protected override void OnEnabledChanged(EventArgs e)
		{
		    Invalidate();
		}

		
		#endregion

		#region Calleable methods
		/// <summary>
		/// Scroll the text in the control to the end of the text string
		/// </summary>
		public void ScrollToCaret()
		{
			if(readOnlyText)
				readOnlyEditWindow.ScrollToCaret();
			else
				editWindow.ScrollToCaret();
		}
		
		/// <summary>
		/// Select all the text in the control
		/// </summary>
		public void SelectAll()
		{
			SelectionStart = 0;
			SelectionLength = readOnlyText ? readOnlyEditWindow.Text.Length : editWindow.Text.Length;
		}
		
		/// <summary>
		/// Select just some of the text in the edit control
		/// </summary>
		/// <param name="start">Start position</param>
		/// <param name="length">End position</param>
		public void SelectText(int start, int length)
		{
			if(readOnlyText)
			{
				readOnlyEditWindow.SelectionStart = start;
				readOnlyEditWindow.SelectionLength = length;
			}
			else
			{
				editWindow.SelectionStart = start;
				editWindow.SelectionLength = length;
			}
		}	

		/// <summary>
		/// Set the focus to the control
		/// </summary>
		public void Focus()
		{
			if(readOnlyText)
				readOnlyEditWindow.Focus();
			else
				editWindow.Focus();
		}	
		#endregion
		#region Drawing methods
		protected void SizeControl(Graphics g)
		{
            Debug.WriteLine("Sizing control");
			// Before changing height and width information - invalidate old area
			Invalidate();

            if (autoSize)
            {
                // Autoresize the control
                editWindow.Font = font;
                editWindow.BorderStyle = System.Windows.Forms.BorderStyle.None;

                // Resize the control
                width = Convert.ToInt32(g.MeasureString(editWindow.Text, font).Width * 1.9);
                height = Convert.ToInt32(g.MeasureString(editWindow.Text, font).Height * 1.5);

                this.Size = new Size(width, height);

                // Layout the windows and resize the child edit controls if autoSize is on
                Graphics tmpG = this.CreateGraphics();
                LayoutControls(tmpG);
                tmpG.Dispose();
                tmpG = null;
            }

			// Every call throws away the back buffer and builds a new one. A zero-size control is
			// left without a buffer until it paints.
			if(backBuffer != null)
				backBuffer.Dispose();
			if(backGraphics != null)
				backGraphics.Dispose();
			backBuffer = null;
			backGraphics = null;
		
			if (this.Size.Width > 0 && this.Size.Height > 0)
			{
				backBuffer    = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
				backGraphics  = Graphics.FromImage(backBuffer);
				backGraphics.Clear(BackColor);
				DrawPanel.DrawBorder(backGraphics, ClientRectangle, (BorderStyle)borderStyle, borderColor, borderShadowColor, borderSize);
			}
			Invalidate();
		}

		/// <summary>
		/// Layout the sub controls over the client area of this control
		/// </summary>
        protected void LayoutControls(Graphics g)
        {
            Debug.WriteLine("Computing bounds of child controls");
            // Rescale the height and location of the window
            Size tmpSize = new Size(Width - 2 * textLeft - 1, ((Height - 2 * borderSize) * 8) / 10);
            Point tmpLocation = new Point(textLeft, borderSize);

            // Centralise the window if autosize set
            if (autoSize == true)
            {
                // With auto size the box is centred vertically instead of sitting just under the
                // top border; an auto-sized edit box is as high as its font needs.
                tmpLocation.Y = (this.Height - editWindow.PreferredHeight) / 2;
            }

            editWindow.Location = tmpLocation;
            editWindow.Width = tmpSize.Width;
            editWindow.Height = tmpSize.Height;
            editWindow.Font = font;
            readOnlyEditWindow.Bounds = editWindow.Bounds;

            editWindow.AutoSize = autoSize;
            editWindow.BackColor = backColor;
            if (readOnlyText)
                readOnlyEditWindow.Refresh();
            else
                editWindow.Refresh();
        }
		#endregion
	}
}
