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
        BorderStyle m_Style = BorderStyle.FixedSingle;
        Color m_Color = Color.Black;
        Color m_ShadowColor = Color.LightGray;
        short m_Size = 1;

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
            this.Style = Style;
            this.Color = Color;
            this.ShadowColor = ShadowColor;
            this.Size = Size;
        }//ctor

        /// <summary>
        /// The width the border takes from each side of the control: Size, or 0 with no border.
        /// </summary>
        internal int Width
        {
            get { return m_Style == BorderStyle.None ? 0 : m_Size; }
        }

        /// <summary>
        /// Draws Width frames into r in Color; with Fixed3D the right and bottom sides are drawn in
        /// ShadowColor.
        /// </summary>
        internal void Draw(Graphics gr, Rectangle r)
        {
            using (Pen pen = new Pen(m_Color), shadow = new Pen(m_ShadowColor))
                for (int i = 0; i < Width; i++)
                {
                    Rectangle b = new Rectangle(r.X + i, r.Y + i, r.Width - 2 * i - 1, r.Height - 2 * i - 1);
                    gr.DrawRectangle(pen, b);
                    if (m_Style == BorderStyle.Fixed3D)
                        gr.DrawLines(shadow, new Point[] { new Point(b.Right, b.Top), new Point(b.Right, b.Bottom), new Point(b.Left, b.Bottom) });
                }
        }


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
            // The border style; None leaves the control without a border.
            get { return m_Style; }
            set
            {
                m_Style = value;
                NotifyControl();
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
            get { return m_Color; }
            set
            {
                m_Color = value;
                NotifyControl();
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
            get { return m_ShadowColor; }
            set
            {
                m_ShadowColor = value;
                NotifyControl();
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
            get { return m_Size; }
            set
            {
                m_Size = value;
                NotifyControl();
            }
        }//BorderSize
    }
}
