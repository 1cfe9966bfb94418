/*
 * Tank shows a value as a vertical fill beside a linear scale, with an optional caption and a
 * numeric readout. A MeterFrame holds the border, caption, background and readout settings, and a
 * LinearScale holds the ticks and labels. Nearly every property setter writes into one of these
 * two and calls Invalidate. OnPaint hands DrawVerticalBar to myFrame.Paint. DrawVerticalBar draws
 * the readout, lays out the scale and tank in the remaining face, and fills the tank by the
 * value's share of MinValue..MaxValue.
 */
namespace Dratalin.HMI {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

[DefaultProperty("Value")]
[DesignTimeVisible(true)]
[DesktopCompatible(true)]
public class Tank: System.Windows.Forms.Control
{
    /// <summary>
    /// Stored as a double and written only through Value, which converts whatever object it is
    /// given.
    /// </summary>
    private double myValue;
    private MeterFrame myFrame = new MeterFrame();
    /// <summary>
    /// Also held in myScale; each setter writes both, so the fill and the scale labels use the same
    /// range. The defaults are 0 and 10.
    /// </summary>
    private decimal myMinValue = 0, myMaxValue = 10;
    private LinearScale myScale = new LinearScale();
    /// <summary>
    /// Zero means the tank takes half of the face width.
    /// </summary>
    private int myTankWidth;
    private Color myFillColor = Color.Aqua, myFillBackColor = Color.Silver;

    public Tank()
    {
    }

    [Category("Value")]
    [Description("The control's value")]
    [Browsable(true)]
    [DefaultValue(typeof(double), "0.0")]
    [TypeConverter("\r\n"+
		   "\t\t\t\tDratalin.HMI.SimpleObjectConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n"+
		   "\t\t\t")]
    public object Value
    {
        set { myValue = Convert.ToDouble(value); Invalidate(); }
    }

    #region Overridden controls properties
    [Category("Appearance")]
    [Description("The control's border style")]
    [Browsable(true)]
    public System.Windows.Forms.BorderStyle BorderStyle
    {
        set { myFrame.BorderStyle = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color of the control's border, if any. The default is Black")]
    [Browsable(true)]
    public System.Drawing.Color BorderColor
    {
        set { myFrame.BorderColor = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")]
    [Browsable(true)]
    public System.Drawing.Color BorderShadowColor
    {
        set { myFrame.BorderShadowColor = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The control's border width")]
    [Browsable(true)]
    [DefaultValue(typeof(short), "1")]
    public short BorderSize
    {
        set { myFrame.BorderSize = value; Invalidate(); }
    }

    [Browsable(false)]
    public override System.Drawing.Font Font
    {
        // The frame gets the same font as the control.
        set { base.Font = value; myFrame.Font = value; }
    }

    [Category("Appearance")]
    [Description("The control caption's color. The default is black.")]
    [Browsable(true)]
    public System.Drawing.Color CaptionColor
    {
        set { myFrame.Caption.Color = value; Invalidate(); }
    }
   
    [Category("Appearance")]
    [Description("The control caption's font.")]
    [Browsable(true)]
    public System.Drawing.Font CaptionFont
    {
        set { myFrame.Caption.Font = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The control caption's placement. The default is Top")]
    [Browsable(true)]
    public CaptionPlacement CaptionPlacement
    {
        set { myFrame.Caption.Placement = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The control caption's text")]
    [Browsable(true)]
    [DefaultValue(typeof(string), "")]
    public string CaptionText {
        set { myFrame.Caption.Text.Text = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The control caption's visibility. The default is false")]
    [Browsable(true)]
    [DefaultValue(typeof(bool), "false")]
    public bool CaptionVisible
    {
        set { myFrame.Caption.Visible = value; Invalidate(); }
    }
   #endregion

    #region New properities

    [Category("Appearance")]
    [Description("The color of the control's display of its current value. The default is black")]
    [Browsable(true)]
    public System.Drawing.Color DisplayValueColor
    {
        // The readout settings live in myFrame.Display, which both DrawDisplayValue and
        // MeterParts.Face read.
        set { myFrame.Display.Color = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The font used for the control's display of its current value. The default is Arial 8pt")]
    [Browsable(true)]
    public System.Drawing.Font DisplayValueFont
    {
        set { myFrame.Display.Font = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The precision (number of decimal places) to be used for the control's display of its current value. The default is 0")]
    [Browsable(true)]
    [DefaultValue(typeof(int), "0")]
    public int DisplayValuePrecision
    {
        set { myFrame.Display.Precision = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The visibility of the control's display of its current value. The default is true")]
    [Browsable(true)]
    [DefaultValue(typeof(bool), "true")]
    public bool DisplayValueVisible
    {
        set { myFrame.Display.Visible = value; Invalidate(); }
    }

    [Category("Value")]
    [Description("The control's maximum value. The default is 10.0")]
    [Browsable(true)]
    [DefaultValue(typeof(decimal), "10.0")]
    public decimal MaxValue
    {
        set { myMaxValue = value; myScale.MaxValue = value; Invalidate(); }
    }

    [Category("Value")]
    [Description("The control's minimum value. The default is 0.0")]
    [Browsable(true)]
    [DefaultValue(typeof(decimal), "0.0")]
    public decimal MinValue
    {
        set { myMinValue = value; myScale.MinValue = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The font used for tick labels. The default is Arial 8pt")]
    [Browsable(true)]
    public System.Drawing.Font LabelFont
    {
        set { myScale.LabelFont = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The number of decimal places displayed by the tick labels. The default is 0")]
    [Browsable(true)]
    [DefaultValue(typeof(int), "0")]
    public int LabelPrecision
    {
        // Tick and label settings pass straight to myScale and take effect when DrawVerticalBar
        // next draws it.
        set { myScale.LabelPrecision = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color to be used for the tick labels. The default is black")]
    [Browsable(true)]
    public System.Drawing.Color TickLabelColor
    {
        set { myScale.TickLabelColor = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The number of major ticks between the two end points. The default is 4")]
    [Browsable(true)]
    [DefaultValue(typeof(int), "4")]
    public int MajorTickCount
    {
        set { myScale.MajorTickCount = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The number of minor ticks between each major tick. The default is 4")]
    [Browsable(true)]
    [DefaultValue(typeof(int), "4")]
    public int MinorTickCount
    {
        set { myScale.MinorTickCount = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color used for major ticks. The default is Red")]
    [Browsable(true)]
    public Color MajorTickColor
    {
        set { myScale.MajorTickColor = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color used for minor ticks. The default is Black")]
    [Browsable(true)]
    public Color MinorTickColor
    {
        set { myScale.MinorTickColor = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The width of the tank. If zero, the tank will be autosized.")]
    [Browsable(true)]
    [DefaultValue(typeof(int), "0")]
    public int TankWidth
    {
        set { myTankWidth = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color used for the tank's fill. The default is Aqua")]
    [Browsable(true)]
    public System.Drawing.Color FillColor
    {
        set { myFillColor = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("The color used for the tank's fill background. The default is Silver")]
    [Browsable(true)]
    public System.Drawing.Color FillBackColor
    {
        set { myFillBackColor = value; Invalidate(); }
    }

    public System.Drawing.Color BackgroundGradientColor
    {
	// Stored in the frame, like the border and caption settings.
	set { myFrame.BackgroundGradientColor = value; Invalidate(); }
    }

    public Gradient BackgroundGradient
    {
	set { myFrame.BackgroundGradient = value; Invalidate(); }
    }
    #endregion

    #region Overrides

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        // Resizing changes the face, the tank width when TankWidth is zero, and the scale, so the
        // whole control is repainted.
        Invalidate();
    }

    /// <summary>
    /// Left empty: OnPaint paints the whole client area, background included.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
        // DrawVerticalBar is passed as a delegate to draw the meter's contents; the rectangle it
        // receives comes from myFrame.Paint.
        myFrame.Paint(pe, this, DrawVerticalBar);
    }

    #endregion

    #region Protected Members

    /// <summary>
    /// The scale on the left of r and the tank (TankWidth wide, or half of r) on its right, with the
    /// readout below them.
    /// </summary>
    protected void DrawVerticalBar(Graphics e, Rectangle r)
    {
        // The readout is drawn against the full rectangle, before r is replaced below.
        DrawDisplayValue(e, r);
        // From here on r is the face that MeterParts.Face leaves for the current display settings,
        // and the scale and tank are laid out inside it.
        r = MeterParts.Face(r, myFrame.Display, false);
        // Example: a 100-pixel face with TankWidth 0 gives a 50-pixel tank and a 100 - 50 - 4 =
        // 46-pixel scale, leaving a 4-pixel gap between them.
        int width = myTankWidth > 0 ? myTankWidth : r.Width / 2;
        Rectangle scale = new Rectangle(r.X, r.Y, r.Width - width - 4, r.Height);
        // BarRectangle is given this same scale rectangle and the tank width, so the tank's extent
        // follows the scale's layout.
        myScale.Draw(e, scale);
        // MeterParts.Fraction turns myValue, measured against the decimal limits, into the share
        // of the tank to fill.
        DrawQuickBarV(e, myScale.BarRectangle(scale, width), MeterParts.Fraction(myValue, myMinValue, myMaxValue), myFillColor);
    }

    protected void DrawQuickBarV(Graphics e, Rectangle r, double f, Color c)
    {
        // Both gradients are built from a single color with Direction.None, so the background is
        // plain FillBackColor and the fill is plain c.
        MeterParts.FillBar(e, r, f, true, new Gradient(myFillBackColor, myFillBackColor, Direction.None), new Gradient(c, c, Direction.None));
    }

    protected void DrawDisplayValue(Graphics e, Rectangle r)
    {
        // The readout shows myValue using the settings held on myFrame.Display.
        MeterParts.DrawReadout(e, r, myFrame.Display, myValue, false);
    }

    #endregion
};

}
