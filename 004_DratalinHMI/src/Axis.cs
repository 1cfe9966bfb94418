namespace Dratalin.HMI {

using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Collections;
using Microsoft.CompactFramework.Design;

/// <summary>
/// A chart axis component; the placement decides which Draw method applies.
/// </summary>
[DesignTimeVisible(true)]
[TypeConverter("\r"+
	       "\n\t\t\tDratalin.HMI.AxisTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r"+
	       "\n\t\t")]
[DesktopCompatible(true)]
public class Axis: ViComponent
{
    protected double myMinValue, myMaxValue;
    protected int myMajorTickCount, myMinorTickCount, myLabelPrecision;
    protected Color myMinorTickColor, myMajorTickColor, myTickLabelColor;
    protected System.Drawing.Font myLabelFont;
    protected LabelFormat myLabelFormat;
    protected ArrayList myLabels;
    protected AxisPlacement myPlacement;
    protected string myUnits;

    /// <summary>
    /// The strip beside the plot area that the graph lays the axis out in.
    /// </summary>
    internal Rectangle Bounds;
    internal bool Visible = true;
    const int MajorTickSize = 6, MinorTickSize = 3;

    #region Constructors

    public Axis()
    {
        SetDefaultValues();
    }

    public Axis(AxisPlacement placement)
    {
        SetDefaultValues();
        myPlacement = placement;
    }

    /// <summary>
    /// The colour parameters come minor first and then major, which is the reverse of the property
    /// order below, so check argument order when calling.
    /// </summary>
    public Axis(double minValue, double maxValue, int majTicks, int minTicks,
		Color minTickColor, Color majTickColor, Color labelColor, 
		System.Drawing.Font labelFont,
		int labelPrecision,
		string units, AxisPlacement placement)
    {
        SetDefaultValues();
        myMinValue = minValue;
        myMaxValue = maxValue;
        myMajorTickCount = majTicks;
        myMinorTickCount = minTicks;
        myMinorTickColor = minTickColor;
        myMajorTickColor = majTickColor;
        myTickLabelColor = labelColor;
        myLabelFont = labelFont;
        myLabelPrecision = labelPrecision;
        myUnits = units;
        myPlacement = placement;
        UpdateLabels();
    }
    #endregion // Constructors

    /// <summary>
    /// Takes effect only when autoscale is not applied; otherwise the range comes from the data.
    /// </summary>
    [Description("The minimum value for the axis if autoscale is not applied")]
    [Browsable(true)]
    public virtual double MinValue
    {
        get { return myMinValue; }
        set { myMinValue = value; UpdateLabels(); NotifyControl(); }
    }

    [Description("The maximum value for the axis if autoscale is not applied")]
    [Browsable(true)]
    public virtual double MaxValue
    {
        get { return myMaxValue; }
        set { myMaxValue = value; UpdateLabels(); NotifyControl(); }
    }

    /// <summary>
    /// The count is of intervals between min and max. For example, min 0, max 100 and 4 major ticks
    /// puts labels every 25.
    /// </summary>
    [Description("The number of major tick marks between the min and max values")]
    [Browsable(true)]
    public int MajorTickCount
    {
        set { myMajorTickCount = value; UpdateLabels(); NotifyControl(); }
    }

    [Description("The number of minor tick marks between each major tick mark")]
    [Browsable(true)]
    public int MinorTickCount
    {
        set { myMinorTickCount = value; NotifyControl(); }
    }

    [Description("The color used for minor tick marks")]
    [Browsable(true)]
    public Color MinorTickColor
    {
        set { myMinorTickColor = value; NotifyControl(); }
    }

    [Description("The color used for major tick marks")]
    [Browsable(true)]
    public Color MajorTickColor
    {
        set { myMajorTickColor = value; NotifyControl(); }
    }

    [Description("The color used for tick labels")]
    [Browsable(true)]
    public Color TickLabelColor
    {
        set { myTickLabelColor = value; NotifyControl(); }
    }

    [Description("The Font used for tick labels")]
    [Browsable(true)]
    public System.Drawing.Font LabelFont
    {
        set { myLabelFont = value; NotifyControl(); }
    }

    /// <summary>
    /// Hidden and never serialized, so only code sets it.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public LabelFormat LabelFormat
    {
        set { myLabelFormat = value; UpdateLabels(); NotifyControl(); }
    }

    /// <summary>
    /// Calculated from the range and precision by UpdateLabels rather than edited directly.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ArrayList Labels
    {
        set { myLabels = value; NotifyControl(); }
    }

    [Description("Number of decimal places displayed by tick labels")]
    [Browsable(true)]
    public int LabelPrecision
    {
        set { myLabelPrecision = value; UpdateLabels(); NotifyControl(); }
    }

    /// <summary>
    /// Hidden from the grid; set it through the constructor instead.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AxisPlacement Placement
    {
        set { myPlacement = value; NotifyControl(); }
    }

    [Description("A label that describes the data type this axis represents")]
    [Browsable(true)]
    public string Units
    {
        set { myUnits = value; NotifyControl(); }
    }

    #region Protected methods

    /// <summary>
    /// Called by the constructors so every overload starts from the same state.
    /// </summary>
    protected void SetDefaultValues()
    {
        myMinValue = 0;
        myMaxValue = 100;
        myMajorTickCount = 5;
        myMinorTickCount = 1;
        myMinorTickColor = myMajorTickColor = myTickLabelColor = Color.Black;
        myLabelFont = System.Windows.Forms.Control.DefaultFont;
        myLabelFormat = LabelFormat.Auto;
        myLabelPrecision = 0;
        myUnits = "";
        myPlacement = AxisPlacement.Bottom;
        UpdateLabels();
    }

    /// <summary>
    /// Update the dynamically calculated items when something changes.
    /// </summary>
    protected void UpdateLabels()
    {
        if (myLabelFormat == LabelFormat.Custom)
            return;
        myLabels = new ArrayList();
        foreach (double v in TickValues(false))
            myLabels.Add(new TickLabel(v, v.ToString("F" + myLabelPrecision)));
    }

    /// <summary>
    /// The values of the major ticks from min to max, or of all ticks (major and minor).
    /// </summary>
    internal double[] TickValues(bool minor)
    {
        int n = minor ? myMajorTickCount * (myMinorTickCount + 1) : myMajorTickCount;
        double[] v = new double[n + 1];
        for (int i = 0; i <= n; i++)
            v[i] = myMinValue + (myMaxValue - myMinValue) * i / n;
        return v;
    }

    /// <summary>
    /// Autoscale: fits the axis to min..max, widened to MajorTickCount steps of 1, 2 or 5 times a
    /// power of ten, no finer than LabelPrecision shows, so the ticks fall on the values their
    /// labels read. An empty range (no data) leaves the axis as it is.
    /// </summary>
    internal void Fit(double min, double max)
    {
        if (min > max)
            return;
        double step = Math.Max(NiceStep((max - min) / myMajorTickCount), Math.Pow(10, -myLabelPrecision));
        while (Math.Floor(min / step) * step + step * myMajorTickCount < max)
            step = NiceStep(step * 1.5);
        MinValue = Math.Floor(min / step) * step;
        MaxValue = MinValue + step * myMajorTickCount;
    }

    static double NiceStep(double step)
    {
        double power = Math.Pow(10, Math.Floor(Math.Log10(step))), f = step / power;
        return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * power;
    }

    /// <summary>
    /// The pixel of v within r: left to right along a bottom axis, bottom to top along a side axis.
    /// An empty range puts every value in the middle.
    /// </summary>
    internal float ValueToPixel(double v, Rectangle r)
    {
        double f = myMaxValue == myMinValue ? 0.5 : (v - myMinValue) / (myMaxValue - myMinValue);
        if (myPlacement == AxisPlacement.Left || myPlacement == AxisPlacement.Right)
            return (float)(r.Bottom - f * r.Height);
        return (float)(r.Left + f * r.Width);
    }

    /// <summary>
    /// The width (side axis) or height (bottom axis) the ticks, labels and units take.
    /// </summary>
    internal int GetSize(Graphics g)
    {
        if (!Visible)
            return 0;
        int size = MajorTickSize + 2 + (myUnits != "" ? myLabelFont.Height : 0);
        if (myPlacement != AxisPlacement.Left && myPlacement != AxisPlacement.Right)
            return size + myLabelFont.Height;
        return size + (int)Math.Ceiling(LabelWidth(g));
    }

    /// <summary>
    /// The width of the widest tick label; a bottom axis's end labels take half of it beside the plot.
    /// </summary>
    internal virtual float LabelWidth(Graphics g)
    {
        float widest = 0;
        foreach (TickLabel l in myLabels)
            widest = Math.Max(widest, g.MeasureString(l.Text, myLabelFont).Width);
        return widest;
    }

    /// <summary>
    /// Draws the axis in Bounds by its placement.
    /// </summary>
    internal void Draw(Graphics g)
    {
        if (myPlacement == AxisPlacement.Left || myPlacement == AxisPlacement.Right)
        {
            DrawLeft(g, Bounds);
            DrawUnitsLeft(g, Bounds);
            return;
        }
        if (myLabelFormat == LabelFormat.Custom)
            DrawCustomBottom(g, Bounds);
        else
            DrawBottom(g, Bounds);
        DrawUnitsBottom(g, Bounds);
    }

    /// <summary>
    /// Draws one tick at v on the edge of r beside the plot, with its label unless text is null.
    /// </summary>
    protected void DrawTick(Graphics g, Rectangle r, double v, bool major, string text)
    {
        float p = ValueToPixel(v, r);
        int len = major ? MajorTickSize : MinorTickSize;
        bool side = myPlacement == AxisPlacement.Left || myPlacement == AxisPlacement.Right;
        using (Pen pen = new Pen(major ? myMajorTickColor : myMinorTickColor))
        {
            if (side)
                g.DrawLine(pen, r.Right - len, p, r.Right, p);
            else
                g.DrawLine(pen, p, r.Top, p, r.Top + len);
        }
        if (text == null)
            return;
        StringFormat f = new StringFormat();
        f.Alignment = side ? StringAlignment.Far : StringAlignment.Center;
        f.LineAlignment = side ? StringAlignment.Center : StringAlignment.Near;
        using (Brush b = new SolidBrush(myTickLabelColor))
            g.DrawString(text, myLabelFont, b, side ? r.Right - len - 1 : p, side ? p : r.Top + len + 1, f);
    }

    /// <summary>
    /// Draws all ticks and the labels at their values.
    /// </summary>
    void DrawScale(Graphics g, Rectangle r)
    {
        foreach (double v in TickValues(true))
            DrawTick(g, r, v, false, null);
        foreach (TickLabel l in myLabels)
            DrawTick(g, r, l.Value, true, l.Text);
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    /// <devdoc>
    /// Virtal methods don't have to be overriden, but probably should be if 
    /// the class needs custom rendering.
    /// </devdoc>
    protected virtual void DrawLeft( Graphics g, Rectangle r )
    {
        DrawScale(g, r);
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    /// <devdoc>
    /// Virtal methods don't have to be overriden, but probably should be if 
    /// the class needs custom rendering.
    /// </devdoc>
    protected virtual void DrawUnitsLeft(Graphics g, Rectangle r)
    {
        // Units run upwards along the outer edge
        System.Drawing.Drawing2D.GraphicsState state = g.Save();
        g.TranslateTransform(r.Left, r.Top + r.Height / 2);
        g.RotateTransform(-90);
        StringFormat f = new StringFormat();
        f.Alignment = StringAlignment.Center;
        using (Brush b = new SolidBrush(myTickLabelColor))
            g.DrawString(myUnits, myLabelFont, b, 0, 0, f);
        g.Restore(state);
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    /// <devdoc>
    /// Virtal methods don't have to be overriden, but probably should be if 
    /// the class needs custom rendering.
    /// </devdoc>
    protected virtual void DrawUnitsBottom( Graphics g, Rectangle r )
    {
        StringFormat f = new StringFormat();
        f.Alignment = StringAlignment.Center;
        f.LineAlignment = StringAlignment.Far;
        using (Brush b = new SolidBrush(myTickLabelColor))
            g.DrawString(myUnits, myLabelFont, b, new RectangleF(r.Left, r.Top, r.Width, r.Height), f);
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    protected virtual void DrawBottom(Graphics g, Rectangle r)
    {
        DrawScale(g, r);
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    /// <devdoc>
    /// Virtal methods don't have to be overriden, but probably should be if
    /// the class needs custom rendering.
    /// </devdoc>
    protected virtual void DrawCustomBottom(Graphics g, Rectangle r)
    {
        // Custom labels (such as bar names) sit between the ticks, each within its share of the width
        foreach (double v in TickValues(false))
            DrawTick(g, r, v, true, null);
        float w = r.Width / (float)Math.Max(1, myLabels.Count);
        StringFormat f = new StringFormat();
        f.Alignment = StringAlignment.Center;
        using (Brush b = new SolidBrush(myTickLabelColor))
            foreach (TickLabel l in myLabels)
                g.DrawString(l.Text, myLabelFont, b, new RectangleF(ValueToPixel(l.Value, r) - w / 2, r.Top + MajorTickSize + 1, w, myLabelFont.Height), f);
    }

    #endregion // Protected methods
};

}
