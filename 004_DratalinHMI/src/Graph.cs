namespace Dratalin.HMI {

using System;
using System.Drawing;
using System.ComponentModel;
using Microsoft.CompactFramework.Design;

/// <summary>
/// A Plot with separate X and Y arrays rather than a single y series.
/// </summary>
[TypeConverter("\r"+
	       "\n\t\t\tDratalin.HMI.GraphTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r"+
	       "\n\t\t")]
[DesignTimeVisible(true)]
[DesktopCompatible(true)]
public class Graph: Plot
{
    protected double[] m_X = new double[0], m_Y = new double[0];

    public Graph()
    {
    }

    /// <summary>
    /// Takes a point count, presumably for sizing the X and Y arrays.
    /// </summary>
    public Graph(int pointCount)
    {
        Size = pointCount;
    }

    public Graph(Color color, bool visible)
    {
        m_Color = color;
        m_Visible = visible;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double[] X
    {
        get { return m_X; }
        set { m_X = value; Changed(true); }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double[] Y
    {
        get { return m_Y; }
        set { m_Y = value; Changed(true); }
    }

    /// <summary>
    /// Overrides Plot.Size so the length follows the X and Y arrays.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override int Size
    {
        set { m_X = new double[value]; m_Y = new double[value]; Changed(true); }
    }

    /// <summary>
    /// Draws the (X, Y) points as a line.
    /// </summary>
    internal override void Draw(Graphics g)
    {
        System.Collections.ArrayList points = new System.Collections.ArrayList();
        Axis xa = Owner.m_XAxis, ya = Owner.m_YAxis;
        for (int i = 0; i < m_X.Length && i < m_Y.Length; i++)
            points.Add(new PointF(xa.ValueToPixel(m_X[i], xa.Bounds), ya.ValueToPixel(m_Y[i], ya.Bounds)));
        DrawPoints(g, points);
    }
};

}
