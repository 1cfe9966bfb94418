using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dratalin.GI 
{
    /// <summary>
    /// Summary description for Border.
    /// </summary>
    [TypeConverter("\r\n\t\t\tDratalin.GI.BorderConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t"), 
	Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
    public class Border : ViComponent 
	{
        /// <summary>
        /// Parameterless constructor, as the designer needs one to create the component.
        /// </summary>
        public Border() 
		{
        }//ctor

        /// <summary>
        /// Size is a short, matching the Size property.
        /// </summary>
        public Border(BorderStyle Style, Color Color, Color ShadowColor, short Size) 
		{
        }//ctor


        /// <summary>
        /// Determines the border style of the control
        /// </summary>
        [	
		NotifyParentProperty(true),
        Browsable(true),
        Description("The control's border style")
		]
        public BorderStyle Style 
		{
            // Set-only. The border style cannot be read back through this property.
            set
            {
            }
        }//BorderStyle

        /// <summary>
        /// Determines the border color of the control
        /// </summary>
        [
        Browsable(true),
        NotifyParentProperty(true),
        Description("The color of the control's border, if any. The default is Black")
		]
        public System.Drawing.Color Color 
		{
            // Per its description, the default is Black.
            set
            {
            }
        }//BorderColor

        /// <summary>
        /// Determines the border shadow color of the control
        /// </summary>
        [
        Browsable(true),
        NotifyParentProperty(true),
        Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")
		]
        public Color ShadowColor 
		{
            // Per its description, this color applies only when the style is Fixed3D.
            set
            {
            }
        }//BorderShadowColor


        /// <summary>
        /// Determines the border width of the control
        /// </summary>
        [
        Browsable(true),
        NotifyParentProperty(true),
        Description("The control's border width")
		]
        public short Size 
		{
            // Typed as short, so widths beyond short's range cannot be stored.
            set
            {
            }
        }//BorderSize
    }
}
