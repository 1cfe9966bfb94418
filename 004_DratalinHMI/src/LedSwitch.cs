/*
 * A two-state push button that toggles on click. A click sets Value to the opposite state, which
 * repaints the control and raises ValueChanged. Each paint draws into a reused PaintBuffer and
 * then flushes it to the screen. The on state is drawn as a sunk Fixed3D border and the off state
 * as a raised one, made by swapping the two border colours. Inside the border the face gets a
 * gradient fill, a round LED in the on or off colour, and Text centred in the space the LED leaves
 * free.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI {
// =============================================================
[DefaultEvent( "Click")]
[DefaultProperty( "Value")]
 [DesignTimeVisible( true)]   
 [DesktopCompatible( true)]
public class LedSwitch : Control {
 /// <summary>
 /// Start colours of the two faces. The gradient colours here become the end colours of each face's
 /// fill.
 /// </summary>
 private Color switchOnColor = Color.WhiteSmoke, switchOnGradientColor = Color.White, switchOffColor = Color.Silver, switchOffGradientColor = Color.Gray;
 /// <summary>
 /// Only the Direction of these gradients is read; DrawOnSwitch and DrawOffSwitch take the colours
 /// from the fields above.
 /// </summary>
 private Gradient switchOnGradient = Gradient.None, switchOffGradient = Gradient.None;
 private Color borderColor = Color.White, borderShadowColor = Color.DarkGray, onColor = Color.Green, offColor = Color.DarkRed;
 private short borderSize = 2;
 private bool value = false;
 private LedPlacement ledPosition = LedPlacement.Left;
 /// <summary>
 /// Backing delegate for ValueChanged, added to and removed from by the explicit event accessors at
 /// the end of the class.
 /// </summary>
 private EventHandler valueChanged;
 /// <summary>
 /// One buffer serves every paint; OnPaint calls Init again with the current Graphics and
 /// ClientRectangle each time.
 /// </summary>
 private PaintBuffer buffer = new PaintBuffer();
 
 /// <summary>
 /// These appearance properties have setters only, and each setter invalidates the control so the
 /// change shows on the next paint.
 /// </summary>
 [Browsable( true), Category("Appearance"), Description("The color of the switch when on (depressed). The default is white smoke.")]public Color SwitchOnColor{set{ switchOnColor = value; Invalidate();}}
 public Color SwitchOnGradientColor{set{ switchOnGradientColor = value; Invalidate();}}
 public Gradient SwitchOnGradient{set{ switchOnGradient = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color of the switch when on (raised). The default is silver.")]public Color SwitchOffColor{set{ switchOffColor = value; Invalidate();}}
 public Color SwitchOffGradientColor{set{ switchOffGradientColor = value; Invalidate();}}
 public Gradient SwitchOffGradient{set{ switchOffGradient = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's border, if any. The default is White")]public Color BorderColor{set{ borderColor = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's border shadow, if border style is Fixed3D. The default is DarkGray")]public Color BorderShadowColor{set{ borderShadowColor = value; Invalidate();}}
 [Browsable( true), DefaultValue( typeof(short), "2"), Category("Appearance"), Description("The control's border width")]public short BorderSize{set{ borderSize = value; Invalidate();}}
 [DefaultValue( typeof(Boolean), "false"), Browsable( true), Category("Value"), Description("On/Off state of the switch. The default is false (off)")]public bool Value{
  get{ return this.value;}
  set{
   // Assigning the current state does nothing, so it neither repaints nor raises ValueChanged.
   if( value != this.value){
    this.value = value;
    Invalidate();
    // Raised after the field is updated, so handlers read the new Value.
    if( valueChanged != null) valueChanged( this, EventArgs.Empty);
   }
  }
 }
 [Browsable( true), Category("Appearance"), Description("Color of LED when Value is true. The default is green")]public Color OnColor{set{ onColor = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("Color of LED when Value is false. The default is dark red")]public Color OffColor{set{ offColor = value; Invalidate();}}
 [Browsable( true), Category("Appearance"), Description("Position of LED on button. The default is left")]public LedPlacement LedPosition{set{ ledPosition = value; Invalidate();}}
protected override void  Dispose( bool disposing){ base.Dispose( disposing);}
/// <summary>
/// Left empty because OnPaint draws the border and face over ClientRectangle itself.
/// </summary>
protected override void  OnPaintBackground( PaintEventArgs pe){}
protected override void  OnPaint( PaintEventArgs pe){
 // The order is fixed: Init, then draw into buffer.Graphics, then Flush to copy the result to
 // pe.Graphics.
 buffer.Init( pe.Graphics, ClientRectangle);
 if( value) DrawOnSwitch( buffer.Graphics, ClientRectangle);
 else DrawOffSwitch( buffer.Graphics, ClientRectangle);
 buffer.Flush();
}
protected override void  OnResize( EventArgs e){ base.OnResize( e); Invalidate();}
/// <summary>
/// Value is set before base.OnClick, so ValueChanged handlers run before Click handlers.
/// </summary>
protected override void  OnClick( EventArgs e){ Value = !value; base.OnClick( e);}
protected void DrawStringCenter( Graphics g, SolidBrush b, Rectangle r, String s, Font f){
 SizeF size = g.MeasureString( s, f);
 // For a 100-wide rectangle and a string 40 wide, x = r.Left + 30. The vertical position is found
 // the same way from the heights.
 g.DrawString( s, f, b, r.Left + (r.Width - size.Width) / 2, r.Top + (r.Height - size.Height) / 2);
}
/// <summary>
/// The pressed face: its border is sunk (shadow on the top and left edges).
/// </summary>
protected void DrawOnSwitch( Graphics buffer, Rectangle r){
 // DrawBorder returns the rectangle inside the border, and that inner rectangle becomes the face.
 DrawFace( buffer, DrawPanel.DrawBorder( buffer, r, BorderStyle.Fixed3D, borderColor, borderShadowColor, borderSize), new Gradient( switchOnColor, switchOnGradientColor, switchOnGradient.Direction), onColor);
}
/// <summary>
/// The raised face: the border colours swap, so the shadow is on the bottom and right edges.
/// </summary>
protected void DrawOffSwitch( Graphics buffer, Rectangle r){
 DrawFace( buffer, DrawPanel.DrawBorder( buffer, r, BorderStyle.Fixed3D, borderShadowColor, borderColor, borderSize), new Gradient( switchOffColor, switchOffGradientColor, switchOffGradient.Direction), offColor);
}
/// <summary>
/// Fills the face, puts the LED (a third of the face's smaller side) at LedPosition and centres
/// Text in the rest of the face.
/// </summary>
private void DrawFace( Graphics g, Rectangle face, Gradient gradient, Color led){
 gradient.DrawGradient( g, face);
 // The LED diameter is a third of the face's smaller side; a 90 x 30 face gives size 10.
 int size = Math.Min( face.Width, face.Height) / 3;
 // The LED starts centred in the face. Each branch below moves it along one axis only, so it stays
 // centred on the other axis.
 Rectangle ledRect = new Rectangle( face.X + (face.Width - size) / 2, face.Y + (face.Height - size) / 2, size, size);
 Rectangle text = face;
 // With Left, the LED starts half a diameter in and text begins at its right edge; a face at x 0
 // with size 10 puts the LED at 5..15 and text from 15. Right mirrors this, Top works on Y, and
 // any other placement is handled as Bottom.
 if( ledPosition == LedPlacement.Left){ ledRect.X = face.X + size / 2; text.X = ledRect.Right; text.Width = face.Right - text.X;}
 else if( ledPosition == LedPlacement.Right){ ledRect.X = face.Right - size * 3 / 2; text.Width = ledRect.X - face.X;}
 else if( ledPosition == LedPlacement.Top){ ledRect.Y = face.Y + size / 2; text.Y = ledRect.Bottom; text.Height = face.Bottom - text.Y;}
 else{ ledRect.Y = face.Bottom - size * 3 / 2; text.Height = ledRect.Y - face.Y;}
 g.FillEllipse( new SolidBrush( led), ledRect);
 // Text is centred in the part of the face the LED leaves free, not in the whole face.
 DrawStringCenter( g, new SolidBrush( ForeColor), text, Text, Font);
}
public event EventHandler ValueChanged{ add{ valueChanged += value;} remove{ valueChanged -= value;}}
}
// =============================================================
// =============================================================
// === END OF NAMESPACE ========================================
// =============================================================
}
// =============================================================
// =============================================================
