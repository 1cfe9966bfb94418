namespace Dratalin.HMI {
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

/// <summary>
/// The converter is named by an assembly-qualified string, so the editor assembly name, version and
/// token must match exactly or the designer cannot load it.
/// </summary>
[TypeConverter("\r\n"+
	       "\t\t\tDratalin.HMI.PointerConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n"+
	       "\t\t")]
[DesignTimeVisible(true)]
[DesktopCompatible(true)]
public class Pointer: ViComponent
{
    private PointerStyle myPointerStyle = PointerStyle.Arrow;
    private bool myVisible = true;
    private int mySize;
    private Color myColor = Color.Black, myLineColor = Color.Black;
    private int myLineWidth = 1;
    /// <summary>
    /// The value the pointer shows (RotaryMeter clamps it to 0..Max).
    /// </summary>
    internal double pointerValue;
    /// <summary>
    /// The scale sweep the pointer turns over: its Length in degrees for 0..Max, and ValuePosition.
    /// </summary>
    internal ScaleRange range;
    /// <summary>
    /// Seconds a pointer sweep of a rotary meter lasts.
    /// </summary>
    public int SampleSize = 1;
    public Transformator Transformator = new Transformator();

    public Pointer()
    {
    }

    /// <summary>
    /// Sets every appearance property in a single call, in the same order as the properties below.
    /// </summary>
    public Pointer(PointerStyle pointerStyle, bool visible, int size, 
                   Color color, int lineWidth, Color lineColor)
    {
        PointerStyle = pointerStyle;
        Visible = visible;
        Size = size;
        Color = color;
        LineWidth = lineWidth;
        LineColor = lineColor;
    }

    public ScaleRange Range
    {
        set { range = value; }
    }

    /// <summary>
    /// The largest value the pointer can show: the end of its scale.
    /// </summary>
    public double Max
    {
        get { return range.Max; }
    }

    /// <summary>
    /// Draws the pointer from Transformator.Anchor, turned by Transformator.Rotation plus the angle of
    /// range.ValuePosition on the sweep; its length is Size, or radius when Size is zero.
    /// </summary>
    public void Draw(Graphics g, int radius)
    {
        if (myVisible)
            DrawNeedle(g, Transformator.Anchor, Transformator.Rotation + range.Length * range.ValuePosition / range.Max,
                mySize > 0 ? mySize : radius, myPointerStyle, myColor, myLineColor, myLineWidth);
    }

    /// <summary>
    /// A needle from anchor at angle (degrees clockwise from 3 o'clock): Line is a line in lineColor,
    /// Arrow a narrowing body in color, DualArrow the same with a tail behind the anchor.
    /// </summary>
    internal static void DrawNeedle(Graphics g, PointF anchor, double angle, float length, PointerStyle style,
                                    Color color, Color lineColor, int lineWidth)
    {
        float dx = (float)Math.Cos(angle * Math.PI / 180), dy = (float)Math.Sin(angle * Math.PI / 180);
        float w = length / 16 + 2, tail = style == PointerStyle.DualArrow ? length / 4 : 0;
        PointF tip = new PointF(anchor.X + dx * length, anchor.Y + dy * length);
        Pen pen = new Pen(lineColor, lineWidth);
        if (style == PointerStyle.Line)
        {
            g.DrawLine(pen, anchor, tip);
            pen.Dispose();
            return;
        }
        PointF[] body = { tip, new PointF(anchor.X - dy * w, anchor.Y + dx * w),
                          new PointF(anchor.X - dx * tail, anchor.Y - dy * tail), new PointF(anchor.X + dy * w, anchor.Y - dx * w) };
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using (SolidBrush brush = new SolidBrush(color))
            g.FillPolygon(brush, body);
        g.DrawPolygon(pen, body);
        pen.Dispose();
        g.SmoothingMode = SmoothingMode.Default;
    }

    [Description("The style of the pointer. The choices are Arrow, DualArrow, and Line")]
    [Browsable(true)]
    public PointerStyle PointerStyle
    {
        set { myPointerStyle = value; }
    }

    [Description("Determines whether the pointer is visible or hidden")]
    [Browsable(true)]
    public bool Visible
    {
        get { return myVisible; }
        set { myVisible = value; }
    }

    /// <summary>
    /// Length in pixels, not a scale value.
    /// </summary>
    [Description("The size (length) of the pointer in pixels")]
    [Browsable(true)]
    public int Size
    {
        set { mySize = value; }
    }

    [Description("The pointer color. The default is black")]
    [Browsable(true)]
    public System.Drawing.Color Color
    {
        get { return myColor; }
        set { myColor = value; }
    }

    /// <summary>
    /// LineWidth and LineColor style the pointer line separately from its body Color.
    /// </summary>
    [Description("The width of the pointer line in pixels")]
    [Browsable(true)]
    public int LineWidth
    {
        get { return myLineWidth; }
        set { myLineWidth = value; }
    }

    [Description("The pointer line color. The default is black")]
    [Browsable(true)]
    public System.Drawing.Color LineColor
    {
        get { return myLineColor; }
        set { myLineColor = value; }
    }
};

/// <summary>
/// Where and how far a pointer is turned: Anchor is the centre it turns about, Rotation its angle in
/// degrees and Origin the angle its shape points at before any rotation.
/// </summary>
public class Transformator
{
    public Point Anchor;
    public double Rotation;
    public double Origin;
}

}
