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
		public MwTextBox()
		{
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
			set
			{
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
			}
		}

		/// <summary>
		/// Hidden from both the property grid and serialization, so the designer never writes this
		/// runtime-only state into generated form code.
		/// </summary>
		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Gets or sets a value that indicates that the text box control has been modified by the user since the control was created or its contents were last set")
		]
		public bool Modified
		{
			set
			{
			}
		}

		/// <summary>
		/// Selection state exists only at run time and is kept out of the designer's generated
		/// code.
		/// </summary>
		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Gets or sets a value indicating the currently selected text in the control")
		]
		public string SelectedText
		{
			set
			{
			}
		}

		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Gets or sets the number of characters selected in the text box")
		]
		public int SelectionLength
		{
			set
			{
			}
		}

		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Gets or sets the starting point of text selected in the text box")
		]
		public int SelectionStart
		{
			set
			{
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
				// The getter always returns 0, whatever Text was set to.
				return 0;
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
			}
		}

		/// <summary>
		/// Font is serialized and notifies its parent, so the designer rewrites the control when a
		/// sub-property such as size changes.
		/// </summary>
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
				// The getter always returns false, so focus cannot be read through this member.
				return false;
			}
		}
		/// <summary>
		/// The converter is named by an assembly-qualified string rather than a type, so this
		/// assembly needs no reference to the editor assembly. The name, version and key must match
		/// that assembly exactly, or the designer cannot resolve the converter.
		/// </summary>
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
			}
		}

		/// <summary>
		/// The limit is only stored. Nothing here checks Text against it.
		/// </summary>
		[
			Category("Storage"),
			Browsable(true),
			Description("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.")
		]
		public double MaxLimit
		{
			set
			{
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
			}
		}
		#endregion

		#region extra event handlers
		/// <summary>
		/// The new keyword hides the base event. Handlers added here are not added to the base
		/// Control event, and this accessor body stores nothing.
		/// </summary>
		public new event EventHandler TextChanged
		{
			add{}
			remove{}
		}
		protected override void OnGotFocus(EventArgs a)
		{
		}
		/// <summary>
		/// This hides the base GotFocus. This accessor keeps no handler, and the same holds for the
		/// other event accessors below.
		/// </summary>
		public new event EventHandler GotFocus
		{
			add{}
			remove{}
		}
		public new event EventHandler LostFocus
		{
			add{}
			remove{}
		}
		public new event KeyEventHandler KeyDown
		{
			add{}
			remove{}
		}
		public new event KeyEventHandler KeyUp
		{
			add{}
			remove{}
		}
		public new event KeyPressEventHandler KeyPress
		{
			add{}
			remove{}
		}
		public new event System.ComponentModel.CancelEventHandler Validating
		{
			add{}
			remove{}
		}
		public new event EventHandler Validated
		{
			add{}
			remove{}
		}
		#endregion

		/// <summary>
		/// The first argument is the start position and the second the selection length, matching
		/// SelectionStart and SelectionLength.
		/// </summary>
		public void SelectText(int a, int b){}
		public void Focus(){}

		#region sizing/layout
		protected void SizeControl(Graphics a)
		{
		}
		protected void LayoutControls(Graphics a)
		{
		}
		#endregion
        
		protected override void Dispose(bool a)
		{
		}
		#region event handlers
		protected override void OnPaintBackground(PaintEventArgs a)
		{
		}
		protected override void OnPaint(PaintEventArgs a)
		{
		}
		protected override void OnResize(EventArgs a)
		{
		}
		protected override void OnEnabledChanged(EventArgs a)
		{
		}
		#endregion

		public void ScrollToCaret()
		{
		}

		public void SelectAll()
		{
		}
	}
	#endregion

	#region class MwBaseTextBox
	/// <summary>
	/// MwBaseTextBox is the inner text box that the summary of MwTextBox refers to.
	/// </summary>
	public class MwBaseTextBox : System.Windows.Forms.TextBox
	{
		public bool ReadOnlyText
		{
			set
			{
			}
		}
		protected override void OnKeyDown(KeyEventArgs a)
		{
		}
		protected override void OnKeyUp(KeyEventArgs a)
		{
		}
		protected override void OnKeyPress(KeyPressEventArgs a)
		{
		}
		protected override void OnTextChanged(System.EventArgs a)
		{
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
		/// A parameterless constructor lets the visual designer create the control from the
		/// toolbox.
		/// </summary>
		public AlarmedLinearScale() 
		{
		}
		/// <summary>
		/// Constructor that takes placement as an argument.
		/// </summary>
		/// <param name="placement">The axis placement</param>
		public AlarmedLinearScale(Dratalin.HMI.AxisPlacement placement) 
		{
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
			}
		}

		/// <summary>
		/// These overrides handle the alarm scale's vertical and horizontal placements.
		/// </summary>
		protected override void DrawLeft(Graphics a, Rectangle b)
		{
		}
		protected override void DrawTop(Graphics a, Rectangle b)
		{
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
			}
		}

		/// <summary>
		/// The limit is only stored. The label never checks its text against it.
		/// </summary>
		[
			Category("Storage"),
			Browsable(true),
			Description("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code.")
		]
		public double MaxLimit
		{
			set
			{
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
			}
		}

		/// <summary>
		/// Transparent is not given any designer attributes, so it uses the grid's default
		/// category.
		/// </summary>
		public bool Transparent
		{
			set
			{
			}
		}
		#endregion
        
		protected override void Dispose(bool a)
		{
		}

		#region event handlers
		protected override void OnTextChanged(EventArgs a)
		{
		}
		protected override void OnPaintBackground(PaintEventArgs a)
		{
		}
		protected override void OnPaint(PaintEventArgs a)
		{
		}
		protected override void OnResize(EventArgs a)
		{
		}
		#endregion

		#region sizing/layout
		protected void SizeControl()
		{
		}
		#endregion

		/// <summary>
		/// These three helpers align a string left, right or centred inside the given rectangle.
		/// </summary>
		protected void DrawStringLeft(Graphics a, SolidBrush b, Rectangle c, string d, Font e)
		{
		}
		protected void DrawStringRight(Graphics a, SolidBrush b, Rectangle c, string d, Font e)
		{
		}
		protected void DrawStringCenter(Graphics a, SolidBrush b, Rectangle c, string d, Font e)
		{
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
		public PieChart()
		{
		}
		#region Additional designer properties
		/// <summary>
		/// Slice values are hidden and not serialized, so they must be assigned in code at run
		/// time, not in the designer.
		/// </summary>
		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("The pie chart's slice values")
		]
		public double[] Values 
		{
			set
			{
			}
		}

		/// <summary>
		/// The gradient colour and style carry no attributes, so they show in the grid under the
		/// default category.
		/// </summary>
		public Color BackgroundGradientColor
		{
			set
			{
			}
		}

		public Gradient BackgroundGradient
		{
			set
			{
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
			}
		}
		/// <summary>
		/// The inherited Font is hidden in the grid. CaptionFont and LabelFont are the fonts
		/// offered for editing.
		/// </summary>
		[Browsable(false)]
		public override Font Font
		{
			set
			{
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
			}
		}
		/// <summary>
		/// CollectionConverter is named by string for the same reason. Together with Content
		/// serialization, it makes the designer write out the array's elements, not the array
		/// reference.
		/// </summary>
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
			}
		}

		/// <summary>
		/// The labels are serialized as content, like SliceColors, so the designer writes each
		/// label string.
		/// </summary>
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
			}
		}

		/// <summary>
		/// This is read-only and not serialized, since the selected slice is known only after the
		/// user clicks.
		/// </summary>
		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Description("Index of selected pie slice")
		]
		public System.Int32 SliceIndex
		{
			get
			{
				// The getter always returns 0.
				return 0;
			}
		}
		#endregion

		#region extra event handler
		/// <summary>
		/// SliceClicked is this control's own event. Its accessors keep no handler.
		/// </summary>
		public event System.EventHandler SliceClicked
		{
			add{}
			remove{}
		}
		#endregion
        
		protected override void Dispose(bool a)
		{
		}
		#region event handlers
		protected override void OnResize(EventArgs a)
		{
		}
		protected override void OnPaintBackground(PaintEventArgs a)
		{
		}
		protected override void OnPaint(PaintEventArgs a)
		{
		}
		protected override void OnMouseDown(MouseEventArgs a)
		{
		}
		#endregion

		protected void DrawChart(Graphics a, Rectangle b)
		{
		}

		/// <summary>
		/// This fills one slice about the centre point. The two doubles are the slice's angles.
		/// </summary>
		protected void FillSlice(Graphics a, SolidBrush b, Pen c, Point d, int e, double f, double g, int h)
		{
		}
	}
	#endregion

	#region class ExceptionNotification
	/// <summary>
	/// This class holds an exception together with a flag that reports whether one is pending.
	/// Clear resets that state.
	/// </summary>
	public class ExceptionNotification
	{
		public bool Flag
		{
			get
			{
				// The getter always returns false.
				return false;
			}
		}
		public Exception Exception
		{
			set
			{
			}
		}
		public void Clear()
		{
		}
	}
	#endregion
    
	#region class ScrollableAxis
	/// <summary>
	/// The type converter is named by an assembly-qualified string, so the editor assembly is
	/// loaded only when the designer needs it. The version and public key token must match the
	/// deployed editor.
	/// </summary>
	[
		DesignTimeVisible(true),
		Microsoft.CompactFramework.Design.DesktopCompatible(true),
		TypeConverter(@"
			Dratalin.HMI.ScrollableAxisTypeConverter, MwInstrumentationEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
		")
	]
	public class ScrollableAxis : Axis
	{
		public ScrollableAxis() 
		{
		}

		public ScrollableAxis(AxisPlacement placement) 
		{
		}

		/// <summary>
		/// Unlike AlarmedLinearScale, this constructor takes no minimum or maximum, because the
		/// limits of a scrolling axis are not set in the designer.
		/// </summary>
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
		}

		#region Overridden settings
		/// <summary>
		/// Browsable(false) hides the inherited limit from the property grid for this axis.
		/// </summary>
		[
			Browsable(false),
			Description("Lower limit of axis")
		]
		public override double MinValue
		{
			set
			{
			}
		}

		/// <summary>
		/// The upper limit is hidden from the property grid in the same way as MinValue.
		/// </summary>
		[
			Browsable(false),
			Description("Upper limit of axis")
		]
		public override double MaxValue
		{
			set
			{
			}
		}
		#endregion

		protected override void DrawBottom(Graphics a, Rectangle b)
		{
		}
		/// <summary>
		/// This overload takes two hashtables in addition to the base DrawBottom's graphics and
		/// bounds.
		/// </summary>
		protected virtual void DrawBottom(Graphics a, Rectangle b, System.Collections.Hashtable c, System.Collections.Hashtable d)
		{
		}
	}
	#endregion
}
