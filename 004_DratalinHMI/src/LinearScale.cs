using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
// =============================================================
[TypeConverter("\r\n\t\t\tDratalin.HMI.LinearScaleTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t")]
[DesignTimeVisible( true)]   
 [DesktopCompatible( true)]   
public class LinearScale {
 /// <summary>
 /// MinValue and MaxValue are virtual so a derived scale can react to a range change, for example
 /// by regenerating labels.
 /// </summary>
 [Browsable( true), Category("Appearance"), Description("The scale's starting value")]public virtual Decimal MinValue{set{}}
 [Browsable( true), Category("Appearance"), Description("The scale's ending value")]public virtual Decimal MaxValue{set{}}
 [Browsable( true), Category("Appearance"), Description("Number of major ticks between the two end points")]public int MajorTickCount{set{}}
 [Browsable( true), Category("Appearance"), Description("Number of minor ticks between each major tick")]public int MinorTickCount{set{}}
 [Browsable( true), Category("Appearance"), Description("The color used for minor tick marks")]public Color MinorTickColor{set{}}
 [Browsable( true), Category("Appearance"), Description("The color used for major tick marks")]public Color MajorTickColor{set{}}
 [Browsable( true), Category("Appearance"), Description("The color used for tick labels")]public Color TickLabelColor{set{}}
 [Browsable( true), Category("Appearance"), Description("Font used for the scale's labels")]public Font LabelFont{set{}}
 /// <summary>
 /// LabelFormat, Labels and Placement are hidden from the grid and are set only from code.
 /// Placement is also kept out of editor completion.
 /// </summary>
 [Browsable( false), Category("Appearance"), Description("Determines whether labels are automatically generated")]public LabelFormat LabelFormat{set{}}
 /// <summary>
 /// The list is untyped. The entries are expected to be TickLabel values.
 /// </summary>
 [Browsable( false), Category("Appearance"), Description("Array of labels used on scale")]public ArrayList Labels{set{}}
 [Browsable( true), Category("Appearance"), Description("Number of decimal places displayed by tick labels")]public int LabelPrecision{set{}}
 [Browsable( false), Category("Appearance"), Description("Determines location of axis"), EditorBrowsable( EditorBrowsableState.Never)]public AxisPlacement Placement{set{}}

/// <summary>
/// There is one draw method per placement. No right-side variant exists, so Placement selects among
/// left, top and bottom.
/// </summary>
protected virtual void  DrawLeft( Graphics g, Rectangle r){}
protected virtual void  DrawTop( Graphics g, Rectangle r){}
protected virtual void  DrawBottom( Graphics g, Rectangle r){}
protected void SetDefaultValues(){}
/// <summary>
/// This rebuilds the label list after the range, tick counts or precision change.
/// </summary>
protected void UpdateLabels(){}
}
// =============================================================
// =============================================================
// === END OF NAMESPACE ========================================
// =============================================================
}
// =============================================================
// =============================================================
