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
 /// SwitchOnColor is the depressed face and SwitchOffColor the raised face. Both descriptions say
 /// "on", but the property names decide which state each one colours.
 /// </summary>
 [Browsable( true), Category("Appearance"), Description("The color of the switch when on (depressed). The default is white smoke.")]public Color SwitchOnColor{set{}}
 public Color SwitchOnGradientColor{set{}}
 public Gradient SwitchOnGradient{set{}}
 [Browsable( true), Category("Appearance"), Description("The color of the switch when on (raised). The default is silver.")]public Color SwitchOffColor{set{}}
 public Color SwitchOffGradientColor{set{}}
 public Gradient SwitchOffGradient{set{}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's border, if any. The default is White")]public Color BorderColor{set{}}
 [Browsable( true), Category("Appearance"), Description("The color of the control's border shadow, if border style is Fixed3D. The default is DarkGray")]public Color BorderShadowColor{set{}}
 /// <summary>
 /// The border defaults to 2 here, while the thermometer's border defaults to 1.
 /// </summary>
 [Browsable( true), DefaultValue( typeof(short), "2"), Category("Appearance"), Description("The control's border width")]public short BorderSize{set{}}
 /// <summary>
 /// Value is the grid's default property, and Click is the default event for a double-click in the
 /// designer.
 /// </summary>
 [DefaultValue( typeof(Boolean), "false"), Browsable( true), Category("Value"), Description("On/Off state of the switch. The default is false (off)")]public bool Value{set{}}
 [Browsable( true), Category("Appearance"), Description("Color of LED when Value is true. The default is green")]public Color OnColor{set{}}
 [Browsable( true), Category("Appearance"), Description("Color of LED when Value is false. The default is dark red")]public Color OffColor{set{}}
 /// <summary>
 /// LedPosition places the indicator on the button face. OnColor and OffColor fill it according to
 /// Value.
 /// </summary>
 [Browsable( true), Category("Appearance"), Description("Position of LED on button. The default is left")]public LedPlacement LedPosition{set{}}
protected override void  Dispose( bool disposing){}
protected override void  OnPaintBackground( PaintEventArgs pe){}
protected override void  OnPaint( PaintEventArgs pe){}
protected override void  OnResize( EventArgs e){}
/// <summary>
/// Clicking is the user's way to toggle the switch, which raises ValueChanged.
/// </summary>
protected override void  OnClick( EventArgs e){}
/// <summary>
/// DrawStringCenter centres the text within r using the supplied brush and font.
/// </summary>
protected void DrawStringCenter( Graphics g, SolidBrush b, Rectangle r, String s, Font f){}
protected void DrawOnSwitch( Graphics buffer, Rectangle r){}
protected void DrawOffSwitch( Graphics buffer, Rectangle r){}
/// <summary>
/// The event uses explicit add and remove accessors, so subscriptions go through custom storage
/// rather than a compiler-generated field.
/// </summary>
public event EventHandler ValueChanged{ add{} remove{}}
}
// =============================================================
// =============================================================
// === END OF NAMESPACE ========================================
// =============================================================
}
// =============================================================
// =============================================================
