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
    public Pointer()
    {
    }

    /// <summary>
    /// Sets every appearance property in a single call, in the same order as the properties below.
    /// </summary>
    public Pointer(PointerStyle pointerStyle, bool visible, int size, 
                   Color color, int lineWidth, Color lineColor)
    {
    }

    [Description("The style of the pointer. The choices are Arrow, DualArrow, and Line")]
    [Browsable(true)]
    public PointerStyle PointerStyle
    {
        set {}
    }

    [Description("Determines whether the pointer is visible or hidden")]
    [Browsable(true)]
    public bool Visible
    {
        set {}
    }

    /// <summary>
    /// Length in pixels, not a scale value.
    /// </summary>
    [Description("The size (length) of the pointer in pixels")]
    [Browsable(true)]
    public int Size
    {
        set {}
    }

    [Description("The pointer color. The default is black")]
    [Browsable(true)]
    public System.Drawing.Color Color
    {
        set {}
    }

    /// <summary>
    /// LineWidth and LineColor style the pointer line separately from its body Color.
    /// </summary>
    [Description("The width of the pointer line in pixels")]
    [Browsable(true)]
    public int LineWidth
    {
        set {}
    }

    [Description("The pointer line color. The default is black")]
    [Browsable(true)]
    public System.Drawing.Color LineColor
    {
        set {}
    }
};

}
