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

      private double myValue;
      private Resolution myResolution = Resolution.FourDigits;
      private int myPrecision = 7;
      private Color myBackgroundGradientColor = Color.Black;
      private Gradient myBackgroundGradient = Gradient.None;
      private Color myOnColor = Color.LimeGreen;
      private Color myOffColor = Color.FromArgb(0, 64, 64);
      private BorderStyle myBorderStyle = BorderStyle.Fixed3D;
      private Color myBorderColor = Color.White;
      private Color myBorderShadowColor = Color.DarkGray;
      private short myBorderSize = 2;
      private Caption myCaption = new Caption(false, CaptionPlacement.Top, "", new Font("Arial", 8, FontStyle.Regular), Color.LimeGreen);
      private Caption myUnits = new Caption(false, CaptionPlacement.Bottom, "", new Font("Arial", 8, FontStyle.Regular), Color.LimeGreen);

      // Segments a, b, c, d, e, f, g and the decimal point of the sign cell and each digit cell.
      private bool[,] mySegments;
      private Point[,][] mySegmentShapes;

      // Segments lit for the digits 0-9, bit 0 = a (top) ... bit 6 = g (middle).
      private static readonly int[] myDigitSegments = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };

      /// <summary>
      /// Constructs an instance of class LedDisplay.
      /// </summary>
      public LedDisplay()
      {
         base.BackColor = Color.Black;
         CreateSegments();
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
         // This setter is the only accessor. The DefaultValue attribute above tells the designer
         // to emit an assignment only when the value differs from 0.0. Keep that literal in step
         // with the summary text.
         set {
            myValue = value;
            Invalidate();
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
            myResolution = value;
            CreateSegments();
            Invalidate();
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
            myPrecision = value;
            Invalidate();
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
            base.BackColor = value;
            Invalidate();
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
            myBackgroundGradientColor = value;
            Invalidate();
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
            myBackgroundGradient = value;
            Invalidate();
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
            myOnColor = value;
            Invalidate();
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
            myOffColor = value;
            Invalidate();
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
            myBorderStyle = value;
            Invalidate();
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
            myBorderColor = value;
            Invalidate();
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
            myBorderShadowColor = value;
            Invalidate();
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
            myBorderSize = value;
            Invalidate();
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
            base.Font = value;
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
            myCaption.Text.Color = value;
            Invalidate();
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
            myCaption.Text.Font = value;
            Invalidate();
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
            myCaption.Placement = value;
            Invalidate();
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
            myCaption.Text.Text = value;
            Invalidate();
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
            myCaption.Visible = value;
            Invalidate();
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
            myUnits.Text.Color = value;
            Invalidate();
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
            myUnits.Text.Font = value;
            Invalidate();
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
            myUnits.Placement = value;
            Invalidate();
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
            myUnits.Text.Text = value;
            Invalidate();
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
            myUnits.Visible = value;
            Invalidate();
         }
      }

      /// <summary>
      /// Override in order to clean up when disposing.
      /// </summary>
      /// <param name="disposing">True if disposing.</param>
      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);
      }
      
      /// <summary>
      /// Called when LedDisplay is resized.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnResize(EventArgs e) 
      {
         Invalidate();
      }

      /// <summary>
      /// Called when LedDisplay must repaint its background.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnPaintBackground(PaintEventArgs e) 
      {
         new Gradient(BackColor, myBackgroundGradientColor, myBackgroundGradient.Direction).DrawGradient(e.Graphics, ClientRectangle);
      }

      /// <summary>
      /// Called when LedDisplay is painted.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnPaint(PaintEventArgs e) 
      {
         // The digits fill what the border, the caption and the units leave.
         Rectangle r = DrawPanel.DrawBorder(e.Graphics, ClientRectangle, myBorderStyle, myBorderColor, myBorderShadowColor, myBorderSize);
         SizeSegments(myUnits.Draw(e.Graphics, myCaption.Draw(e.Graphics, r)));
         SetSegmentValues(DisplayText());
         DrawSegments(e.Graphics);
      }      

      /// <summary>
      /// Creates segment values array.
      /// </summary>
      protected void CreateSegments()
      {
         mySegments = new bool[(int)myResolution + 1, 8];
         mySegmentShapes = new Point[(int)myResolution + 1, 8][];
      }

      /// <summary>
      /// Sizes all segments so they're sized properly for the current
      /// size of the control.
      /// </summary>
      /// <param name="r">The client area of the display.</param>
      protected void SizeSegments(Rectangle r)
      {
         // One cell for the sign and one for each digit; t is the segment thickness.
         int cells = mySegments.GetLength(0);
         int cw = r.Width / cells;
         int t = Math.Max(2, Math.Min(cw, r.Height) / 8);
         for (int i = 0; i < cells; i++) {
            int left = r.X + i * cw + t, right = r.X + (i + 1) * cw - 2 * t;
            int top = r.Y + t, mid = r.Y + r.Height / 2, bottom = r.Bottom - t;
            mySegmentShapes[i, 0] = HorizontalSegment(left, right, top, t);
            mySegmentShapes[i, 1] = VerticalSegment(right, top, mid, t);
            mySegmentShapes[i, 2] = VerticalSegment(right, mid, bottom, t);
            mySegmentShapes[i, 3] = HorizontalSegment(left, right, bottom, t);
            mySegmentShapes[i, 4] = VerticalSegment(left, mid, bottom, t);
            mySegmentShapes[i, 5] = VerticalSegment(left, top, mid, t);
            mySegmentShapes[i, 6] = HorizontalSegment(left, right, mid, t);
            mySegmentShapes[i, 7] = new Point[] { new Point(right + t / 2, bottom - t / 2), new Point(right + t + t / 2, bottom - t / 2), new Point(right + t + t / 2, bottom + t / 2), new Point(right + t / 2, bottom + t / 2) };
         }
      }

      private static Point[] HorizontalSegment(int x1, int x2, int y, int t)
      {
         return new Point[] { new Point(x1 + 1, y), new Point(x1 + 1 + t / 2, y - t / 2), new Point(x2 - 1 - t / 2, y - t / 2), new Point(x2 - 1, y), new Point(x2 - 1 - t / 2, y + t / 2), new Point(x1 + 1 + t / 2, y + t / 2) };
      }

      private static Point[] VerticalSegment(int x, int y1, int y2, int t)
      {
         return new Point[] { new Point(x, y1 + 1), new Point(x + t / 2, y1 + 1 + t / 2), new Point(x + t / 2, y2 - 1 - t / 2), new Point(x, y2 - 1), new Point(x - t / 2, y2 - 1 - t / 2), new Point(x - t / 2, y1 + 1 + t / 2) };
      }

      /// <summary>
      /// Draws all of the display's segments in the
      /// appropriate colors.
      /// </summary>
      /// <param name="g">Graphics context for drawing.</param>
      protected void DrawSegments(Graphics g)
      {
         using (SolidBrush on = new SolidBrush(myOnColor), off = new SolidBrush(myOffColor)) {
            for (int i = 0; i < mySegments.GetLength(0); i++)
               for (int j = 0; j < 8; j++)
                  g.FillPolygon(mySegments[i, j] ? on : off, mySegmentShapes[i, j]);
         }
      }

      /// <summary>
      /// Sets the internal segment values to display the specified string.
      /// </summary>
      /// <param name="value">
      /// String version of value to be displayed.
      /// </param>
      protected void SetSegmentValues(string value)
      {
         // Digits fill the cells from the right; a point lights the point of the digit before it
         // and a minus lights the middle segment of the sign cell.
         Array.Clear(mySegments, 0, mySegments.Length);
         int cell = mySegments.GetLength(0) - 1;
         bool point = false;
         for (int i = value.Length - 1; i >= 0; i--) {
            char c = value[i];
            int bits = c == 'O' ? myDigitSegments[0] : c == 'L' ? 0x38 : char.IsDigit(c) ? myDigitSegments[c - '0'] : 0;
            if (c == '.')
               point = true;
            else if (c == '-')
               mySegments[0, 6] = true;
            else {
               for (int j = 0; j < 7; j++)
                  mySegments[cell, j] = (bits & (1 << j)) != 0;
               mySegments[cell--, 7] = point;
               point = false;
            }
         }
      }

      /// <summary>
      /// The value as it fits the digits: as many decimals as Precision and the digits allow, or
      /// "OL" when the integer part needs more digits than the display has.
      /// </summary>
      private string DisplayText()
      {
         int digits = (int)myResolution;
         for (int decimals = Math.Min(myPrecision, digits - 1); decimals >= 0; decimals--) {
            string text = Math.Abs(myValue).ToString("F" + decimals, System.Globalization.CultureInfo.InvariantCulture);
            if (text.Length - (decimals > 0 ? 1 : 0) <= digits)
               return (myValue < 0 ? "-" : "") + text;
         }
         return "OL";
      }
   }
}
