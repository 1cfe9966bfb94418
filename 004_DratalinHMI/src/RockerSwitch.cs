namespace Dratalin.HMI {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

/// <summary>
/// Design-time description of the rocker switch; properties expose setters only, so the designer
/// can assign values but this class holds no state of its own.
/// </summary>
[DefaultEvent("ValueChanged")]
[DefaultProperty("Value")]
[DesignTimeVisible(true)]
[DesktopCompatible(true)]
public class RockerSwitch : System.Windows.Forms.Control
{
    public RockerSwitch()
    {
    }

    #region Overridden control properties
    /// <summary>
    /// Defaults declared through DefaultValue decide whether the designer serializes a property, so
    /// they must stay in step with the runtime control's defaults.
    /// </summary>
    [Category("Appearance")]
    [Description("The control caption's visibility. The default is false")]
    [Browsable(true)]
    [DefaultValue(typeof(bool), "false")]
    public bool CaptionVisible
    {
        set {}
    }

    [Category("Appearance")]
    [Description("The control caption's text")]
    [Browsable(true)]
    [DefaultValue(typeof(string), "")]
    public string CaptionText
    {
        set {}
    }

    [Category("Appearance")]
    [Description("The control caption's placement. The default is Top")]
    [Browsable(true)]
    public CaptionPlacement CaptionPlacement
    {
        set {}
    }

    [Category("Appearance")]
    [Description("The control caption's font.")]
    [Browsable(true)]
    public System.Drawing.Font CaptionFont
    {
        set {}
    }

    [Category("Appearance")]
    [Description("The control caption's color. The default is black.")]
    [Browsable(true)]
    public System.Drawing.Color CaptionColor
    {
        set {}
    }
   
    /// <summary>
    /// Hidden from the property grid; caption text uses CaptionFont instead.
    /// </summary>
    [Browsable(false)]
    public override System.Drawing.Font Font
    {
        set {}
    }

    /// <summary>
    /// Declared as short, so the DefaultValue type must also be short or the designer will always
    /// treat the value as changed.
    /// </summary>
    [Category("Appearance")]
    [Description("The control's border width")]
    [Browsable(true)]
    [DefaultValue(typeof(short), "2")]
    public short BorderSize
    {
        set {}
    }

    /// <summary>
    /// Applies only when the border style is Fixed3D, as its description states.
    /// </summary>
    [Category("Appearance")]
    [Description("The color of the control's border shadow, if border style is Fixed3D. The default is DarkGray")]
    [Browsable(true)]
    public System.Drawing.Color BorderShadowColor
    {
        set {}
    }

    [Category("Appearance")]
    [Description("The color of the control's border, if any. The default is White")]
    [Browsable(true)]
    public System.Drawing.Color BorderColor
    {
        set {}
    }
    #endregion
  
    #region New properities

    [Category("Appearance")]
    [Description("The color of the switch. Used for the raised side. The default is light gray.")]
    [Browsable(true)]
    public System.Drawing.Color SwitchColor
    {
        set {}
    }

    /// <summary>
    /// Carries no Browsable or Category attribute, so it appears in the grid under the default
    /// category.
    /// </summary>
    public System.Drawing.Color SwitchGradientColor
    {
        set {}
    }

    public Gradient SwitchGradient
    {
        set {}
    }

    [Category("Appearance")]
    [Description("The color of the switch's shadow. Used for the depressed side. The default is silver.")]
    [Browsable(true)]
    public System.Drawing.Color SwitchShadowColor
    {
        set {}
    }

    public System.Drawing.Color SwitchShadowGradientColor
    {
        set {}
    }

    public Gradient SwitchShadowGradient
    {
        set {}
    }

    /// <summary>
    /// Default event and default property both point at the on/off state, so double-clicking the
    /// control in the designer targets ValueChanged.
    /// </summary>
    [Category("Value")]
    [Description("On/Off state of the switch. The default is false (off)")]
    [Browsable(true)]
    [DefaultValue(typeof(bool), "false")]
    public bool Value
    {
        set {}
    }
  
    /// <summary>
    /// OnColor and OffColor are the indicator colours for the true and false states of Value.
    /// </summary>
    [Category("Appearance")]
    [Description("Color of LED when Value is true. The default is green")]
    [Browsable(true)]
    public System.Drawing.Color OnColor
    {
        set {}
    }

    [Category("Appearance")]
    [Description("Color of LED when Value is false. The default is dark red")]
    [Browsable(true)]
    public System.Drawing.Color OffColor
    {
        set {}
    }

    #endregion // New properities

    #region Events

    /// <summary>
    /// An event that is fired when the Value is set.
    /// </summary>
    public event EventHandler ValueChanged;

    #endregion

    #region Overrides

    protected override void Dispose(bool disposing)
    {
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
    }

    protected override void OnResize(EventArgs e)
    {
    }

    /// <summary>
    /// A click on the switch is the user's way of toggling Value.
    /// </summary>
    protected override void OnClick(EventArgs e)
    {
    }

    #endregion Overrides

    #region Protected Members

    /// <summary>
    /// Horizontal and vertical drawing are separate because the raised and depressed sides swap
    /// axes with orientation.
    /// </summary>
    protected void DrawHorizontalSwitch(Graphics e, Rectangle rect)
    {
    }
        
    protected void DrawVerticalSwitch(Graphics e, Rectangle rect)
    {
    }

    #endregion // Protected Members
};

}
