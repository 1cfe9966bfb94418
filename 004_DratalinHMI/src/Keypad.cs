namespace Dratalin.HMI {
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;
   using Microsoft.CompactFramework.Design;

   /// <summary>
   /// A simple keypad, which allows
   /// its constituent buttons to be laid out in a grid.
   /// </summary>
   [DefaultProperty("Buttons")]
   [DefaultEvent("Click")]
   [DesktopCompatible(true)]
   [DesignTimeVisible(true)]
   public class Keypad : Control {
      /// <summary>
      /// Constructs a default instance of class Keypad.
      /// </summary>
      public Keypad()
      {
         // Click is raised by OnMouseUp on a button, not by the control for any click.
         SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
         buttons.Changed += new EventHandler(Buttons_Changed);
      }

      private KeypadButtonCollection buttons = new KeypadButtonCollection();
      private KeypadButton pressed;
      private string value;
      private int columns = 3;
      private int spacing = 2;
      private BorderStyle borderStyle = BorderStyle.Fixed3D;
      private Color borderColor = Color.Black;
      private Color borderShadowColor = Color.LightGray;
      private short borderSize = 1;
      private BorderStyle buttonBorderStyle = BorderStyle.Fixed3D;
      private Color buttonBorderColor = Color.White;
      private Color buttonBorderShadowColor = Color.DarkGray;
      private short buttonBorderSize = 2;
      private PaintBuffer paintBuffer = new PaintBuffer();

      /// <summary>
      /// Lays the buttons out again and repaints after any change of the collection or the layout.
      /// </summary>
      private void Buttons_Changed(object sender, EventArgs e)
      {
         SizeButtons(Rectangle.Inflate(ClientRectangle, -borderSize, -borderSize));
         Invalidate();
      }

      //
      // Value
      //
      /// <summary>
      /// Gets the Text of the last button clicked.
      /// </summary>
      [Category("Value")]
      [Browsable(false)]
      [Description("Gets the Text of the button clicked.")]
      public string Value {
         // Browsable(false) keeps this run-time value out of the property grid.
         get {
            // Null until a button has been clicked.
            return value;
         }
      }

      //
      // Font
      //
      /// <summary>
      /// Sets the font for the Keypad's buttons. This property is NOT
      /// browsable.
      /// </summary>
      [Browsable(false)]      
      public override Font Font {
         // The inherited Font is hidden from the grid. It is described as applying to the buttons
         // rather than to the keypad itself.
         set {
            base.Font = value;
            for (int i = 0; i < buttons.Count; i++)
               buttons[i].Font = value;
            Invalidate();
         }
      }

      //
      // Buttons
      //
      /// <summary>
      /// Sets the buttons to be displayed by the Keypad. Note that this property
      /// is browsable, but will display as *empty*. In order to edit the
      /// buttons in the collection, you must use the in-place Keypad editor.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [TypeConverter("\r\n\t\t\t\tSystem.ComponentModel.CollectionConverter, System,\r\n\t\t\t\tVersion=2.0.0.0, Culture=neutral,\r\n\t\t\t\tPublicKeyToken=b77a5c561934e089\r\n\t\t\t")]
      [Description("The Keypad's collection of buttons.")]
      public KeypadButtonCollection Buttons {
         // DesignerSerializationVisibility.Content makes the designer write the collection's items
         // rather than assign a new collection. The TypeConverter named by string is why the grid
         // shows the property without editable contents.
         get {
            return buttons;
         }
         set {
            buttons.Changed -= new EventHandler(Buttons_Changed);
            buttons = value;
            buttons.Changed += new EventHandler(Buttons_Changed);
            Buttons_Changed(this, EventArgs.Empty);
         }
      }

      //
      // Columns
      //
      /// <summary>
      /// The number of columns to arrange the buttons in.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [DefaultValue(typeof(int),"3")]
      [Description("The number of columns to arrange the buttons in")]
      public int Columns
      {
         // A DefaultValue of 3 columns lets the designer omit the default. Per the SizeButtons
         // summary, 0 columns means a single vertical arrangement.
         set {
            columns = value;
            Buttons_Changed(this, EventArgs.Empty);
         }
      }
      
      //
      // Spacing
      //
      /// <summary>
      /// The amount of space, in pixels, to be placed between buttons.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [DefaultValue(typeof(int),"2")]
      [Description("The distance, in pixels, between buttons")]
      public int Spacing
      {
         // Spacing is measured in pixels between adjacent buttons. The designer omits it when it
         // equals 2.
         set {
            spacing = value;
            Buttons_Changed(this, EventArgs.Empty);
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
         // Visible serialization makes the designer write the colour value directly rather than
         // its members.
         set {
            base.BackColor = value;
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
         // Border settings here apply to the keypad as a whole. The Button* properties below style
         // each button separately.
         set {
            borderStyle = value;
            Invalidate();
         }
      }

      //
      // BorderColor
      //
      /// <summary>
      /// The color of the control's border, if any.
      /// The default is Black.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The color of the control's border, if any. The default is Black")]
      public Color BorderColor {
         // The default is Black, unlike LedDisplay's White border; it is stated only in text.
         set {
            borderColor = value;
            Invalidate();
         }
      }

      //
      // BorderShadowColor
      //
      /// <summary>
      /// The color of the control's border shadow, if border style is Fixed3D.
      /// The default is LightGray.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")]
      public Color BorderShadowColor {
         // The LightGray shadow default is the reverse of the DarkGray used for the button
         // shadows.
         set {
            borderShadowColor = value;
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
      [DefaultValue(typeof(short),"1")]  
      public short BorderSize {
         // The DefaultValue of 1 is typed as short so it compares equal to the property's type;
         // LedDisplay uses 2.
         set {
            borderSize = value;
            Buttons_Changed(this, EventArgs.Empty);
         }
      }

      //
      // ButtonBorderStyle
      //
      /// <summary>
      /// Each button's border style.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("Each button's border style")]
      public BorderStyle ButtonBorderStyle {
         // This border style governs each button; ButtonBorderShadowColor applies only when it is
         // Fixed3D.
         set {
            buttonBorderStyle = value;
            Invalidate();
         }
      }

      //
      // ButtonBorderColor
      //
      /// <summary>
      /// The color of each button's border, if any.
      /// The default is White.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The color of each button's border, if any. The default is White.")]
      public Color ButtonBorderColor {
         // White is the stated default for button borders.
         set {
            buttonBorderColor = value;
            Invalidate();
         }
      }

      //
      // ButtonBorderShadowColor
      //
      /// <summary>
      /// The color of each button's border shadow, if border style is Fixed3D.
      /// The default is DarkGray.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The color of each button's border shadow, if border style is Fixed3D. The default is DarkGray")]
      public Color ButtonBorderShadowColor {
         // This colour is used only when ButtonBorderStyle is Fixed3D.
         set {
            buttonBorderShadowColor = value;
            Invalidate();
         }
      }

      //
      // ButtonBorderSize
      //
      /// <summary>
      /// Each button's border size.
      /// </summary>
      [Category("Appearance")]    
      [Browsable(true)]      
      [Description("The control's border width")]
      [DefaultValue(typeof(short),"2")]  
      public short ButtonBorderSize {
         // The description repeats the text of BorderSize even though this property sizes each
         // button's border. Its short-typed default of 2 differs from BorderSize's 1.
         set {
            buttonBorderSize = value;
            Invalidate();
         }
      }

      /// <summary>
      /// Called when Keypad needs to clean up.
      /// </summary>
      /// <param name="disposing">Whether or not to dispose of managed resources.</param>
      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);
      }

      /// <summary>
      /// Called every time that Keypad is resized.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnResize(EventArgs e) 
      {
         Buttons_Changed(this, e);
         base.OnResize(e);
      }

      /// <summary>
      /// Called when Keypad must repaint its background.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnPaintBackground(PaintEventArgs e) 
      {
      }

      /// <summary>
      /// Called when Keypad is painted.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnPaint(PaintEventArgs e) 
      {
         if (Width == 0 || Height == 0)
            return;
         paintBuffer.Init(e.Graphics, ClientRectangle);
         Graphics g = paintBuffer.Graphics;
         g.Clear(BackColor);
         DrawPanel.DrawBorder(g, ClientRectangle, borderStyle, borderColor, borderShadowColor, borderSize);
         DrawButtons(g);
         paintBuffer.Flush();
      }

      /// <summary>
      /// Called when a mouse is down over the Keypad control.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnMouseDown(MouseEventArgs e)
      {
         for (int i = 0; i < buttons.Count; i++)
            if (buttons[i].Enabled && buttons[i].Rectangle.Contains(e.X, e.Y))
            {
               pressed = buttons[i];
               pressed.Value = true;
               Invalidate();
            }
         base.OnMouseDown(e);
      }

      /// <summary>
      /// Called when a mouse is up.
      /// </summary>
      /// <param name="e">Passed event arguments.</param>
      protected override void OnMouseUp(MouseEventArgs e)
      {
         if (pressed != null)
         {
            pressed.Value = false;
            value = pressed.Text;
            pressed = null;
            Invalidate();
            OnClick(EventArgs.Empty);
         }
         base.OnMouseUp(e);
      }
    
      /// <summary>
      /// Sizes the buttons so they fit in client area of the control. If Columns
      /// is set to &quot;0&quot;, they'll just be arranged vertically; otherwise,
      /// the arrangement will present the buttons in a grid of size 
      /// (Buttons.Length / Columns) x Columns, where each cell is potentially
      /// a different size.
      /// </summary>
      /// <param name="r">
      /// Client area assigned to the control. Buttons will be sized to fit
      /// based on this rectangle's height and width.
      /// </param>
      protected void SizeButtons(Rectangle r)
      {
         int cols = Math.Max(columns, 1);
         int rows = (buttons.Count + cols - 1) / cols;
         // Each cell runs from spacing past the end of the one before to its share of the width
         // (height), so the remainder of the division is spread over the cells.
         for (int i = 0; i < buttons.Count; i++)
         {
            int left = r.X + spacing + (i % cols) * (r.Width - spacing) / cols;
            int top = r.Y + spacing + (i / cols) * (r.Height - spacing) / rows;
            buttons[i].Resize(Rectangle.FromLTRB(left, top, r.X + (i % cols + 1) * (r.Width - spacing) / cols, r.Y + (i / cols + 1) * (r.Height - spacing) / rows));
         }
      }

      /// <summary>
      /// Draws the keypad's buttons, relative to its background. A call to the
      /// buttons' Draw method is made for each button.
      /// </summary>
      /// <param name="g">
      /// Graphics context into which the buttons will be drawn.
      /// </param>
      protected void DrawButtons(Graphics g)
      {
         // The border is raised (light top and left) and sunken for the pressed button.
         for (int i = 0; i < buttons.Count; i++)
         {
            bool down = buttons[i] == pressed;
            buttons[i].Draw(g);
            DrawPanel.DrawBorder(g, buttons[i].Rectangle, buttonBorderStyle, down ? buttonBorderColor : buttonBorderShadowColor, down ? buttonBorderShadowColor : buttonBorderColor, buttonBorderSize);
         }
      }

   }
}
