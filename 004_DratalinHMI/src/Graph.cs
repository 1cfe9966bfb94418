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
    public Graph()
    {
    }

    /// <summary>
    /// Takes a point count, presumably for sizing the X and Y arrays.
    /// </summary>
    public Graph(int pointCount)
    {
    }

    public Graph(Color color, bool visible)
    {
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double[] X
    {
        set {}
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double[] Y
    {
        set {}
    }

    /// <summary>
    /// Overrides Plot.Size so the length follows the X and Y arrays.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override int Size
    {
        set {}
    }
};

}
