namespace Dratalin.HMI {

using System;
using System.Drawing;
using System.ComponentModel;
using Microsoft.CompactFramework.Design;

/// <summary>
/// A single data series; this is a plain class rather than a control, and the designer edits it
/// through PlotTypeConverter.
/// </summary>
[DesignTimeVisible(true)]
[DesktopCompatible(true)]
[TypeConverter("\r\n"+
	       "\t\t\tDratalin.HMI.PlotTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n"+
	       "\t\t")]
public class Plot
{
    protected Color myColor = Color.Blue;
    protected bool myVisible = true;
    protected int myYAxisIndex;

    /// <summary>
    /// The y data: a strip chart keeps its samples here as a ring buffer.
    /// </summary>
    public double[] DataValue = new double[0];

    /// <summary>
    /// A strip chart's samples, oldest first, as they were when history mode began.
    /// </summary>
    public double[] HistoryValue = new double[0];

    /// <summary>
    /// What the plot draws, and whether it drives the auto scaling of an axis.
    /// </summary>
    public WaveForm WaveForm = new WaveForm();

    /// <summary>
    /// The chart the plot is drawn in, against its axes.
    /// </summary>
    internal BaseGraph Owner;

    public event EventHandler Plot_Rebuild, Plot_Redraw;
    public event AxisEventHandler Plot_AutoScale;

    /// <summary>
    /// Draws the display buffer as a line: point j at x = WaveForm.Start + j, leaving out the
    /// points left of 0 or outside the x axis.
    /// </summary>
    internal virtual void Draw(Graphics g)
    {
        System.Collections.ArrayList points = new System.Collections.ArrayList();
        double[] y = WaveForm.DataBuffer;
        Axis xa = Owner.myXAxis, ya = Owner.myYAxis;
        for (int j = 0; j < y.Length; j++)
        {
            double x = WaveForm.Start + j;
            if (x >= 0 && x >= xa.MinValue && x <= xa.MaxValue)
                points.Add(new PointF(xa.ValueToPixel(x, xa.Bounds), ya.ValueToPixel(y[j], ya.Bounds)));
        }
        DrawPoints(g, points);
    }

    /// <summary>
    /// Joins the points with a line in the plot's color, if the plot is visible.
    /// </summary>
    protected void DrawPoints(Graphics g, System.Collections.ArrayList points)
    {
        if (myVisible && points.Count > 1)
            using (Pen pen = new Pen(myColor))
                g.DrawLines(pen, (PointF[])points.ToArray(typeof(PointF)));
    }

    /// <summary>
    /// Tells the chart to redraw, or to rebuild its buffers and auto scale to the new data.
    /// </summary>
    protected void Changed(bool rebuild)
    {
        EventHandler handler = rebuild ? Plot_Rebuild : Plot_Redraw;
        if (handler != null)
            handler(this, EventArgs.Empty);
        if (rebuild && WaveForm.AutoScale && Plot_AutoScale != null)
            Plot_AutoScale(this, WaveForm.Axis);
    }
    /// <summary>
    /// Hidden from serialization, so data is supplied at run time and never written into the form
    /// code.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("The plot's y data")]
    public double[] Data
    {
        set { DataValue = value; Changed(true); }
    }

    [Description("The color used for this plot")]
    [Browsable(true)]
    public Color Color
    {
        set { myColor = value; Changed(false); }
    }

    [Description("Determines if the plot is visible")]
    [Browsable(true)]
    public bool Visible
    {
        set { myVisible = value; Changed(false); }
    }

    /// <summary>
    /// Kept out of the grid and serialization because its description marks it as not implemented.
    /// </summary>
    [Description("The y axis that this plot uses - NOT IMPLEMENTED")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int YAxisIndex
    {
        set { myYAxisIndex = value; }
    }

    /// <summary>
    /// Virtual so Graph can redefine the size to cover its own arrays.
    /// </summary>
    [Description("Length of data array")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual int Size
    {
        set { DataValue = new double[value]; Changed(true); }
    }
};

/// <summary>
/// A plot's display buffer: the values drawn, where they start on the x axis, and the range of
/// the values for auto scaling.
/// </summary>
public class WaveForm
{
    public double[] DataBuffer = new double[0];

    /// <summary>
    /// The x value of DataBuffer[0].
    /// </summary>
    public double Start;

    /// <summary>
    /// Whether this plot scales the axis named by Axis.
    /// </summary>
    public bool AutoScale = true;
    public AxisSelect Axis = AxisSelect.Y;

    /// <summary>
    /// Smallest and largest value at x from 0 on (0 if there is none).
    /// </summary>
    public double Min
    {
        get { double min = double.MaxValue, max = double.MinValue; Range(DataBuffer, (int)Math.Max(0, -Start), ref min, ref max); return min > max ? 0 : min; }
    }

    public double Max
    {
        get { double min = double.MaxValue, max = double.MinValue; Range(DataBuffer, (int)Math.Max(0, -Start), ref min, ref max); return min > max ? 0 : max; }
    }

    /// <summary>
    /// Widens min..max to the values of data from index first on.
    /// </summary>
    internal static void Range(double[] data, int first, ref double min, ref double max)
    {
        for (int i = first; i < data.Length; i++)
        {
            min = Math.Min(min, data[i]);
            max = Math.Max(max, data[i]);
        }
    }
};

}
