/*
 * RockerSwitch is a two-state control: each click flips Value, which repaints the control and
 * raises ValueChanged. OnPaint draws through a PaintBuffer in this order: background, caption, 3D
 * border, then the switch split into two halves. The halves sit side by side when the bordered
 * area is wider than tall, and stacked otherwise. The pressed half carries an LED in OnColor or
 * OffColor. Every appearance setter only stores its value and calls Invalidate, so a change shows
 * on the next paint.
 */
namespace Dratalin.HMI {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

/// <summary>
/// A rocker switch: a click toggles Value, drawn side by side or top and bottom by its shape.
/// </summary>
[DefaultEvent("ValueChanged")]
[DefaultProperty("Value")]
[DesignTimeVisible(true)]
[DesktopCompatible(true)]
public class RockerSwitch : System.Windows.Forms.Control
{
    /// <summary>
    /// Hidden by default, placed on top, with empty text. OnPaint draws the border in the rectangle
    /// caption.Draw returns, so the caption settings change the area left for the switch.
    /// </summary>
    private Caption caption = new Caption(false, CaptionPlacement.Top, "", new Font("Arial", 8F, FontStyle.Regular), Color.Black);
    private short borderSize = 2;
    private Color borderShadowColor = Color.DarkGray;
    private Color borderColor = Color.White;
    private Color switchColor = Color.LightGray;
    private Color switchGradientColor = Color.White;
    private Gradient switchGradient = Gradient.None;
    private Color switchShadowColor = Color.Silver;
    private Color switchShadowGradientColor = Color.Gray;
    private Gradient switchShadowGradient = Gradient.None;
    private bool value = false;
    private Color onColor = Color.Green;
    private Color offColor = Color.DarkRed;
    /// <summary>
    /// Init is given pe.Graphics and the client rectangle on each paint; all drawing goes to
    /// buffer.Graphics until Flush ends the paint.
    /// </summary>
    private PaintBuffer buffer = new PaintBuffer();

    public RockerSwitch()
    {
    }

    #region Overridden control properties
    [Category("Appearance")]
    [Description("The control caption's visibility. The default is false")]
    [Browsable(true)]
    [DefaultValue(typeof(bool), "false")]
    public bool CaptionVisible
    {
        set { caption.Visible = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The control caption's text")]
    [Browsable(true)]
    [DefaultValue(typeof(string), "")]
    public string CaptionText
    {
        set { caption.Text.Text = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The control caption's placement. The default is Top")]
    [Browsable(true)]
    public CaptionPlacement CaptionPlacement
    {
        set { caption.Placement = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The control caption's font.")]
    [Browsable(true)]
    public System.Drawing.Font CaptionFont
    {
        set { caption.Font = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The control caption's color. The default is black.")]
    [Browsable(true)]
    public System.Drawing.Color CaptionColor
    {
        set { caption.Color = value; Invalidate(); }
    }
   
    /// <summary>
    /// Hidden from the property grid. The switch draws no text with this font; the caption keeps
    /// its own.
    /// </summary>
    [Browsable(false)]
    public override System.Drawing.Font Font
    {
        set { base.Font = value; }
    }

    [Category("Appearance")]
    [Description("The control's border width")]
    [Browsable(true)]
    [DefaultValue(typeof(short), "2")]
    public short BorderSize
    {
        set { borderSize = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color of the control's border shadow, if border style is Fixed3D. The default is DarkGray")]
    [Browsable(true)]
    public System.Drawing.Color BorderShadowColor
    {
        set { borderShadowColor = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color of the control's border, if any. The default is White")]
    [Browsable(true)]
    public System.Drawing.Color BorderColor
    {
        set { borderColor = value; Invalidate(); }
    }
    #endregion
  
    #region New properities

    [Category("Appearance")]
    [Description("The color of the switch. Used for the raised side. The default is light gray.")]
    [Browsable(true)]
    public System.Drawing.Color SwitchColor
    {
        set { switchColor = value; Invalidate(); }
    }

    public System.Drawing.Color SwitchGradientColor
    {
        set { switchGradientColor = value; Invalidate(); }
    }

    public Gradient SwitchGradient
    {
        set { switchGradient = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color of the switch's shadow. Used for the depressed side. The default is silver.")]
    [Browsable(true)]
    public System.Drawing.Color SwitchShadowColor
    {
        set { switchShadowColor = value; Invalidate(); }
    }

    public System.Drawing.Color SwitchShadowGradientColor
    {
        set { switchShadowGradientColor = value; Invalidate(); }
    }

    public Gradient SwitchShadowGradient
    {
        set { switchShadowGradient = value; Invalidate(); }
    }

    [Category("Value")]
    [Description("On/Off state of the switch. The default is false (off)")]
    [Browsable(true)]
    [DefaultValue(typeof(bool), "false")]
    public bool Value
    {
        set
        {
            // Assigning the current state again does nothing: no repaint and no ValueChanged.
            if (value != this.value)
            {
                this.value = value;
                // The field is updated and a repaint queued before the event is raised, so
                // handlers already read the new state.
                Invalidate();
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }
        get
        {
            return this.value;
        }
    }
  
    [Category("Appearance")]
    [Description("Color of LED when Value is true. The default is green")]
    [Browsable(true)]
    public System.Drawing.Color OnColor
    {
        set { onColor = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("Color of LED when Value is false. The default is dark red")]
    [Browsable(true)]
    public System.Drawing.Color OffColor
    {
        set { offColor = value; Invalidate(); }
    }

    #endregion // New properities

    #region Events

    /// <summary>
    /// An event that is fired when the Value is set.
    /// </summary>
    public event EventHandler ValueChanged;

    #endregion

    #region Overrides

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

    /// <summary>
    /// Left empty so the background isn't erased separately; OnPaint fills it with BackColor
    /// itself.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
        buffer.Init(pe.Graphics, ClientRectangle);
        Graphics g = buffer.Graphics;
        g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
        Rectangle rect = DrawPanel.DrawBorder(g, caption.Draw(g, ClientRectangle), BorderStyle.Fixed3D, borderColor, borderShadowColor, borderSize);
        // Orientation follows the bordered area. An 80 by 30 area gives left and right halves; 30
        // by 80, or a square, gives top and bottom.
        if (rect.Width > rect.Height)
            DrawHorizontalSwitch(g, rect);
        else
            DrawVerticalSwitch(g, rect);
        buffer.Flush();
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        // Orientation and the split into halves depend on the size, so a resize repaints the whole
        // control.
        Invalidate();
    }

    protected override void OnClick(EventArgs e)
    {
        // Toggled through the property so ValueChanged fires, and before base.OnClick raises
        // Click, so Click handlers see the new state as well.
        Value = !value;
        base.OnClick(e);
    }

    #endregion Overrides

    #region Protected Members

    protected void DrawHorizontalSwitch(Graphics e, Rectangle rect)
    {
        // An odd width gives the extra pixel to the second half: 41 splits into 20 and 21.
        int half = rect.Width / 2;
        DrawSides(e, new Rectangle(rect.X, rect.Y, half, rect.Height), new Rectangle(rect.X + half, rect.Y, rect.Width - half, rect.Height));
    }
        
    protected void DrawVerticalSwitch(Graphics e, Rectangle rect)
    {
        int half = rect.Height / 2;
        DrawSides(e, new Rectangle(rect.X, rect.Y, rect.Width, half), new Rectangle(rect.X, rect.Y + half, rect.Width, rect.Height - half));
    }

    /// <summary>
    /// When on, the first (left or top) side is pressed down; the LED sits in the middle of the
    /// pressed side.
    /// </summary>
    private void DrawSides(Graphics g, Rectangle first, Rectangle second)
    {
        Rectangle down = value ? first : second;
        Rectangle up = value ? second : first;
        // Only the Direction of each stored Gradient is used; the two colors come from the
        // separate color fields.
        new Gradient(switchShadowColor, switchShadowGradientColor, switchShadowGradient.Direction).DrawGradient(g, down);
        new Gradient(switchColor, switchGradientColor, switchGradient.Direction).DrawGradient(g, up);
        // DrawRectangle covers width+1 by height+1 pixels, so the -1 keeps the outline inside the
        // raised side.
        g.DrawRectangle(new Pen(borderShadowColor), up.X, up.Y, up.Width - 1, up.Height - 1);
        // The LED diameter is a third of the pressed side's shorter edge, and the LED is centred.
        // A 20 by 40 side gives a diameter of 6, drawn at (7, 17) from the side's corner.
        int led = Math.Min(down.Width, down.Height) / 3;
        g.FillEllipse(new SolidBrush(value ? onColor : offColor), down.X + (down.Width - led) / 2, down.Y + (down.Height - led) / 2, led, led);
    }

    #endregion // Protected Members
};

}
