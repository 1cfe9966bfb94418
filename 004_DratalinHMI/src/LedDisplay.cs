namespace Dratalin.HMI {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Microsoft.CompactFramework.Design;

    /// <summary>
    /// Simulated LCD/LED display.
    /// </summary>
    [DefaultProperty("Value")]
    [DesktopCompatible(true)]
    [DesignTimeVisible(true)]
    public class LedDisplay : Control {
      
      /// <summary>
      /// Constructs an instance of class LedDisplay.
      /// </summary>
      public LedDisplay()
      {

      }

      //
      // Value
      //
      /// <summary>
      /// The control's value. This is the value that will be displayed
      /// by the display. If it is greater than the display's resolution,
      /// &quot;OL&quot; will be displayed. The default = 0.0
      /// </summary>
      [Category("Value")]    
      [Browsable(true)]      
      [DefaultValue(typeof(double), "0.0")]
      [Description("The control's value. This is the value that will be displayed by the display. If it is greater than the display's resolution, \"OL\" will be displayed. The default = 0.0")]
      public double Value {
         // This setter is the only accessor and its body is empty, so the value is not stored. The
         // DefaultValue attribute above tells the designer to emit an assignment only when the
         // value differs from 0.0. Keep that literal in step with the summary text.
         set {
         }
      }

      //
      // Resolution
      //
      /// <summary>
      /// Resolution of the LEDDisplay control. The control will display
      /// the number of digits and a sign (negative or blank).
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("Resolution of the LEDDisplay control. The control will display the number of digits and a sign (negative or blank).")]
      public Resolution Resolution {
         // Resolution has no DefaultValue attribute, unlike Value and Precision. Without one, the
         // designer cannot compare against a default, so this property's appearance in generated
         // code depends on the designer alone.
         set {
         }
      }

      //
      // Precision
      //
      /// <summary>
      /// Sets the precision to be used for the control's display
      /// of its current value.
      /// The default = 7.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [DefaultValue(typeof(int),"7")]
      [Description("The precision to be used for the control's display of its current value")]
      public int Precision {
         // The DefaultValue of 7 must stay equal to the default named in the summary. The designer
         // treats a matching value as unchanged and leaves it out of generated code.
         set {
         }
      }      

      //
      // BackColor
      //
      /// <summary>
      /// The color used for the control's background.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      [Description("The color used for the control's background")]
      public override Color BackColor {
         // This overrides the Control property only to attach designer metadata.
         // DesignerSerializationVisibility.Visible asks the designer to write the value itself
         // rather than the members of a Color.
         set {
         }
      }

      //
      // BackgroundGradientColor
      //
      /// <summary>
      /// Gets or sets the color of the bottom of the control's background
      /// gradient. If it is a different color than &quot;BackColor&quot;
      /// (the color at the top of the gradient) and Gradient
      /// is not set to Gradient.None, then the background will be colored
      /// in a vertical gradient.
      /// </summary>
      public Color BackgroundGradientColor {
         // This property has no Category, Browsable or Description attributes, unlike its
         // neighbours. It therefore takes whatever grouping and visibility the designer gives
         // members by default.
         set {
         }
      }

      //
      // BackgroundGradient
      //
      /// <summary>
      /// Gets or sets the type of gradient (if any) for the Control's
      /// background.
      /// </summary>
      public Gradient BackgroundGradient {
         // This property also has no designer attributes. Per the summary, it works together with
         // BackgroundGradientColor: a gradient needs both a value other than Gradient.None and a
         // colour different from BackColor.
         set {
         }
      }

      //
      // OnColor
      //
      /// <summary>
      /// Sets the color of LED segments that are on. The default is
      /// lime green.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("Color of LED segments that are on. The default is lime green")]
      public Color OnColor {
         // The lime-green default appears only in the text, with no DefaultValue attribute. The
         // designer cannot treat the default as unchanged unless one is added with the same
         // colour.
         set {
         }
      }

      //
      // OffColor
      //
      /// <summary>
      /// Sets the color of LED segments that are off.
      /// The default is RGB(0,64,64).
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("Color of LED segments that are off. The default is RGB(0,64,64)")]
      public Color OffColor {
         // The default quoted here, RGB(0,64,64), lives only in the description strings. Change
         // both strings together if it changes.
         set {
         }
      }

      //
      // BorderStyle
      //
      /// <summary>
      /// The control's border style.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The control's border style")]
      public BorderStyle BorderStyle {
         // BorderStyle decides whether BorderShadowColor has any role. The shadow colour is
         // described as applying only to Fixed3D.
         set {
         }
      }

      //
      // BorderColor
      //
      /// <summary>
      /// The color of the control's border, if any. The default is White.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The color of the control's border, if any. The default is White")]
      public Color BorderColor {
         // The White default stated here differs from the Keypad border default, which is Black.
         // The two controls do not share border defaults.
         set {
         }
      }

      //
      // BorderShadowColor
      //
      /// <summary>
      /// The color of the control's border shadow, if border style is Fixed3D.
      /// The default is DarkGray.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The color of the control's border shadow, if border style is Fixed3D. The default is DarkGray")]
      public Color BorderShadowColor {
         // According to the description, this colour matters only when BorderStyle is Fixed3D.
         set {
         }
      }

      //
      // BorderSize
      //
      /// <summary>
      /// The control's border width.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The control's border width")]
      [DefaultValue(typeof(short),"2")]
      public short BorderSize {
         // The DefaultValue is typed as short to match the property type. An int-typed default
         // would not compare equal to a short value, so the designer would treat the default as
         // changed.
         set {
         }
      }

      //
      // Font
      //
      /// <summary>
      /// The font used for the control's edit field. This property is not browsable.
      /// </summary>
      [Browsable(false)]      
      public override Font Font {
         // Browsable(false) hides the inherited Font from the property grid. The caption and units
         // each expose their own font property instead.
         set {
         }
      }

      //
      // CaptionColor
      //
      /// <summary>
      /// The control caption's color. The default is lime green.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The control caption's color. The default is lime green.")]
      public Color CaptionColor {
         // The lime-green default matches OnColor and UnitsColor in the descriptions only. Nothing
         // shown ties the three together.
         set {
         }
      }

      //
      // CaptionFont
      //
      /// <summary>
      /// The control caption's font.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The control caption's font.")]
      public Font CaptionFont {
         // There is no DefaultValue here; Font is a reference type with no simple literal the
         // attribute could hold.
         set {
         }
      }

      //
      // CaptionPlacement
      //
      /// <summary>
      /// The control caption's placement. The default is Top.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The control caption's placement. The default is Top")]
      public CaptionPlacement CaptionPlacement {
         // CaptionPlacement is an enum shared with UnitsPlacement. Their stated defaults differ:
         // Top here and Bottom there.
         set {
         }
      }

      //
      // CaptionText
      //
      /// <summary>
      /// Sets the control caption's text.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [DefaultValue(typeof(string),"")]
      [Description("The control caption's text")]
      public string CaptionText {
         // A DefaultValue of "" lets the designer omit an empty caption from generated code.
         set {
         }
      }

      //
      // CaptionVisible
      //
      /// <summary>
      /// The control caption's visibility. The default is false.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [DefaultValue(typeof(bool),"false")]
      [Description("The control caption's visibility. The default is false")]
      public bool CaptionVisible {
         // The false default matches the DefaultValue attribute. Per the description, the caption
         // is hidden unless this is set.
         set {
         }
      }

      //
      // UnitsColor
      //
      /// <summary>
      /// The control unit display's color. The default is lime green.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The control unit display's color. The default is lime green.")]
      public Color UnitsColor {
         // This colour is for the units text only, and is kept separate from CaptionColor.
         set {
         }
      }

      //
      // UnitsFont
      //
      /// <summary>
      /// The control unit display's font. The default is Arial, 8pt.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The control unit display's font. The default is Arial, 8pt.")]
      public Font UnitsFont {
         // The Arial 8pt default is stated only in text; there is no DefaultValue attribute for a
         // Font.
         set {
         }
      }

      //
      // UnitsPlacement
      //
      /// <summary>
      /// The control unit display's placement. The default is Bottom.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The control unit display's placement. The default is Bottom.")]
      public CaptionPlacement UnitsPlacement {
         // This property reuses the CaptionPlacement enum type for the units label.
         set {
         }
      }

      //
      // UnitsText
      //
      /// <summary>
      /// Sets the control unit display's text. The default is &quot;&quot;
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [DefaultValue(typeof(string),"")]
      [Description("The control unit display's text. The default is \"\"")]
      public string UnitsText {
         // As with CaptionText, the "" DefaultValue keeps empty units text out of designer output.
         set {
         }
      }

      //
      // UnitsVisible
      //
      /// <summary>
      /// The control unit display's visibility. The default is false.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [DefaultValue(typeof(bool), "false")]
      [Description("The control unit display's visibility. The default is false.")]
      public bool UnitsVisible {
         // Per the description, units stay hidden unless this is true. The DefaultValue attribute
         // encodes the same false default.
         set {
         }
      }

      /// <summary>
      /// Override in order to clean up when disposing.
      /// </summary>
      /// <param name="disposing">True if disposing.</param>
      protected override void Dispose(bool disposing)
      {
      }
      
      /// <summary>
      /// Called when LedDisplay is resized.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnResize(EventArgs e) 
      {
      }

      /// <summary>
      /// Called when LedDisplay must repaint its background.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnPaintBackground(PaintEventArgs e) 
      {
      }

      /// <summary>
      /// Called when LedDisplay is painted.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnPaint(PaintEventArgs e) 
      {
      }      

      /// <summary>
      /// Creates segment values array.
      /// </summary>
      protected void CreateSegments()
      {
      }

      /// <summary>
      /// Sizes all segments so they're sized properly for the current
      /// size of the control.
      /// </summary>
      /// <param name="r">The client area of the display.</param>
      protected void SizeSegments(Rectangle r)
      {
      }

      /// <summary>
      /// Draws all of the display's segments in the
      /// appropriate colors.
      /// </summary>
      /// <param name="g">Graphics context for drawing.</param>
      protected void DrawSegments(Graphics g)
      {
      }

      /// <summary>
      /// Sets the internal segment values to display the specified string.
      /// </summary>
      /// <param name="value">
      /// String version of value to be displayed.
      /// </param>
      protected void SetSegmentValues(string value)
      {
      }
   }
}
