/*
 * A thermometer gauge control, plus the TickLabel value/text pair used for scale labels. Value and
 * the other properties only store settings, mostly into the frame, the scale or the bar and alarm
 * gradients, and then invalidate. On paint the frame calls DrawVerticalBar, which draws the value
 * readout and then splits the face into a scale area and a tube beside it. The scale both draws
 * the ticks and gives the tube's rectangle, and it also picks the fill gradient for the current
 * value from the alarm settings. A round bulb is then drawn under the tube, and the tube is filled
 * up to the value either with gradients or, in quick draw mode, with flat colours. The minimum and
 * maximum are kept both here and in the scale, so each setter writes both copies.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI {
// =============================================================
public struct TickLabel {
    /// <summary>
    /// The first argument is the position on the scale; the second is the text drawn there.
    /// </summary>
    public TickLabel(double a, string b){Value = a; Text = b;}
    public double Value;
    public string Text;
}
// =============================================================
[DefaultProperty( "Value")]
 [DesignTimeVisible( true)]   
 [DesktopCompatible( true)]   
public class Thermometer : Control {
 /// <summary>
 /// Stored as double whatever object type Value was given.
 /// </summary>
 private double myValue;
 private MeterFrame myFrame = new MeterFrame();
 /// <summary>
 /// Used by the bar fill fraction; the MinValue and MaxValue setters keep them equal to the scale's
 /// own range.
 /// </summary>
 private decimal myMinValue = 0, myMaxValue = 100;
 private AlarmedLinearScale myScale = new AlarmedLinearScale();
 private bool myQuickDrawMode;
 /// <summary>
 /// Fills of the bar, its background and the two alarms: colour to gradient colour in the gradient's direction.
 /// </summary>
 private Gradient myBar = new Gradient(Color.Aqua, Color.Aqua, Direction.None), myBarBack = new Gradient(Color.Silver, Color.Silver, Direction.None);
 /// <summary>
 /// Alarm fills: LowAlarmColor and HighAlarmColor set ColorStart, the gradient colour properties
 /// set ColorEnd, and the gradient properties set only Direction.
 /// </summary>
 private Gradient myLowAlarm = new Gradient(Color.Blue, Color.Blue, Direction.None), myHighAlarm = new Gradient(Color.Red, Color.Red, Direction.None);
 /// <summary>
 /// The MaxValue setter also pushes 100 to the scale, and the alarm levels 30 and 70 go to the
 /// scale. MinValue is not set here, so the scale keeps its own minimum while myMinValue is 0.
 /// </summary>
 public Thermometer(){ MaxValue = 100; LowAlarmValue = 30; HighAlarmValue = 70; }
 [Browsable( true), DefaultValue( typeof(Double), "0.0"), Category("Value"), Description("The control's value"),
TypeConverter("\r\n\t\t\t\tDratalin.HMI.SimpleObjectConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t\t")]public Object Value{set{myValue = Convert.ToDouble(value); Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The control's border style")]public BorderStyle BorderStyle{set{myFrame.BorderStyle = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's border, if any. The default is Black")]public Color BorderColor{set{myFrame.BorderColor = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")]public Color BorderShadowColor{set{myFrame.BorderShadowColor = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(short), "1"), Category("Appearance"), Description("The control's border width")]public short BorderSize{set{myFrame.BorderSize = value; Invalidate();}}
 /// <summary>
 /// Sets the base font and the frame's font; unlike the neighbouring setters it does not call
 /// Invalidate.
 /// </summary>
 [Browsable( false)]public override Font Font{set{base.Font = value; myFrame.Font = value;}}
 [Browsable( true), Category("Appearance"), Description("The control caption's color. The default is black.")]public Color CaptionColor{set{myFrame.Caption.Color = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The control caption's font.")]public Font CaptionFont{set{myFrame.Caption.Font = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The control caption's placement. The default is Top")]public CaptionPlacement CaptionPlacement{set{myFrame.Caption.Placement = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(String), ""), Category("Appearance"), Description("The control caption's text")]public string CaptionText{set{myFrame.Caption.Text.Text = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Boolean), "false"), Category("Appearance"), Description("The control caption's visibility. The default is false")]public bool CaptionVisible{set{myFrame.Caption.Visible = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's display of its current value. The default is black")]public Color DisplayValueColor{set{myFrame.Display.Color = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The font used for the control's display of its current value. The default is Arial 8pt")]public Font DisplayValueFont{set{myFrame.Display.Font = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Int32), "0"), Category("Appearance"), Description("The precision (number of decimal places) to be used for the control's display of its current value. The default is 0")]public int DisplayValuePrecision{set{myFrame.Display.Precision = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Boolean), "true"), Category("Appearance"), Description("The visibility of the control's display of its current value. The default is true")]public bool DisplayValueVisible{set{myFrame.Display.Visible = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Decimal), "100.0"), Category("Value"), Description("The control's maximum value. The default is 10.0")]public Decimal MaxValue{set{myMaxValue = value; myScale.MaxValue = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Decimal), "0.0"), Category("Value"), Description("The control's minimum value. The default is 0.0")]public Decimal MinValue{set{myMinValue = value; myScale.MinValue = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Boolean), "false"), Category("Appearance"), Description("If true, the control will use a simplified graphics approach to increase drawing speed. The default is false")]public bool QuickDrawMode{set{myQuickDrawMode = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The font used for tick labels. The default is Arial 8pt")]public Font LabelFont{set{myScale.LabelFont = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Int32), "0.0"), Category("Appearance"), Description("The number of decimal places displayed by the tick labels. The default is 0")]public int LabelPrecision{set{myScale.LabelPrecision = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color to be used for the tick labels. The default is black")]public Color TickLabelColor{set{myScale.TickLabelColor = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Int32), "4"), Category("Appearance"), Description("The number of major ticks between the two end points. The default is 4")]public int MajorTickCount{set{myScale.MajorTickCount = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Int32), "4"), Category("Appearance"), Description("The number of minor ticks between each major tick. The default is 4")]public int MinorTickCount{set{myScale.MinorTickCount = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color used for major ticks. The default is Red")]public Color MajorTickColor{set{myScale.MajorTickColor = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color used for minor ticks. The default is Black")]public Color MinorTickColor{set{myScale.MinorTickColor = value; Invalidate();}}
 public Color BackgroundGradientColor{set{myFrame.BackgroundGradientColor = value; Invalidate();}}
 public Gradient BackgroundGradient{set{myFrame.BackgroundGradient = value; Invalidate();}}
 /// <summary>
 /// The bar colour is the gradient's start; BarGradientColor sets its end and BarGradient sets only
 /// its direction.
 /// </summary>
 [Browsable( true), Category("Appearance"), Description("The color used for the meter's bar. The default is Aqua")]public Color BarColor{set{myBar.ColorStart = value; Invalidate();}}
 public Color BarGradientColor{set{myBar.ColorEnd = value; Invalidate();}}
 public Gradient BarGradient{set{myBar.Direction = value.Direction; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color used for the meter's bar background. The default is Silver")]public Color BarBackColor{set{myBarBack.ColorStart = value; Invalidate();}}
 public Color BarBackGradientColor{set{myBarBack.ColorEnd = value; Invalidate();}}
 public Gradient BarBackgroundGradient{set{myBarBack.Direction = value.Direction; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Boolean), "false"), Category("Alarms"), Description("Enables or disables the low alarm display")]public bool LowAlarmEnable{set{myScale.LowAlarmEnable = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Boolean), "false"), Category("Alarms"), Description("Enables or disables the high alarm display. The default is false")]public bool HighAlarmEnable{set{myScale.HighAlarmEnable = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Double), "30.0"), Category("Alarms"), Description("The value used for the low alarm")]public double LowAlarmValue{set{myScale.LowAlarmValue = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(Double), "70.0"), Category("Alarms"), Description("The value used for the high alarm. The default is 70.0")]public double HighAlarmValue{set{myScale.HighAlarmValue = value; Invalidate();}}
 /// <summary>
 /// The same colour goes to the alarm fill and to the scale, so both use one low alarm colour.
 /// </summary>
 [Browsable( true), Category("Alarms"), Description("The color used for the low alarm")]public Color LowAlarmColor{set{myLowAlarm.ColorStart = value; myScale.LowAlarmColor = value; Invalidate();}}
 public Color LowAlarmGradientColor{set{myLowAlarm.ColorEnd = value; Invalidate();}}
 public Gradient LowAlarmGradient{set{myLowAlarm.Direction = value.Direction; Invalidate();}}
 [Browsable( true), Category("Alarms"), Description("The color used for the high alarm")]public Color HighAlarmColor{set{myHighAlarm.ColorStart = value; myScale.HighAlarmColor = value; Invalidate();}}
 public Color HighAlarmGradientColor{set{myHighAlarm.ColorEnd = value; Invalidate();}}
 public Gradient HighAlarmGradient{set{myHighAlarm.Direction = value.Direction; Invalidate();}}

/// <summary>
/// Passed to the frame as the callback that draws the gauge inside the frame's rectangle.
/// </summary>
protected void DrawVerticalBar( Graphics graph, Rectangle rect_ctrl)
{
 // The tube (a sixth of the face wide) stands right of the scale; the bulb, twice as wide, hangs under it.
 DrawDisplayValue(graph, rect_ctrl);
 Rectangle r = MeterParts.Face(rect_ctrl, myFrame.Display, false);
 // The tube is a sixth of the face width and at least 4; a face 120 wide gives width 20.
 int width = Math.Max(4, r.Width / 6);
 // The scale area gives up 1.5 widths plus 4 on the right for the tube and the bulb's overhang,
 // and two widths at the bottom for the bulb. With width 20 that is 34 px and 40 px.
 Rectangle scale = new Rectangle(r.X, r.Y, r.Width - 3 * width / 2 - 4, r.Height - 2 * width);
 // For a vertical scale the tube is placed 2 px right of the scale area and runs from the scale's
 // MaxValue pixel down to its MinValue pixel.
 Rectangle tube = myScale.BarRectangle(scale, width);
 // Picked once per paint and used for both the bulb and the tube, so the two always share the
 // current alarm colour.
 Gradient fill = myScale.AlarmFill(myValue, myLowAlarm, myHighAlarm, myBar);
 myScale.Draw(graph, scale);
 // The bulb is two widths across and centred under the tube. Its top starts 2 px above the tube's
 // bottom so the two shapes overlap.
 graph.FillEllipse(new SolidBrush(fill.ColorStart), tube.X - width / 2, tube.Bottom - 2, 2 * width, 2 * width);
 if(myQuickDrawMode) DrawQuickBarV(graph, tube, myValue);
 else DrawBarV(graph, tube, myValue, fill.ColorStart, fill.ColorEnd, myBarBack.ColorStart);
}
/// <summary>
/// Fills the tube rect_ctrl up to value: col_bar into col_grad in the bar gradient's direction over the
/// background in col_barback into the bar back gradient colour.
/// </summary>
protected void DrawBarV( Graphics graph, Rectangle rect_ctrl, double value, Color col_bar, Color col_grad, Color col_barback)
{
 // The background gradient takes col_barback with the bar back's end colour and direction. The bar
 // gradient takes col_bar and col_grad but myBar's direction, even when those colours come from an
 // alarm fill.
 MeterParts.FillBar(graph, rect_ctrl, MeterParts.Fraction(value, myMinValue, myMaxValue), true,
  new Gradient(col_barback, myBarBack.ColorEnd, myBarBack.Direction), new Gradient(col_bar, col_grad, myBar.Direction));
}
/// <summary>
/// Flat fills in the bar (or alarm) colour and the bar back colour.
/// </summary>
protected void DrawQuickBarV( Graphics graph, Rectangle rect_ctrl, double value)
{
 // Repeats the alarm choice made in DrawVerticalBar, but uses only the start colour.
 Color c = myScale.AlarmFill(value, myLowAlarm, myHighAlarm, myBar).ColorStart;
 // Equal start and end colours with Direction.None give flat fills.
 MeterParts.FillBar(graph, rect_ctrl, MeterParts.Fraction(value, myMinValue, myMaxValue), true,
  new Gradient(myBarBack.ColorStart, myBarBack.ColorStart, Direction.None), new Gradient(c, c, Direction.None));
}
/// <summary>
/// Draws the current value using the frame's Display settings (colour, font, precision and
/// visibility).
/// </summary>
protected void DrawDisplayValue( Graphics graph, Rectangle rect_ctrl){MeterParts.DrawReadout(graph, rect_ctrl, myFrame.Display, myValue, false);}
protected override void  Dispose( bool disposing){base.Dispose(disposing);}
protected override void  OnResize( EventArgs e){base.OnResize(e); Invalidate();}
/// <summary>
/// Left empty; the frame paints the whole control in OnPaint.
/// </summary>
protected override void  OnPaintBackground( PaintEventArgs pe){}
protected override void  OnPaint( PaintEventArgs pe){myFrame.Paint(pe, this, DrawVerticalBar);}
}
// =============================================================
// =============================================================
// === END OF NAMESPACE ========================================
// =============================================================
}
// =============================================================
// =============================================================
