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
 protected Decimal myMinValue = 0, myMaxValue = 10;
 protected int myMajorTickCount = 4, myMinorTickCount = 4, myLabelPrecision, myPointerHeight;
 protected Color myMinorTickColor, myMajorTickColor, myTickLabelColor, myBackgroundGradientColor, mySlotColor;
 protected Font myLabelFont;
 protected LabelFormat myLabelFormat;
 protected ArrayList myLabels = new ArrayList();
 protected AxisPlacement myPlacement;
 protected Gradient myBackgroundGradient = Gradient.None;
 protected Orientation myOrientation = Orientation.Vertical;
 protected bool myTicksVisible = true, myLabelsVisible = true;
 public LinearScale(){ SetDefaultValues(); }
 /// <summary>
 /// The control's background (BackColor blended into this colour) is drawn by DrawBackground.
 /// </summary>
 public Color BackgroundGradientColor{set{myBackgroundGradientColor = value;}}
 public Gradient BackgroundGradient{set{myBackgroundGradient = value;}}
 /// <summary>
 /// Vertical places the scale Left, Horizontal places it Bottom.
 /// </summary>
 public Orientation Orientation{get{return myOrientation;} set{myOrientation = value; myPlacement = value == Orientation.Vertical ? AxisPlacement.Left : AxisPlacement.Bottom;}}
 /// <summary>
 /// A scale with a Pointer is a slider scale: Draw splits its rectangle into the ticks and labels and a
 /// slot with the pointer at SliderValue.
 /// </summary>
 public Pointer Pointer{get; set;}
 public Color SlotColor{set{mySlotColor = value;}}
 public int PointerHeight{set{myPointerHeight = value;}}
 public int SliderIndex{get; set;}
 public double SliderValue{get; set;}
 public bool TicksVisible{set{myTicksVisible = value;}}
 public bool LabelsVisible{set{myLabelsVisible = value;}}
 bool IsVertical{get{return myPlacement == AxisPlacement.Left || myPlacement == AxisPlacement.Right;}}
 /// <summary>
 /// Pointer length along the scale: PointerHeight, or a tenth of the scale length when that is zero.
 /// </summary>
 int PointerSize(Rectangle r){ return myPointerHeight > 0 ? myPointerHeight : Math.Max(6, (IsVertical ? r.Height : r.Width) / 10); }
 /// <summary>
 /// The ends of the scale stay clear by half a label (its height, or its width across) or half a slider pointer.
 /// </summary>
 int Inset(Rectangle r)
 {
  int label = myLabelFont.Height;
  foreach(TickLabel l in IsVertical ? new ArrayList() : myLabels)
   label = Math.Max(label, TextRenderer.MeasureText(l.Text, myLabelFont).Width);
  return Math.Max(label, Pointer != null ? PointerSize(r) : 0) / 2 + 1;
 }
 /// <summary>
 /// Pixel of a value along r (bottom to top when vertical, left to right else); values beyond the range stop at its ends.
 /// </summary>
 public float ValueToPixel(Rectangle r, double value)
 {
  double f = Math.Min(1, Math.Max(0, (value - (double)myMinValue) / (double)(myMaxValue - myMinValue)));
  int inset = Inset(r);
  return (float)(IsVertical ? r.Bottom - inset - f * (r.Height - 2 * inset) : r.Left + inset + f * (r.Width - 2 * inset));
 }
 /// <summary>
 /// The value at a point of r, within MinValue..MaxValue.
 /// </summary>
 public double PixelToValue(Rectangle r, Point p)
 {
  int inset = Inset(r);
  double f = IsVertical ? (double)(r.Bottom - inset - p.Y) / (r.Height - 2 * inset) : (double)(p.X - r.Left - inset) / (r.Width - 2 * inset);
  return (double)myMinValue + Math.Min(1, Math.Max(0, f)) * (double)(myMaxValue - myMinValue);
 }
 /// <summary>
 /// A bar of the given thickness beside the scale drawn into r (right of a Left scale, below a Top one,
 /// above a Bottom one) that runs from MinValue to MaxValue.
 /// </summary>
 public Rectangle BarRectangle(Rectangle r, int thickness)
 {
  int a = (int)ValueToPixel(r, (double)myMaxValue), b = (int)ValueToPixel(r, (double)myMinValue);
  if(IsVertical) return new Rectangle(r.Right + 2, a, thickness, b - a);
  return new Rectangle(b, myPlacement == AxisPlacement.Top ? r.Bottom + 2 : r.Top - thickness - 2, a - b, thickness);
 }
 public void DrawBackground(Graphics g, Rectangle r, Color backColor)
 {
  new Gradient(backColor, myBackgroundGradientColor, myBackgroundGradient.Direction).DrawGradient(g, r);
 }
 /// <summary>
 /// Draws the ticks and labels into r by Placement; a slider scale puts them into one half of r and the
 /// slot and pointer into the other half (the right one, or the one away from a Top / Bottom scale).
 /// </summary>
 public void Draw(Graphics g, Rectangle r)
 {
  Rectangle s = r;
  if(Pointer != null)
  {
   if(IsVertical) s.Width /= 2;
   else if(myPlacement == AxisPlacement.Top) s.Height /= 2;
   else { s.Height /= 2; s.Y = r.Bottom - s.Height; }
   Rectangle k = SlotRectangle(r);
   g.FillRectangle(new SolidBrush(mySlotColor), k);
   g.DrawRectangle(Pens.Gray, k);
   if(Pointer.Visible)
   {
    Rectangle p = PointerRectangle(r);
    g.FillRectangle(new SolidBrush(Pointer.Color), p);
    g.DrawRectangle(new Pen(Pointer.LineColor, Pointer.LineWidth), p);
   }
  }
  if(myPlacement == AxisPlacement.Top) DrawTop(g, s);
  else if(myPlacement == AxisPlacement.Bottom) DrawBottom(g, s);
  else DrawLeft(g, s);
 }
 /// <summary>
 /// The half of r that holds a slider's slot and pointer.
 /// </summary>
 Rectangle SliderPart(Rectangle r)
 {
  if(IsVertical) return new Rectangle(r.X + r.Width / 2, r.Y, r.Width - r.Width / 2, r.Height);
  return new Rectangle(r.X, myPlacement == AxisPlacement.Top ? r.Y + r.Height / 2 : r.Y, r.Width, r.Height - r.Height / 2);
 }
 Rectangle SlotRectangle(Rectangle r)
 {
  Rectangle k = SliderPart(r);
  int a = (int)ValueToPixel(r, (double)myMinValue), b = (int)ValueToPixel(r, (double)myMaxValue);
  return IsVertical ? new Rectangle(k.X + k.Width / 2 - 2, b, 4, a - b) : new Rectangle(a, k.Y + k.Height / 2 - 2, b - a, 4);
 }
 /// <summary>
 /// The slider pointer's rectangle in r, centred on SliderValue.
 /// </summary>
 public Rectangle PointerRectangle(Rectangle r)
 {
  Rectangle k = SliderPart(r);
  int size = PointerSize(r), at = (int)ValueToPixel(r, SliderValue) - size / 2;
  return IsVertical ? new Rectangle(k.X + 2, at, k.Width - 4, size) : new Rectangle(at, k.Y + 2, size, k.Height - 4);
 }
 /// <summary>
 /// Ticks (MajorTickCount + 1 major intervals of MinorTickCount + 1 minor ones) and labels along the
 /// line at of r: side -1 draws them before that line, +1 after it.
 /// </summary>
 void DrawScale(Graphics g, Rectangle r, int at, int side)
 {
  int minors = myMinorTickCount + 1, count = (myMajorTickCount + 1) * minors;
  Pen major = new Pen(myMajorTickColor), minor = new Pen(myMinorTickColor);
  for(int i = 0; myTicksVisible && i <= count; i++)
  {
   float p = ValueToPixel(r, (double)myMinValue + i * (double)(myMaxValue - myMinValue) / count);
   int end = at + side * (i % minors == 0 ? 8 : 4);
   if(IsVertical) g.DrawLine(i % minors == 0 ? major : minor, at, p, end, p);
   else g.DrawLine(i % minors == 0 ? major : minor, p, at, p, end);
  }
  StringFormat f = new StringFormat();
  f.Alignment = IsVertical ? (side < 0 ? StringAlignment.Far : StringAlignment.Near) : StringAlignment.Center;
  f.LineAlignment = IsVertical ? StringAlignment.Center : (side < 0 ? StringAlignment.Far : StringAlignment.Near);
  Brush b = new SolidBrush(myTickLabelColor);
  foreach(TickLabel l in myLabelsVisible ? myLabels : new ArrayList())
  {
   float p = ValueToPixel(r, l.Value);
   if(IsVertical) g.DrawString(l.Text, myLabelFont, b, at + side * 10, p, f);
   else g.DrawString(l.Text, myLabelFont, b, p, at + side * 10, f);
  }
 }
 /// <summary>
 /// MinValue and MaxValue are virtual so a derived scale can react to a range change, for example
 /// by regenerating labels.
 /// </summary>
 [Browsable( true), Category("Appearance"), Description("The scale's starting value")]public virtual Decimal MinValue{set{myMinValue = value; UpdateLabels();}}
 [Browsable( true), Category("Appearance"), Description("The scale's ending value")]public virtual Decimal MaxValue{set{myMaxValue = value; UpdateLabels();}}
 [Browsable( true), Category("Appearance"), Description("Number of major ticks between the two end points")]public int MajorTickCount{set{myMajorTickCount = value; UpdateLabels();}}
 [Browsable( true), Category("Appearance"), Description("Number of minor ticks between each major tick")]public int MinorTickCount{set{myMinorTickCount = value;}}
 [Browsable( true), Category("Appearance"), Description("The color used for minor tick marks")]public Color MinorTickColor{set{myMinorTickColor = value;}}
 [Browsable( true), Category("Appearance"), Description("The color used for major tick marks")]public Color MajorTickColor{set{myMajorTickColor = value;}}
 [Browsable( true), Category("Appearance"), Description("The color used for tick labels")]public Color TickLabelColor{set{myTickLabelColor = value;}}
 [Browsable( true), Category("Appearance"), Description("Font used for the scale's labels")]public Font LabelFont{set{myLabelFont = value;}}
 /// <summary>
 /// LabelFormat, Labels and Placement are hidden from the grid and are set only from code.
 /// Placement is also kept out of editor completion.
 /// </summary>
 [Browsable( false), Category("Appearance"), Description("Determines whether labels are automatically generated")]public LabelFormat LabelFormat{set{myLabelFormat = value; UpdateLabels();}}
 /// <summary>
 /// The list is untyped. The entries are expected to be TickLabel values.
 /// </summary>
 [Browsable( false), Category("Appearance"), Description("Array of labels used on scale")]public ArrayList Labels{set{myLabels = value;}}
 [Browsable( true), Category("Appearance"), Description("Number of decimal places displayed by tick labels")]public int LabelPrecision{set{myLabelPrecision = value; UpdateLabels();}}
 [Browsable( false), Category("Appearance"), Description("Determines location of axis"), EditorBrowsable( EditorBrowsableState.Never)]public AxisPlacement Placement{set{myPlacement = value;}}

/// <summary>
/// There is one draw method per placement. No right-side variant exists, so Placement selects among
/// left, top and bottom.
/// </summary>
protected virtual void  DrawLeft( Graphics g, Rectangle r){DrawScale(g, r, r.Right - 1, -1);}
protected virtual void  DrawTop( Graphics g, Rectangle r){DrawScale(g, r, r.Bottom - 1, -1);}
protected virtual void  DrawBottom( Graphics g, Rectangle r){DrawScale(g, r, r.Top, 1);}
protected void SetDefaultValues()
{
 myMajorTickColor = Color.Red;
 myMinorTickColor = myTickLabelColor = Color.Black;
 myLabelFont = new Font("Arial", 8F);
 mySlotColor = Color.DimGray;
 UpdateLabels();
}
/// <summary>
/// This rebuilds the label list after the range, tick counts or precision change.
/// </summary>
protected void UpdateLabels()
{
 if(myLabelFormat != LabelFormat.Auto) return;
 myLabels = new ArrayList();
 for(int i = 0; i <= myMajorTickCount + 1; i++)
 {
  double v = (double)myMinValue + i * (double)(myMaxValue - myMinValue) / (myMajorTickCount + 1);
  myLabels.Add(new TickLabel(v, v.ToString("F" + myLabelPrecision)));
 }
}
}
// =============================================================
// =============================================================
// === END OF NAMESPACE ========================================
// =============================================================
}
// =============================================================
// =============================================================
