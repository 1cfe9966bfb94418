/*
 * Provides Windows Forms controls for an HMI: a bordered text box, a self-drawn label, a pie chart
 * with clickable slices, a linear scale with alarm bands, a scrolling sample axis and a small
 * holder for an exception. Most properties are write-only setters that store a field or forward
 * the value, then call Invalidate or a sizing method so the next paint shows the change. MwTextBox
 * and MwLabel draw their borders through DrawPanel.DrawBorder; MwLabel then places its text in the
 * rectangle that call returns. MwTextBox forwards its text, selection and key members to an inner
 * MwBaseTextBox and keeps that box inset by the border width. PieChart saves the centre and radius
 * it last drew with, and OnMouseDown uses them to map a click back to a slice.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dratalin.HMI
{
	#region class MwTextBox
	/// <summary>
	/// User control that displays text. See also BaseTextBox.
	/// </summary>
	[
		DesignTimeVisible(true),
		Microsoft.CompactFramework.Design.DesktopCompatible(true),
		DefaultProperty("Text"),
		DefaultEvent("TextChanged"),
	]
	public class MwTextBox : System.Windows.Forms.Control
	{
		/// <summary>
		/// The inner editor that does the real text entry. Text, selection, key and validation
		/// members of this control are passed on to it, and LayoutControls keeps its bounds inside
		/// the border.
		/// </summary>
		private MwBaseTextBox textBox = new MwBaseTextBox();
		private Dratalin.HMI.MwBorderStyle borderStyle = Dratalin.HMI.MwBorderStyle.Fixed3d;
		private Color borderColor = Color.Black;
		private Color borderShadowColor = Color.LightGray;
		/// <summary>
		/// Border width in pixels. The inner box is inset by it on each side, and auto height adds
		/// twice this value. For example, a 100x20 control with borderSize 1 gives the inner box
		/// bounds (1, 1, 98, 18).
		/// </summary>
		private short borderSize = 1;
		/// <summary>
		/// Starts true, so the height follows the inner box's preferred height until AutoSize is
		/// set false. It has no effect while the box is multiline.
		/// </summary>
		private bool autoSize = true;
		/// <summary>
		/// Read by the GotFocus handler set up in the constructor.
		/// </summary>
		private bool selectAll;
		private double maxLimit;
		private double minLimit;

		public MwTextBox()
		{
			// The inner box draws no border of its own, so only the border painted in OnPaint is
			// seen.
			textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			// The handler reads selectAll each time focus arrives. A later change to
			// SelectAllOnFocus therefore applies on the next focus without subscribing again.
			textBox.GotFocus += delegate { if (selectAll) textBox.SelectAll(); };
			// The inner box gets no bounds here. Its bounds are first set when a resize runs
			// SizeControl and LayoutControls.
			Controls.Add(textBox);
		}

		#region additional designer properties

		[
			Category("Appearance"),
			Browsable(true),
			DefaultValue(typeof(string), ""),
			Description("Gets or sets the text associated with this control")
		]
		public override string Text
		{
			get
			{
				return textBox.Text;
			}
			set
			{
				textBox.Text = value;
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The alignment used for the text. The default is TopLeft")
		]
		public ContentAlignment TextAlign
		{
			set
			{
				// A TextBox aligns only horizontally, so only the column of the alignment is kept.
				// For example, BottomRight becomes Right and MiddleCenter becomes Center.
				textBox.TextAlign = MwLabel.Column(value);
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The color used for the control's background")
		]
		public override Color BackColor
		{
			set
			{
				// Both surfaces get the colour. OnPaintBackground clears the border area with this
				// control's BackColor, and the inner box fills the middle.
				base.BackColor = value;
				textBox.BackColor = value;
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The color used for the control's foreground")
		]
		public override Color ForeColor
		{
			set
			{
				base.ForeColor = value;
				textBox.ForeColor = value;
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The control's border style. The choices are none, FixedSingle, or Fixed3d. Fixed3d is the default")
		]
		public Dratalin.HMI.MwBorderStyle BorderStyle
		{
			set
			{
				borderStyle = value;
				// The inset depends only on borderSize, so here the main effect of the relayout is
				// the repaint that LayoutControls asks for.
				LayoutControls(null);
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The color of the control's border. The default is Black.")
		]
		public Color BorderColor
		{
			set
			{
				borderColor = value;
				Invalidate();
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The color of the control's border shadow. The default is LightGray")
		]
		public Color BorderShadowColor
		{
			set
			{
				borderShadowColor = value;
				Invalidate();
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The control's border width"),
			DefaultValue(typeof(short), "1"),
		]
		public short BorderSize
		{
			set
			{
				borderSize = value;
				// The width feeds both the auto height and the inset, so the control is sized
				// again before the layout.
				SizeControl(null);
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("If true, the control will be sized based on the font size. The default is false"),
			DefaultValue(typeof(bool), "true"),
		]
		public bool AutoSize
		{
			set
			{
				autoSize = value;
				// Turning AutoSize on recomputes the height at once. Turning it off leaves the
				// current height and only relays out.
				SizeControl(null);
			}
		}

		[
			Category("Behavior"),
			Browsable(true),
			DefaultValue(typeof(bool), "false"),
			Description("Gets or sets a value indicating whether pressing ENTER in a multiline TextBox control creates a new line of text in the control or activates the default button for the form")
		]
		public bool AcceptsReturn
		{
			set
			{
				textBox.AcceptsReturn = value;
			}
		}

		[
			Category("Behavior"),
			Browsable(true),
			DefaultValue(typeof(bool), "false"),
			Description("Gets or sets a value indicating whether pressing the TAB key in a multiline text box control types a TAB character in the control instead of moving the focus to the next control in the tab order")
		]
		public bool AcceptsTab
		{
			set
			{
				textBox.AcceptsTab = value;
			}
		}

		[
			Category("Behavior"),
			Browsable(true),
			DefaultValue(typeof(int), "32767"),
			Description("Gets or sets the maximum number of characters the user can type or paste into the text box control")
		]
		public int MaxLength
		{
			set
			{
				textBox.MaxLength = value;
			}
		}

		[
			Category("Behavior"),
			Browsable(true),
			DefaultValue(typeof(bool), "false"),
			Description("Gets or sets a value indicating whether this is a multiline text box control")
		]
		public bool Multiline
		{
			set
			{
				textBox.Multiline = value;
				// With Multiline on, SizeControl skips the auto height and only relays out, so the
				// height is left to the user.
				SizeControl(null);
			}
		}

		[
			Category("Behavior"),
			Browsable(true),
			DefaultValue(typeof(char), ""),
			Description("Gets or sets the character used to mask characters of a password in a single-line TextBox control")
		]
		public char PasswordChar
		{
			set
			{
				textBox.PasswordChar = value;
			}
		}

		[
			Category("Behavior"),
			Browsable(true),
			DefaultValue(typeof(bool), "false"),
			Description("Gets or sets a value indicating whether text in the text box is read-only")
		]
		public bool ReadOnlyText
		{
			set
			{
				// Goes through MwBaseTextBox.ReadOnlyText, which sets the TextBox ReadOnly
				// property.
				textBox.ReadOnlyText = value;
			}
		}

		[
			Category("Behavior"),
			Browsable(true),
			Description("Gets or sets which scroll bars should appear in a multiline TextBox control")
		]
		public ScrollBars ScrollBars
		{
			set
			{
				textBox.ScrollBars = value;
			}
		}

		[
			Category("Behavior"),
			Browsable(true),
			DefaultValue(typeof(bool), "true"),
			Description("Indicates whether a multiline text box control automatically wraps words to the beginning of the next line when necessary")
		]
		public bool WordWrap
		{
			set
			{
				textBox.WordWrap = value;
			}
		}

		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Gets or sets a value that indicates that the text box control has been modified by the user since the control was created or its contents were last set")
		]
		public bool Modified
		{
			get
			{
				return textBox.Modified;
			}
			set
			{
				textBox.Modified = value;
			}
		}

		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Gets or sets a value indicating the currently selected text in the control")
		]
		public string SelectedText
		{
			get
			{
				return textBox.SelectedText;
			}
			set
			{
				textBox.SelectedText = value;
			}
		}

		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Gets or sets the number of characters selected in the text box")
		]
		public int SelectionLength
		{
			get
			{
				return textBox.SelectionLength;
			}
			set
			{
				textBox.SelectionLength = value;
			}
		}

		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Gets or sets the starting point of text selected in the text box")
		]
		public int SelectionStart
		{
			get
			{
				return textBox.SelectionStart;
			}
			set
			{
				textBox.SelectionStart = value;
			}
		}
		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Gets the length of text in the control")
		]
		public int TextLength
		{
			get
			{
				return textBox.TextLength;
			}
		}
		[
			Category("Behavior"),
			Browsable(true),
			DefaultValue(typeof(bool), "false"),
			Description("If true, all text will be selected when the control gets focus")
		]
		public bool SelectAllOnFocus
		{
			set
			{
				selectAll = value;
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			NotifyParentProperty(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			Description("The Text Box’s font")
		]
		public Font Font
		{
			set
			{
				// Only the inner box gets the font. SizeControl then takes the new height from the
				// box's PreferredHeight.
				textBox.Font = value;
				SizeControl(null);
			}
		}
		[
			Browsable(false),
			Description("Gets a value indicating whether the control has input focus")
		]
		public bool Focused
		{
			get
			{
				// Reports the inner box's focus, because OnGotFocus hands focus on to that box.
				return textBox.Focused;
			}
		}
		[
			Category("Storage"),
			Browsable(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(@"
				Dratalin.HMI.SimpleObjectConverter, MwInstrumentationEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			"),
			Description("The Tag property can be used to store An object that contains data about the control. A common use for the Tag property is to store data that is closely associated with the control.")
		]
		public object Tag
		{
			set
			{
				base.Tag = value;
			}
		}

		[
			Category("Storage"),
			Browsable(true),
			Description("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.")
		]
		public double MaxLimit
		{
			set
			{
				maxLimit = value;
			}
		}

		[
			Category("Storage"),
			Browsable(true),
			Description("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.")
		]
		public double MinLimit
		{
			set
			{
				minLimit = value;
			}
		}
		#endregion

		#region extra event handlers
		/// <summary>
		/// The new keyword hides the base event. Handlers added here are not added to the base
		/// Control event but to the inner MwBaseTextBox.
		/// </summary>
		public new event EventHandler TextChanged
		{
			// The handlers are attached to the inner box. The sender they receive is therefore the
			// MwBaseTextBox, not this control.
			add{textBox.TextChanged += value;}
			remove{textBox.TextChanged -= value;}
		}
		protected override void OnGotFocus(EventArgs a)
		{
			// When this outer control receives focus, for example by tabbing, focus is moved
			// straight to the inner box so typing goes into it.
			textBox.Focus();
		}
		/// <summary>
		/// This hides the base GotFocus. The handler goes to the inner text box, and the same holds
		/// for the other event accessors below.
		/// </summary>
		public new event EventHandler GotFocus
		{
			add{textBox.GotFocus += value;}
			remove{textBox.GotFocus -= value;}
		}
		public new event EventHandler LostFocus
		{
			add{textBox.LostFocus += value;}
			remove{textBox.LostFocus -= value;}
		}
		public new event KeyEventHandler KeyDown
		{
			add{textBox.KeyDown += value;}
			remove{textBox.KeyDown -= value;}
		}
		public new event KeyEventHandler KeyUp
		{
			add{textBox.KeyUp += value;}
			remove{textBox.KeyUp -= value;}
		}
		public new event KeyPressEventHandler KeyPress
		{
			add{textBox.KeyPress += value;}
			remove{textBox.KeyPress -= value;}
		}
		/// <summary>
		/// Like the accessors above, these handlers run for the inner box's validation and receive
		/// it as sender.
		/// </summary>
		public new event System.ComponentModel.CancelEventHandler Validating
		{
			add{textBox.Validating += value;}
			remove{textBox.Validating -= value;}
		}
		public new event EventHandler Validated
		{
			add{textBox.Validated += value;}
			remove{textBox.Validated -= value;}
		}
		#endregion

		/// <summary>
		/// a is the start index and b the length, in the order TextBox.Select takes them.
		/// </summary>
		public void SelectText(int a, int b){textBox.Select(a, b);}
		/// <summary>
		/// Moves focus to the inner box. Unlike Control.Focus, it returns nothing.
		/// </summary>
		public void Focus(){textBox.Focus();}

		#region sizing/layout
		protected void SizeControl(Graphics a)
		{
			// Example: PreferredHeight 20 and borderSize 2 give Height 24. Setting Height raises
			// OnResize, which runs SizeControl again; that second run computes the same height, so
			// no further resize follows.
			if (autoSize && !textBox.Multiline)
				Height = textBox.PreferredHeight + 2 * borderSize;
			LayoutControls(a);
		}
		protected void LayoutControls(Graphics a)
		{
			// The inner box fills the client area minus borderSize on every side.
			textBox.Bounds = new Rectangle(borderSize, borderSize, Width - 2 * borderSize, Height - 2 * borderSize);
			Invalidate();
		}
		#endregion
        
		protected override void Dispose(bool a)
		{
			base.Dispose(a);
		}
		#region event handlers
		protected override void OnPaintBackground(PaintEventArgs a)
		{
			// The whole client area is cleared. The inner box covers the middle, and OnPaint then
			// draws the border over the edge strip.
			a.Graphics.Clear(BackColor);
		}
		protected override void OnPaint(PaintEventArgs a)
		{
			// The stored MwBorderStyle is converted to the style type that DrawBorder takes, and
			// the border is drawn with the stored colours and width.
			DrawPanel.DrawBorder(a.Graphics, ClientRectangle, (BorderStyle)borderStyle, borderColor, borderShadowColor, borderSize);
		}
		protected override void OnResize(EventArgs a)
		{
			// Every resize goes through SizeControl, so the auto height and the inner box bounds
			// are kept in step with the new size.
			SizeControl(null);
		}
		protected override void OnEnabledChanged(EventArgs a)
		{
			base.OnEnabledChanged(a);
			// Repaints so the border matches the new enabled state.
			Invalidate();
		}
		#endregion

		public void ScrollToCaret()
		{
			textBox.ScrollToCaret();
		}

		public void SelectAll()
		{
			textBox.SelectAll();
		}
	}
	#endregion

	#region class MwBaseTextBox
	/// <summary>
	/// A TextBox whose key and text overrides only call the base methods, so its events are raised
	/// as usual. ReadOnlyText is a write-only way to set ReadOnly.
	/// </summary>
	public class MwBaseTextBox : System.Windows.Forms.TextBox
	{
		public bool ReadOnlyText
		{
			set
			{
				ReadOnly = value;
			}
		}
		protected override void OnKeyDown(KeyEventArgs a)
		{
			base.OnKeyDown(a);
		}
		protected override void OnKeyUp(KeyEventArgs a)
		{
			base.OnKeyUp(a);
		}
		protected override void OnKeyPress(KeyPressEventArgs a)
		{
			base.OnKeyPress(a);
		}
		protected override void OnTextChanged(System.EventArgs a)
		{
			base.OnTextChanged(a);
		}
	}
	#endregion

	#region class AlarmedLinearScale
	/// <summary>
	/// User control that displays a linear scale limited by high and low alarms.
	/// </summary>
	[
		DesignTimeVisible(true),
		Microsoft.CompactFramework.Design.DesktopCompatible(true),
		TypeConverter(@"
			Dratalin.HMI.AlarmedLinearScaleTypeConverter, MwInstrumentationEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
		")
	]
	public class AlarmedLinearScale : Dratalin.HMI.LinearScale
	{
		/// <summary>
		/// Both alarms start disabled, so no band is drawn and AlarmFill returns the normal fill
		/// until one is enabled.
		/// </summary>
		private bool lowAlarmEnable, highAlarmEnable;
		/// <summary>
		/// Given in scale units and mapped to pixels through ValueToPixel when drawn.
		/// </summary>
		private double lowAlarmValue, highAlarmValue;
		private Color lowAlarmColor = Color.Blue, highAlarmColor = Color.Red;

		public AlarmedLinearScale() 
		{
		}
		/// <summary>
		/// Constructor that takes placement as an argument.
		/// </summary>
		/// <param name="placement">The axis placement</param>
		public AlarmedLinearScale(Dratalin.HMI.AxisPlacement placement) 
		{
			this.Placement = placement;
		}
		/// <summary>
		/// Creates an AlarmedLinearScale control with the specified properties
		/// </summary>
		/// <param name="minValue">Lower limit of the control</param>
		/// <param name="maxValue">Upper limit of the control</param>
		/// <param name="numMinorDivs">Minor divisions per major division</param>
		/// <param name="numMajorDivs">Major divisons on the control</param>
		/// <param name="color">Color used for the lines and text</param>
		/// <param name="pen">Color used to scroll</param>
		/// <param name="backColor">Background color of the control</param>
		/// <param name="font">Font used for the axis text</param>
		/// <param name="axisSize">Thickness of line used to draw the axis</param>
		/// <param name="digital">Text drawn on limit indicator lights</param>
		/// <param name="digWrite">Text written on limit indicator lights</param>
		public AlarmedLinearScale(
			Decimal minValue,
			Decimal maxValue,
			System.Int32 numMinorDivs,
			System.Int32 numMajorDivs,
			System.Drawing.Color color,
			System.Drawing.Color pen,
			System.Drawing.Color backColor,
			System.Drawing.Font font,
			System.Int32 axisSize,
			System.Boolean digital,
			System.Boolean digWrite,
			double alarmLowVal,
			double alarmHighVal,
			System.Drawing.Color alarmLowColor,
			System.Drawing.Color alarmHighColor
			)
		{
			// The tick and label colours all take color. The alarm enables stay off, so the bands
			// do not show until LowAlarmEnable or HighAlarmEnable is set.
			this.MinValue = minValue;
			this.MaxValue = maxValue;
			this.MinorTickCount = numMinorDivs;
			this.MajorTickCount = numMajorDivs;
			this.MajorTickColor = this.MinorTickColor = this.TickLabelColor = color;
			this.LabelFont = font;
			this.lowAlarmValue = alarmLowVal;
			this.highAlarmValue = alarmHighVal;
			this.lowAlarmColor = alarmLowColor;
			this.highAlarmColor = alarmHighColor;
		}
		//device properties

		[
			Browsable(true),
			Description("Enables or disables the low alarm display")
		]
		public bool LowAlarmEnable
		{
			set
			{
				this.lowAlarmEnable = value;
			}
		}
	
		[
			Browsable(true),
			Description("Enables or disables the high alarm display")
		]
		public bool HighAlarmEnable
		{
			set
			{
				this.highAlarmEnable = value;
			}
		}

		[
			Browsable(true),
			Description("The value used for the low alarm")
		]
		public double LowAlarmValue
		{
			set
			{
				this.lowAlarmValue = value;
			}
		}

		[
			Browsable(true),
			Description("The value used for the high alarm")
		]
		public double HighAlarmValue
		{
			set
			{
				this.highAlarmValue = value;
			}
		}

		[
			Browsable(true),
			Description("The color used for the low alarm")
		]
		public Color LowAlarmColor
		{
			set
			{
				this.lowAlarmColor = value;
			}
		}

		[
			Browsable(true),
			Description("The color used for the high alarm")
		]
		public Color HighAlarmColor
		{
			set
			{
				this.highAlarmColor = value;
			}
		}

		/// <summary>
		/// Vertical scale. The alarm strip is 4 pixels wide along the right edge of b, and its zero
		/// height tells DrawBand to lay the band out along y.
		/// </summary>
		protected override void DrawLeft(Graphics a, Rectangle b)
		{
			base.DrawLeft(a, b);
			this.DrawAlarms(a, b, new Rectangle(b.Right - 4, 0, 4, 0));
		}
		/// <summary>
		/// Horizontal scale. The strip is 4 pixels tall along the bottom of b, and its zero width
		/// tells DrawBand to lay the band out along x.
		/// </summary>
		protected override void DrawTop(Graphics a, Rectangle b)
		{
			base.DrawTop(a, b);
			this.DrawAlarms(a, b, new Rectangle(0, b.Bottom - 4, 0, 4));
		}
		/// <summary>
		/// Draws the enabled alarm bands (MinValue to LowAlarmValue, HighAlarmValue to MaxValue) into the
		/// strip along the ticks; the strip's zero extent is the scale's direction.
		/// </summary>
		private void DrawAlarms(Graphics g, Rectangle r, Rectangle strip)
		{
			// The scale bounds are converted to double and mapped to pixels together with the two
			// alarm values.
			float min = this.ValueToPixel(r, (double)this.myMinValue), max = this.ValueToPixel(r, (double)this.myMaxValue);
			float low = this.ValueToPixel(r, this.lowAlarmValue), high = this.ValueToPixel(r, this.highAlarmValue);
			// Example: on a 0–100 scale with low alarm 20 and high alarm 80, the bands cover 0–20
			// and 80–100 when both are enabled.
			if(this.lowAlarmEnable)
				this.DrawBand(g, strip, min, low, this.lowAlarmColor);
			if(this.highAlarmEnable)
				this.DrawBand(g, strip, high, max, this.highAlarmColor);
		}
		/// <summary>
		/// The fill of a bar beside the scale at value: high above an enabled HighAlarmValue, low below an
		/// enabled LowAlarmValue, else normal.
		/// </summary>
		internal Gradient AlarmFill(double value, Gradient low, Gradient high, Gradient normal)
		{
			// High is tested first, and both tests are strict. With high 80, a value of 85 gives
			// high, while 80 itself falls through to the low test.
			if(this.highAlarmEnable && value > this.highAlarmValue)
				return high;
			return this.lowAlarmEnable && value < this.lowAlarmValue ? low : normal;
		}
		private void DrawBand(Graphics g, Rectangle strip, float from, float to, Color color)
		{
			// Math.Min and Math.Abs let the band draw correctly whichever way ValueToPixel orders
			// its two ends.
			if(strip.Width > 0)
				g.FillRectangle(new SolidBrush(color), strip.X, Math.Min(from, to), strip.Width, Math.Abs(to - from));
			else
				g.FillRectangle(new SolidBrush(color), Math.Min(from, to), strip.Y, Math.Abs(to - from), strip.Height);
		}
	}
	#endregion
    
	#region class MwLabel
	/// <summary>
	/// User control used to display simple text.
	/// </summary>
	[
		Microsoft.CompactFramework.Design.DesktopCompatible(true),
		DesignTimeVisible(true),
		DefaultProperty("Text")
	]
	public class MwLabel : System.Windows.Forms.Control{

		/// <summary>
		/// Read by DrawText: the row part moves the text vertically, and the column part picks the
		/// drawing helper.
		/// </summary>
		private ContentAlignment textAlign = ContentAlignment.TopLeft;
		/// <summary>
		/// Uses the Windows Forms BorderStyle directly, unlike MwTextBox, and passes it to
		/// DrawBorder as it is.
		/// </summary>
		private BorderStyle borderStyle = BorderStyle.Fixed3D;
		private Color borderColor = Color.Black;
		private Color borderShadowColor = Color.LightGray;
		private short borderSize = 1;
		private bool autoSize;
		private double maxLimit;
		private double minLimit;
		private bool transparent;

		public MwLabel(){}

		#region additional designer properties

		[
			Category("Appearance"),
			Browsable(true),
			Description("The alignment used for the text. The default is TopLeft"),
		]
		public ContentAlignment TextAlign
		{
			set
			{
				textAlign = value;
				Invalidate();
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The control's border style. The choices are none, FixedSingle, or Fixed3d. Fixed3d is the default"),
		]
		public BorderStyle BorderStyle
		{
			set
			{
				borderStyle = value;
				Invalidate();
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The color of the control's border. The default is Black.")
		]
		public Color BorderColor
		{
			set
			{
				borderColor = value;
				Invalidate();
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The color of the control's border shadow. The default is LightGray"),
		]
		public Color BorderShadowColor
		{
			set
			{
				borderShadowColor = value;
				Invalidate();
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("The control's border width"),
			DefaultValue(typeof(short), "1")
		]
		public short BorderSize
		{
			set
			{
				borderSize = value;
				// Only repaints. With AutoSize on, the size takes in the new width only at the
				// next text change or AutoSize set.
				Invalidate();
			}
		}

		[
			Category("Appearance"),
			Browsable(true),
			Description("If true, the control will be sized based on the font size and text. The default is false"),
			DefaultValue(typeof(bool), "false")
		]
		public bool AutoSize
		{
			set
			{
				autoSize = value;
				// Sizes at once when turned on. When turned off, the current size is kept.
				SizeControl();
			}
		}
		[
			Category("Storage"),
			Browsable(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(@"
				Dratalin.HMI.SimpleObjectConverter, MwInstrumentationEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			"),
			Description("The Tag property can be used to store An object that contains data about the control. A common use for the Tag property is to store data that is closely associated with the control.")
		]
		public object Tag
		{
			set
			{
				base.Tag = value;
			}
		}

		[
			Category("Storage"),
			Browsable(true),
			Description("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.")
		]
		public double MaxLimit
		{
			set
			{
				maxLimit = value;
			}
		}

		[
			Category("Storage"),
			Browsable(true),
			Description("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.")
		]
		public double MinLimit
		{
			set
			{
				minLimit = value;
			}
		}

		public bool Transparent
		{
			set
			{
				transparent = value;
				Invalidate();
			}
		}
		#endregion
        
		protected override void Dispose(bool a)
		{
			base.Dispose(a);
		}

		#region event handlers
		protected override void OnTextChanged(EventArgs a)
		{
			// The size is updated before the repaint is queued and before the base raises
			// TextChanged, so handlers see the new size.
			SizeControl();
			Invalidate();
			base.OnTextChanged(a);
		}
		protected override void OnPaintBackground(PaintEventArgs a)
		{
			// An opaque label clears to BackColor. A transparent label with no parent paints no
			// background at all.
			if (!transparent)
				a.Graphics.Clear(BackColor);
			else if (Parent != null)
			{
				// The parent paints its background and picture into the label's area.
				System.Drawing.Drawing2D.GraphicsState state = a.Graphics.Save();
				// The origin is shifted by the label's position so the parent's drawing, done in
				// parent coordinates, lands in the label's area. With Left 30 and Top 10, the
				// parent's point (30, 10) appears at the label's (0, 0).
				a.Graphics.TranslateTransform(-Left, -Top);
				// Bounds is the label's rectangle in parent coordinates and serves as the clip
				// rectangle for the parent's paint.
				InvokePaintBackground(Parent, new PaintEventArgs(a.Graphics, Bounds));
				// Only what the parent draws itself shows through; other child controls lying
				// under the label are not drawn here.
				InvokePaint(Parent, new PaintEventArgs(a.Graphics, Bounds));
				// The transform is restored so OnPaint draws in the label's own coordinates.
				a.Graphics.Restore(state);
			}
		}
		protected override void OnPaint(PaintEventArgs a)
		{
			// DrawBorder returns the rectangle inside the border, and that becomes the text area.
			// The three member methods are passed in as the left, centre and right helpers.
			DrawText(a.Graphics, this, textAlign, DrawPanel.DrawBorder(a.Graphics, ClientRectangle, borderStyle, borderColor, borderShadowColor, borderSize), DrawStringLeft, DrawStringCenter, DrawStringRight);
		}
		protected override void OnResize(EventArgs a)
		{
			// A resize only repaints; it does not run SizeControl.
			Invalidate();
		}
		#endregion

		#region sizing/layout
		protected void SizeControl()
		{
			// Example: text measuring 50x13 with borderSize 1 gives a 52x15 label.
			if (autoSize)
				Size = LabelSize(this, borderSize);
		}
		#endregion

		/// <summary>
		/// The column of a content alignment as a text box's alignment.
		/// </summary>
		internal static HorizontalAlignment Column(ContentAlignment align)
		{
			// ContentAlignment values are single bits, so a mask of the three values in a column
			// tests membership. TopLeft matches neither mask and gives Left.
			if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
				return HorizontalAlignment.Center;
			return (align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? HorizontalAlignment.Right : HorizontalAlignment.Left;
		}

		/// <summary>
		/// The size that fits a label's text inside its border.
		/// </summary>
		internal static Size LabelSize(Control label, int borderSize)
		{
			// The measured text size is grown by one border width on every side.
			Size text = TextRenderer.MeasureText(label.Text, label.Font);
			return new Size(text.Width + 2 * borderSize, text.Height + 2 * borderSize);
		}

		/// <summary>
		/// Draws a label's text in rect: the row of align moves the rectangle down, the column picks
		/// the left, centre or right helper.
		/// </summary>
		internal static void DrawText(Graphics g, Control label, ContentAlignment align, Rectangle rect, Action<Graphics, SolidBrush, Rectangle, string, Font> left, Action<Graphics, SolidBrush, Rectangle, string, Font> center, Action<Graphics, SolidBrush, Rectangle, string, Font> right)
		{
			// The full text height is used to move the rectangle's top; the rectangle's height is
			// not changed.
			int height = (int)g.MeasureString(label.Text, label.Font).Height;
			// Example: with a rect of Y 2, Height 30 and text 14 high, Middle moves Y to 10 and
			// Bottom moves it to 18. Top leaves Y unchanged.
			if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
				rect.Y += (rect.Height - height) / 2;
			else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
				rect.Y = rect.Bottom - height;
			HorizontalAlignment column = Column(align);
			// The brush is disposed once the chosen helper has drawn the text.
			using (SolidBrush brush = new SolidBrush(label.ForeColor))
				(column == HorizontalAlignment.Center ? center : column == HorizontalAlignment.Right ? right : left)(g, brush, rect, label.Text, label.Font);
		}

		protected void DrawStringLeft(Graphics a, SolidBrush b, Rectangle c, string d, Font e)
		{
			a.DrawString(d, e, b, c.X, c.Y);
		}
		protected void DrawStringRight(Graphics a, SolidBrush b, Rectangle c, string d, Font e)
		{
			// Example: rect Right 100 and text width 40 put the text at x 60.
			a.DrawString(d, e, b, c.Right - a.MeasureString(d, e).Width, c.Y);
		}
		protected void DrawStringCenter(Graphics a, SolidBrush b, Rectangle c, string d, Font e)
		{
			// Example: rect X 0, Width 100 and text width 40 put the text at x 30.
			a.DrawString(d, e, b, c.X + (c.Width - a.MeasureString(d, e).Width) / 2, c.Y);
		}
	}
	#endregion

	#region class PieChart
	/// <summary>
	/// User control that displays pie chart.
	/// </summary>
	[
		DesignTimeVisible(true),
		Microsoft.CompactFramework.Design.DesktopCompatible(true),
		DefaultProperty("DataLabels"),
	]
	public class PieChart : System.Windows.Forms.Control
	{
		/// <summary>
		/// Empty by default, so DrawChart finds a total of 0 and draws no pie.
		/// </summary>
		private double[] myValues = new double[0];
		private Color myLabelColor = Color.Black;
		/// <summary>
		/// Draws the border, background and caption. The caption starts hidden, with empty text.
		/// </summary>
		private MeterFrame myFrame = new MeterFrame { BorderStyle = BorderStyle.FixedSingle, Caption = new Caption(false, CaptionPlacement.Top, "", Control.DefaultFont, Color.Black) };
		private Font myLabelFont = Control.DefaultFont;
		/// <summary>
		/// Colours are reused in a cycle by slice index modulo the array length.
		/// </summary>
		private Color[] mySliceColors = BaseGraph.DefaultColors;
		private string[] myDataLabels;
		/// <summary>
		/// Only the percentage text is on by default; labels and raw values are off.
		/// </summary>
		private bool myShowDataLabels, myShowPercentValues = true, myShowValues;
		/// <summary>
		/// -1 means no slice is selected, so no slice is drawn out of the pie.
		/// </summary>
		private int mySliceIndex = -1;
		/// <summary>
		/// Backing delegate for SliceClicked, raised from OnMouseDown.
		/// </summary>
		private EventHandler mySliceClicked;
		// Where the pie was drawn last; the selected slice is drawn SliceOffset pixels out of it
		private Point myCentre;
		private int myRadius;
		/// <summary>
		/// Serves three purposes: the distance a selected slice moves out, the margin kept off the
		/// radius, and the extra reach of the click test.
		/// </summary>
		private const int SliceOffset = 6;

		public PieChart()
		{
		}
		#region Additional designer properties
		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("The pie chart's slice values")
		]
		public double[] Values 
		{
			set
			{
				// SliceIndex is not reset here, so a selection carries over to the new values.
				myValues = value;
				Invalidate();
			}
		}

		public Color BackgroundGradientColor
		{
			set
			{
				myFrame.BackgroundGradientColor = value;
				Invalidate();
			}
		}

		public Gradient BackgroundGradient
		{
			set
			{
				myFrame.BackgroundGradient = value;
				Invalidate();
			}
		}

		[
			Browsable(true),
			Category("Appearance"),
			Description("The control's border style")
		]
		public BorderStyle BorderStyle
		{
			set
			{
				myFrame.BorderStyle = value;
				Invalidate();
			}
		}

		[
			Browsable(true),
			Category("Appearance"),
			Description("The color of the control's border, if any. The default is Black")
		]
		public Color BorderColor
		{
			set
			{
				myFrame.BorderColor = value;
				Invalidate();
			}
		}

		[
			Browsable(true),
			Category("Appearance"),
			Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")
		]
		public Color BorderShadowColor
		{
			set
			{
				myFrame.BorderShadowColor = value;
				Invalidate();
			}
		}

		[
			Browsable(true),
			Category("Appearance"),
			Description("The control's border width"),
			DefaultValue(typeof(short), "1")
		]
		public short BorderSize
		{
			set
			{
				myFrame.BorderSize = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Hidden from the designer. Slice text is drawn with LabelFont, not with this font.
		/// </summary>
		[Browsable(false)]
		public override Font Font
		{
			set
			{
				base.Font = value;
				Invalidate();
			}
		}
		[
			Browsable(true),
			Category("Appearance"),
			Description("The control caption's color. The default is black.")
		]
		public Color CaptionColor
		{
			set
			{
				myFrame.Caption.Color = value;
				Invalidate();
			}
		}
		[
			Browsable(true),
			Category("Appearance"),
			Description("The control caption's font.")
		]
		public Font CaptionFont
		{
			set
			{
				myFrame.Caption.Font = value;
				Invalidate();
			}
		}
		[
			Browsable(true),
			Category("Appearance"),
			Description("The control caption's placement. The default is Top")
		]
		public CaptionPlacement CaptionPlacement
		{
			set
			{
				myFrame.Caption.Placement = value;
				Invalidate();
			}
		}
		[
			Browsable(true),
			Category("Appearance"),
			Description("The control caption's text"),
			DefaultValue(typeof(string), "")
		]
		public string CaptionText
		{
			set
			{
				// The caption's text lives in a nested Text object, so the string is set one level
				// down.
				myFrame.Caption.Text.Text = value;
				Invalidate();
			}
		}
		[
			Browsable(true),
			Category("Appearance"),
			Description("The control caption's visibility. The default is false"),
			DefaultValue(typeof(bool), "false")
		]
		public bool CaptionVisible
		{
			set
			{
				myFrame.Caption.Visible = value;
				Invalidate();
			}
		}
		[
			Browsable(true),
			Category("Appearance"),
			Description("The font used for chart labels")
		]
		public Font LabelFont
		{
			set
			{
				myLabelFont = value;
				Invalidate();
			}
		}
		[
			Browsable(true),
			Category("Appearance"),
			Description("The color used for the chart labels")
		]
		public Color LabelColor
		{
			set
			{
				myLabelColor = value;
				Invalidate();
			}
		}
		[
			Browsable(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			TypeConverter(
			 @"
				System.ComponentModel.CollectionConverter, System,
				Version=2.0.0.0, Culture=neutral,
				PublicKeyToken=b77a5c561934e089
			"),
			NotifyParentProperty(true),
			Description("The colors used for the chart slices"),
		]
		public Color[] SliceColors
		{
			set
			{
				mySliceColors = value;
				Invalidate();
			}
		}

		[
			Browsable(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			TypeConverter(
			 @"
				System.ComponentModel.CollectionConverter, System,
				Version=2.0.0.0, Culture=neutral,
				PublicKeyToken=b77a5c561934e089
			"),
			NotifyParentProperty(true),
			Description("The series labels used for the chart slices")
        ]
		public string[] DataLabels
		{
			set
			{
				myDataLabels = value;
				Invalidate();
			}
		}

		[
			Browsable(true),
			Category("Appearance"),
			Description("If true, data series labels will be displayed"),
			DefaultValue(typeof(bool), "false")
		]
		public bool ShowDataLabels
		{
			set
			{
				myShowDataLabels = value;
				Invalidate();
			}
		}

		[
			Browsable(true),
			Category("Appearance"),
			Description("If true, data series values will be displayed as percentages"),
			DefaultValue(typeof(bool), "true")
		]
		public bool ShowPercentValues
		{
			set
			{
				myShowPercentValues = value;
				Invalidate();
			}
		}

		[
			Browsable(true),
			Category("Appearance"),
			Description("If true, data series values will be displayed"),
			DefaultValue(typeof(bool), "false")
		]
		public bool ShowValues
		{
			set
			{
				myShowValues = value;
				Invalidate();
			}
		}

		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Index of selected pie slice")
		]
		public System.Int32 SliceIndex
		{
			get
			{
				// Stays -1 until a click lands on a slice.
				return mySliceIndex;
			}
		}
		#endregion

		#region extra event handler
		/// <summary>
		/// SliceClicked is this control's own event.
		/// </summary>
		public event System.EventHandler SliceClicked
		{
			add{mySliceClicked += value;}
			remove{mySliceClicked -= value;}
		}
		#endregion
        
		protected override void Dispose(bool a)
		{
			base.Dispose(a);
		}
		#region event handlers
		protected override void OnResize(EventArgs a)
		{
			Invalidate();
		}
		/// <summary>
		/// Nothing is painted here. The whole look comes from myFrame.Paint in OnPaint.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs a)
		{
		}
		protected override void OnPaint(PaintEventArgs a)
		{
			// The frame draws its parts and calls DrawChart with the graphics and a rectangle to
			// draw the pie in.
			myFrame.Paint(a, this, DrawChart);
		}

		/// <summary>
		/// A click inside the pie selects the slice under it and raises SliceClicked.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs a)
		{
			base.OnMouseDown(a);
			double dx = a.X - myCentre.X, dy = a.Y - myCentre.Y, total = 0, angle = 0;
			// Example: with radius 50, clicks up to 56 pixels from the centre are accepted, so a
			// selected slice that has been drawn out can still be hit. A click outside that circle
			// leaves the selection as it was.
			if (dx * dx + dy * dy > (myRadius + SliceOffset) * (myRadius + SliceOffset))
				return;
			foreach (double v in myValues)
				total += v;
			// Degrees clockwise from twelve o'clock, where the first slice starts
			double click = (Math.Atan2(dy, dx) * 180 / Math.PI + 450) % 360;
			// Example for the angle above: a click straight above the centre gives atan2 −90°, and
			// (−90 + 450) % 360 = 0. A click to the right gives 90. With values 1 and 3, slice 0
			// ends at 90° and slice 1 at 360°, so a click at 120° selects slice 1.
			for (int i = 0; i < myValues.Length; i++)
			{
				angle += 360 * myValues[i] / total;
				if (click < angle)
				{
					// The index is set before the event fires, so handlers can read SliceIndex.
					// Clicking the selected slice again raises the event again.
					mySliceIndex = i;
					if (mySliceClicked != null)
						mySliceClicked(this, EventArgs.Empty);
					Invalidate();
					return;
				}
			}
		}
		#endregion

		protected void DrawChart(Graphics a, Rectangle b)
		{
			// Slices clockwise from twelve o'clock, each with its text half way out
			double total = 0, start = -90;
			// Start angle −90 is twelve o'clock in GDI+ angles, which run clockwise from three
			// o'clock.
			foreach (double v in myValues)
				total += v;
			// Saved for OnMouseDown. Example: a 200x150 rectangle gives radius 75 − 6 − 1 = 68,
			// leaving room for the moved-out slice.
			myCentre = new Point(b.Left + b.Width / 2, b.Top + b.Height / 2);
			myRadius = Math.Min(b.Width, b.Height) / 2 - SliceOffset - 1;
			// Centre and radius are updated even when nothing is drawn. No drawing happens when
			// the values sum to zero or the area is too small.
			if (total == 0 || myRadius <= 0)
				return;
			// The label is centred on its point both ways.
			StringFormat f = new StringFormat();
			f.Alignment = f.LineAlignment = StringAlignment.Center;
			using (Pen pen = new Pen(myLabelColor))
			using (Brush text = new SolidBrush(myLabelColor))
				for (int i = 0; i < myValues.Length; i++)
				{
					// Example: values 1 and 3 give sweeps of 90° and 270°. The first slice's
					// middle lies at −45°, up and to the right.
					double sweep = 360 * myValues[i] / total, mid = (start + sweep / 2) * Math.PI / 180;
					using (SolidBrush brush = new SolidBrush(mySliceColors[i % mySliceColors.Length]))
						FillSlice(a, brush, pen, myCentre, myRadius, start, sweep, i == mySliceIndex ? SliceOffset : 0);
					// The label sits at 0.6 of the radius along the middle angle. It is placed
					// from the unshifted centre, so it does not move out with a selected slice.
					a.DrawString(PercentBarChart.DataText(myDataLabels, myShowDataLabels, myShowValues, myShowPercentValues, myValues, i, total), myLabelFont, text,
						(float)(myCentre.X + myRadius * 0.6 * Math.Cos(mid)), (float)(myCentre.Y + myRadius * 0.6 * Math.Sin(mid)), f);
					start += sweep;
				}
		}

		protected void FillSlice(Graphics a, SolidBrush b, Pen c, Point d, int e, double f, double g, int h)
		{
			// d: centre, e: radius, f: start and g: sweep angle (degrees clockwise from three o'clock),
			// h: distance the slice is moved out from the centre
			double mid = (f + g / 2) * Math.PI / 180;
			// The bounding square is moved h pixels along the middle angle. Example: centre (100,
			// 100), radius 50, mid 0° and h 6 give the rectangle (56, 50, 100, 100).
			Rectangle r = new Rectangle(d.X + (int)(h * Math.Cos(mid)) - e, d.Y + (int)(h * Math.Sin(mid)) - e, 2 * e, 2 * e);
			// The slice is filled first and then outlined with the label-colour pen.
			a.FillPie(b, r, (float)f, (float)g);
			a.DrawPie(c, r, (float)f, (float)g);
		}
	}
	#endregion

	#region class ExceptionNotification
	/// <summary>
	/// Holds the last exception passed in and a flag showing that one arrived. Clear resets both.
	/// </summary>
	public class ExceptionNotification
	{
		private Exception exception;
		private bool flag;

		public bool Flag
		{
			get
			{
				return flag;
			}
		}
		public Exception Exception
		{
			set
			{
				exception = value;
				// The flag is set on any assignment, so assigning null still makes Flag true.
				flag = true;
			}
		}
		public void Clear()
		{
			exception = null;
			flag = false;
		}
	}
	#endregion
    
	#region class ScrollableAxis
	[
		DesignTimeVisible(true),
		Microsoft.CompactFramework.Design.DesktopCompatible(true),
		TypeConverter(@"
			Dratalin.HMI.ScrollableAxisTypeConverter, MwInstrumentationEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
		")
	]
	public class ScrollableAxis : Axis
	{
		/// <summary>
		/// The width of the visible window in samples, which is also the gap kept between MinValue
		/// and MaxValue.
		/// </summary>
		private int myDisplaySize = 100;
		/// <summary>
		/// Color.Empty means DrawBottom fills no background.
		/// </summary>
		private Color myBackColor = Color.Empty;
		internal int BufferSize = 1000;
		/// <summary>
		/// Labels show x divided by this value.
		/// </summary>
		internal double StepSize = 1.0;
		internal bool DateTimeMode;

		/// <summary>
		/// Gives the label of an x value in date/time mode.
		/// </summary>
		internal Func<double, string> TimeLabel;

		public ScrollableAxis() 
		{
		}

		public ScrollableAxis(AxisPlacement placement) 
		{
			myPlacement = placement;
		}

		public ScrollableAxis(
			System.Int32 numMinorDivs,
			System.Int32 numMajorDivs,
			System.Drawing.Color color,
			System.Drawing.Color pen,
			System.Drawing.Color backColor,
			System.Drawing.Font font,
			System.Int32 axisSize,
			System.String stamp,
			AxisPlacement layout
			)
		{
			// The ticks take the pen colour, while the labels take color.
			myMinorTickCount = numMinorDivs;
			Partition = numMajorDivs;
			myTickLabelColor = color;
			myMajorTickColor = myMinorTickColor = pen;
			myBackColor = backColor;
			myLabelFont = font;
			// Setting DisplaySize also sets MaxValue from the current minimum.
			DisplaySize = axisSize;
			myUnits = stamp;
			myPlacement = layout;
		}

		/// <summary>
		/// The number of labelled divisions of the axis.
		/// </summary>
		internal int Partition
		{
			// Stored as the base axis's major tick count.
			get { return myMajorTickCount; }
			set { myMajorTickCount = value; }
		}

		/// <summary>
		/// The number of samples the axis shows: MaxValue stays DisplaySize above MinValue.
		/// </summary>
		internal int DisplaySize
		{
			get { return myDisplaySize; }
			// Example: with MinValue 500, setting DisplaySize 200 makes MaxValue 700.
			set { myDisplaySize = value; MaxValue = myMinValue + value; }
		}

		#region Overridden settings
		[
			Browsable(false),
			Description("Lower limit of axis")
		]
		public override double MinValue
		{
			set
			{
				// The upper bound is moved first, so base.MinValue runs with the window already
				// shifted. Example: DisplaySize 100 and MinValue 250 give MaxValue 350.
				myMaxValue = value + myDisplaySize;
				base.MinValue = value;
			}
		}

		[
			Browsable(false),
			Description("Upper limit of axis")
		]
		public override double MaxValue
		{
			set
			{
				base.MaxValue = value;
			}
		}
		#endregion

		/// <summary>
		/// The label at x: the sample number divided by StepSize, or its time in date/time mode.
		/// </summary>
		private string Label(double x)
		{
			// TimeLabel is used only in date/time mode and only when set. Otherwise, StepSize 10
			// and x 250 with precision 1 give "25.0".
			return DateTimeMode && TimeLabel != null ? TimeLabel(x) : (x / StepSize).ToString("F" + myLabelPrecision);
		}

		/// <summary>
		/// The widest label at the major ticks; it decides how many labels fit.
		/// </summary>
		internal override float LabelWidth(Graphics g)
		{
			// Measures the label at each major tick in the current font.
			float widest = 0;
			foreach (double x in TickValues(false))
				widest = Math.Max(widest, g.MeasureString(Label(x), myLabelFont).Width);
			return widest;
		}

		protected override void DrawBottom(Graphics a, Rectangle b)
		{
			// Partition divisions across the window, labelled as far as the labels fit
			Hashtable major = new Hashtable(), minor = new Hashtable();
			double[] ticks = TickValues(false);
			// fit counts how many of the widest labels, each with a 10-pixel gap, fit across the
			// axis, with a minimum of one. Example: width 400 and widest label 30 give 10.
			float fit = Math.Max(1, b.Width / (LabelWidth(a) + 10));
			// Example: Partition 20 with fit 10 labels every second major tick. Partition 5 gives
			// ceiling of 0.5, which is 1, so every major tick is labelled.
			int every = (int)Math.Ceiling(Partition / fit);
			// A null value marks a major tick drawn without a label.
			for (int i = 0; i < ticks.Length; i++)
				major[ticks[i]] = i % every == 0 ? Label(ticks[i]) : null;
			foreach (double x in TickValues(true))
				minor[x] = null;
			// Hashtable keys merge equal x values within each set. A value found in both sets is
			// drawn as a minor tick and again as a major tick.
			DrawBottom(a, b, major, minor);
		}
		protected virtual void DrawBottom(Graphics a, Rectangle b, System.Collections.Hashtable c, System.Collections.Hashtable d)
		{
			// c: the major ticks' x values with their labels; d: the minor ticks' x values
			if (myBackColor != Color.Empty)
				using (Brush brush = new SolidBrush(myBackColor))
					a.FillRectangle(brush, b);
			// Minor ticks are drawn first, so major ticks and their labels are drawn over them.
			foreach (double x in d.Keys)
				DrawTick(a, b, x, false, null);
			// Hashtable order is not x order. This does not matter, because each tick is drawn at
			// its own x.
			foreach (DictionaryEntry e in c)
				DrawTick(a, b, (double)e.Key, true, (string)e.Value);
		}
	}
	#endregion
}
