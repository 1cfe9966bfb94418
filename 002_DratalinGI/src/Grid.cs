using System;
using System.Drawing;

namespace Dratalin.GI 
{
    /// <summary>
    /// The converter is named by an assembly-qualified string, so it resolves only where that
    /// assembly can be loaded.
    /// </summary>
    [System.ComponentModel.TypeConverter("\r\n\t\t\tDratalin.GI.GridTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t"), 
	Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
    public class Grid : ViComponent 
	{
        bool m_HorizontalVisible;
        bool m_VerticalVisible;
        Color m_Color = Color.LightGray;
        int m_LineThickness = 1;

        /// <summary>
        /// Parameterless constructor for the designer.
        /// </summary>
        public Grid() 
		{
        }//ctor

		/// <summary>
		/// This overload omits LineThickness.
		/// </summary>
		public Grid(bool HVisible, bool VVisible, Color Color) 
		{
			HorizontalVisible = HVisible;
			VerticalVisible = VVisible;
			this.Color = Color;
		}//Grid

		/// <summary>
		/// The only constructor that sets LineThickness.
		/// </summary>
		public Grid(bool HVisible, bool VVisible, Color Color, int LineThickness) 
			: this(HVisible, VVisible, Color)
		{
			this.LineThickness = LineThickness;
		}//Grid

		/// <summary>
		/// Draws the grid over the plot rectangle r: vertical lines at the x axis ticks and
		/// horizontal lines at the y axis ticks, major ones or, with minor, the minor ones.
		/// </summary>
		internal void Draw(Graphics gr, Rectangle r, Axis x, Axis y, bool minor)
		{
			using (Pen pen = new Pen(m_Color, m_LineThickness))
			{
				if (m_VerticalVisible)
					foreach (double v in x.TickValues(minor))
					{
						float p = x.ValueToPixel(v, r.Left, r.Width);
						gr.DrawLine(pen, p, r.Top, p, r.Bottom);
					}
				if (m_HorizontalVisible)
					foreach (double v in y.TickValues(minor))
					{
						float p = y.ValueToPixel(v, r.Bottom, -r.Height);
						gr.DrawLine(pen, r.Left, p, r.Right, p);
					}
			}
		}

        /// <summary>
        /// Determines the visibility of the horizontal grids in the control
        /// </summary>
        [
        System.ComponentModel.Browsable(true),
		System.ComponentModel.NotifyParentProperty(true),
        System.ComponentModel.Description("Determines whether the horizontal grid is visible or hidden")
		]
        public bool HorizontalVisible 
		{
            // Set independently of VerticalVisible, so either direction can be shown alone.
            get { return m_HorizontalVisible; }
            set
            {
                m_HorizontalVisible = value;
                NotifyControl();
            }
        }//GridHorzVisible

        /// <summary>
        /// Determines the visibility of the vertical grids in the control
        /// </summary>
        [
        System.ComponentModel.Browsable(true),
        System.ComponentModel.NotifyParentProperty(true),
        System.ComponentModel.Description("Determines whether the vertical grid is visible or hidden")
		]
        public bool VerticalVisible 
		{
            // Set independently of HorizontalVisible.
            get { return m_VerticalVisible; }
            set
            {
                m_VerticalVisible = value;
                NotifyControl();
            }
        }//GridVertVisible

        /// <summary>
        /// Determines the grid color in the control
        /// </summary>
        [
        System.ComponentModel.Browsable(true),
        System.ComponentModel.NotifyParentProperty(true),
        System.ComponentModel.Description("The color of the grid")
		]
        public Color Color 
		{
            // One color serves both the horizontal and the vertical lines.
            get { return m_Color; }
            set
            {
                m_Color = value;
                NotifyControl();
            }
        }//GridColor

		/// <summary>
		/// Carries no designer attributes, unlike the other Grid properties.
		/// </summary>
		public Int32 LineThickness {
			// Typed Int32; the width of the grid lines in pixels.
			get { return m_LineThickness; }
			set {
				m_LineThickness = value;
				NotifyControl();
			}
		}
    }
}
