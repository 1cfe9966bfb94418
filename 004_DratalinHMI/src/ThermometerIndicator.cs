using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI {
// =============================================================
public struct TickLabel {
    /// <summary>
    /// Only the signature matters here. The pair is a tick position and the text drawn at it, with
    /// the double first and the string second.
    /// </summary>
    public TickLabel(double a, string b){}
}
// =============================================================
[DefaultProperty( "Value")]
 [DesignTimeVisible( true)]   
 [DesktopCompatible( true)]   
public class Thermometer : Control {
 /// <summary>
 /// The converter is named by a string, so it is resolved only when the designer loads it. The
 /// runtime assembly never needs a reference to the editor assembly. Value is typed Object so that
 /// converter can accept the text typed into the grid. Its DefaultValue of 0.0 is a Double, so a
 /// value of another type is never treated as the default.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(Double), "0.0"), Category("Value"), Description("The control's value"),
TypeConverter("\r\n\t\t\t\tDratalin.HMI.SimpleObjectConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t\t")]public Object Value{set{}}
 [Browsable( true), Category("Appearance"), Description("The control's border style")]public BorderStyle BorderStyle{set{}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's border, if any. The default is Black")]public Color BorderColor{set{}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")]public Color BorderShadowColor{set{}}
 [Browsable( true), DefaultValue( typeof(short), "1"), Category("Appearance"), Description("The control's border width")]public short BorderSize{set{}}
 /// <summary>
 /// Hidden because the caption, value readout and tick labels each take their own font property, so
 /// the inherited Font is not offered for editing.
 /// </summary>
 [Browsable( false)]public override Font Font{set{}}
 [Browsable( true), Category("Appearance"), Description("The control caption's color. The default is black.")]public Color CaptionColor{set{}}
 [Browsable( true), Category("Appearance"), Description("The control caption's font.")]public Font CaptionFont{set{}}
 [Browsable( true), Category("Appearance"), Description("The control caption's placement. The default is Top")]public CaptionPlacement CaptionPlacement{set{}}
 /// <summary>
 /// An empty caption is the default, so the designer writes no assignment until text is entered.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(String), ""), Category("Appearance"), Description("The control caption's text")]public string CaptionText{set{}}
 [Browsable( true), DefaultValue( typeof(Boolean), "false"), Category("Appearance"), Description("The control caption's visibility. The default is false")]public bool CaptionVisible{set{}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's display of its current value. The default is black")]public Color DisplayValueColor{set{}}
 [Browsable( true), Category("Appearance"), Description("The font used for the control's display of its current value. The default is Arial 8pt")]public Font DisplayValueFont{set{}}
 /// <summary>
 /// This counts decimal places in the readout. For example, 2 shows 21.456 as 21.46.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(Int32), "0"), Category("Appearance"), Description("The precision (number of decimal places) to be used for the control's display of its current value. The default is 0")]public int DisplayValuePrecision{set{}}
 [Browsable( true), DefaultValue( typeof(Boolean), "true"), Category("Appearance"), Description("The visibility of the control's display of its current value. The default is true")]public bool DisplayValueVisible{set{}}
 /// <summary>
 /// DefaultValue decides when the designer serializes the property. Only values other than 100.0
 /// are written to the form code, whatever the description text says.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(Decimal), "100.0"), Category("Value"), Description("The control's maximum value. The default is 10.0")]public Decimal MaxValue{set{}}
 /// <summary>
 /// MinValue and MaxValue are Decimal while Value and the alarm values are Double. Any comparison
 /// between them needs a conversion.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(Decimal), "0.0"), Category("Value"), Description("The control's minimum value. The default is 0.0")]public Decimal MinValue{set{}}
 [Browsable( true), DefaultValue( typeof(Boolean), "false"), Category("Appearance"), Description("If true, the control will use a simplified graphics approach to increase drawing speed. The default is false")]public bool QuickDrawMode{set{}}
 [Browsable( true), Category("Appearance"), Description("The font used for tick labels. The default is Arial 8pt")]public Font LabelFont{set{}}
 /// <summary>
 /// The attribute is typed Int32, so its string is parsed as an integer when the designer reads the
 /// default.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(Int32), "0.0"), Category("Appearance"), Description("The number of decimal places displayed by the tick labels. The default is 0")]public int LabelPrecision{set{}}
 [Browsable( true), Category("Appearance"), Description("The color to be used for the tick labels. The default is black")]public Color TickLabelColor{set{}}
 /// <summary>
 /// This counts ticks between the end points, so the end ticks are extra. For example, a range of 0
 /// to 100 with 4 gives six major ticks in all, 20 apart.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(Int32), "4"), Category("Appearance"), Description("The number of major ticks between the two end points. The default is 4")]public int MajorTickCount{set{}}
 /// <summary>
 /// This count applies per gap between major ticks. For example, 4 places minor ticks every 4 units
 /// when major ticks are 20 apart.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(Int32), "4"), Category("Appearance"), Description("The number of minor ticks between each major tick. The default is 4")]public int MinorTickCount{set{}}
 [Browsable( true), Category("Appearance"), Description("The color used for major ticks. The default is Red")]public Color MajorTickColor{set{}}
 [Browsable( true), Category("Appearance"), Description("The color used for minor ticks. The default is Black")]public Color MinorTickColor{set{}}
 /// <summary>
 /// The gradient colour and style pairs have no attributes, so they keep the grid's default
 /// browsability and are serialized every time.
 /// </summary>
 public Color BackgroundGradientColor{set{}}
 public Gradient BackgroundGradient{set{}}
 [Browsable( true), Category("Appearance"), Description("The color used for the meter's bar. The default is Aqua")]public Color BarColor{set{}}
 public Color BarGradientColor{set{}}
 public Gradient BarGradient{set{}}
 [Browsable( true), Category("Appearance"), Description("The color used for the meter's bar background. The default is Silver")]public Color BarBackColor{set{}}
 public Color BarBackGradientColor{set{}}
 public Gradient BarBackgroundGradient{set{}}
 /// <summary>
 /// The alarm bands are drawn only while their enable flag is set. The default of false means a new
 /// control shows no bands.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(Boolean), "false"), Category("Alarms"), Description("Enables or disables the low alarm display")]public bool LowAlarmEnable{set{}}
 [Browsable( true), DefaultValue( typeof(Boolean), "false"), Category("Alarms"), Description("Enables or disables the high alarm display. The default is false")]public bool HighAlarmEnable{set{}}
 /// <summary>
 /// The defaults 30 and 70 sit inside the default range of 0 to 100, so enabling an alarm shows a
 /// visible band at once.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(Double), "30.0"), Category("Alarms"), Description("The value used for the low alarm")]public double LowAlarmValue{set{}}
 [Browsable( true), DefaultValue( typeof(Double), "70.0"), Category("Alarms"), Description("The value used for the high alarm. The default is 70.0")]public double HighAlarmValue{set{}}
 [Browsable( true), Category("Alarms"), Description("The color used for the low alarm")]public Color LowAlarmColor{set{}}
 public Color LowAlarmGradientColor{set{}}
 public Gradient LowAlarmGradient{set{}}
 [Browsable( true), Category("Alarms"), Description("The color used for the high alarm")]public Color HighAlarmColor{set{}}
 public Color HighAlarmGradientColor{set{}}
 public Gradient HighAlarmGradient{set{}}

/// <summary>
/// DrawVerticalBar is the full drawing path. DrawQuickBarV is the simplified path chosen by
/// QuickDrawMode.
/// </summary>
protected void DrawVerticalBar( Graphics graph, Rectangle rect_ctrl){}
protected void DrawBarV( Graphics graph, Rectangle rect_ctrl, double value, Color col_bar, Color col_grad, Color col_barback){}
protected void DrawQuickBarV( Graphics graph, Rectangle rect_ctrl, double value){}
protected void DrawDisplayValue( Graphics graph, Rectangle rect_ctrl){}
protected override void  Dispose( bool disposing){}
protected override void  OnResize( EventArgs e){}
/// <summary>
/// OnPaintBackground is overridden alongside OnPaint, so background erasing and drawing stay under
/// the control's own code.
/// </summary>
protected override void  OnPaintBackground( PaintEventArgs pe){}
protected override void  OnPaint( PaintEventArgs pe){}
}
// =============================================================
// =============================================================
// === END OF NAMESPACE ========================================
// =============================================================
}
// =============================================================
// =============================================================
