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
    /// <summary>
    /// Hidden from serialization, so data is supplied at run time and never written into the form
    /// code.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("The plot's y data")]
    public double[] Data
    {
        set {}
    }

    [Description("The color used for this plot")]
    [Browsable(true)]
    public Color Color
    {
        set {}
    }

    [Description("Determines if the plot is visible")]
    [Browsable(true)]
    public bool Visible
    {
        set {}
    }

    /// <summary>
    /// Kept out of the grid and serialization because its description marks it as not implemented.
    /// </summary>
    [Description("The y axis that this plot uses - NOT IMPLEMENTED")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int YAxisIndex
    {
        set {}
    }

    /// <summary>
    /// Virtual so Graph can redefine the size to cover its own arrays.
    /// </summary>
    [Description("Length of data array")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual int Size
    {
        set {}
    }
};

}
