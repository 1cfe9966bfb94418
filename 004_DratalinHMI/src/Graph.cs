/*
 * Graph plots a line through paired X and Y arrays instead of the inherited WaveForm buffer.
 * Setting X, Y or Size goes through Plot.Changed(true), which raises Plot_Rebuild and, while
 * WaveForm.AutoScale is set, Plot_AutoScale; Draw then maps each pair through the owner chart's
 * axes.
 */
namespace Dratalin.HMI {

using System;
using System.Drawing;
using System.ComponentModel;
using Microsoft.CompactFramework.Design;

[TypeConverter("\r"+
	       "\n\t\t\tDratalin.HMI.GraphTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r"+
	       "\n\t\t")]
[DesignTimeVisible(true)]
[DesktopCompatible(true)]
public class Graph: Plot
{
    /// <summary>
    /// Both arrays start empty, so until data arrive Draw builds no points and draws nothing.
    /// </summary>
    protected double[] myX = new double[0], myY = new double[0];

    public Graph()
    {
    }

    public Graph(int pointCount)
    {
        // Size replaces both arrays with zero-filled ones. No handler can be attached yet, so the
        // events this raises go nowhere.
        Size = pointCount;
    }

    public Graph(Color color, bool visible)
    {
        myColor = color;
        myVisible = visible;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double[] X
    {
        get { return myX; }
        set { myX = value; Changed(true); }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double[] Y
    {
        get { return myY; }
        set { myY = value; Changed(true); }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override int Size
    {
        set { myX = new double[value]; myY = new double[value]; Changed(true); }
    }

    /// <summary>
    /// Draws the (X, Y) points as a line.
    /// </summary>
    internal override void Draw(Graphics g)
    {
        System.Collections.ArrayList points = new System.Collections.ArrayList();
        // Owner must be set before Draw. Each axis maps into its own Bounds, so those must already
        // be laid out.
        Axis xa = Owner.myXAxis, ya = Owner.myYAxis;
        // Only complete pairs are drawn: 5 X values and 3 Y values give 3 points.
        for (int i = 0; i < myX.Length && i < myY.Length; i++)
            points.Add(new PointF(xa.ValueToPixel(myX[i], xa.Bounds), ya.ValueToPixel(myY[i], ya.Bounds)));
        DrawPoints(g, points);
    }
};

}
