using System;
using System.Drawing;
using System.ComponentModel;

namespace Dratalin.GI 
{
    /// <summary>
    /// Summary description for Legend.
    /// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true), TypeConverter("\r\n\t\t\tDratalin.GI.LegendTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t")]
    public class Legend : ViComponent 
	{
        bool m_Visible;
        LegendPlacement m_Location = LegendPlacement.Right;
        Font m_Font = new Font("Arial", 8);
        Color m_ForeColor = Color.Black;
        Color m_BackColor = Color.White;
        Color m_BackgroundGradientColor = Color.White;
        Gradient m_BackgroundGradient;
        LegendSymbol m_LegendSymbol;

        /// <summary>
        /// The plots listed, one entry each; the graph sets them from its displayed data.
        /// </summary>
        internal Plot[] Plots = new Plot[0];

        /// <summary>
        /// Parameterless constructor for the designer.
        /// </summary>
        public Legend() 
		{
        }

		/// <summary>
		/// Each longer overload adds parameters: Symbol first, then the gradient color and gradient
		/// type.
		/// </summary>
		public Legend(bool Visible, Font Font, Color TextColor, Color BackColor, LegendPlacement Location) 
		{
			this.Visible = Visible;
			this.Font = Font;
			ForeColor = TextColor;
			this.BackColor = BackColor;
			this.Location = Location;
		}

		/// <summary>
		/// Adds the Symbol parameter to the shorter overload.
		/// </summary>
		public Legend(bool Visible, Font Font, Color TextColor, Color BackColor, LegendPlacement Location, LegendSymbol Symbol) 
			: this(Visible, Font, TextColor, BackColor, Location)
		{
			LegendSymbol = Symbol;
		}

		/// <summary>
		/// The only overload that sets the background gradient.
		/// </summary>
		public Legend(bool Visible, Font Font, Color TextColor, Color BackColor, LegendPlacement Location, LegendSymbol Symbol, Color BackgroundGradientColor, Gradient BackgroundGradient) 
			: this(Visible, Font, TextColor, BackColor, Location, Symbol)
		{
			this.BackgroundGradientColor = BackgroundGradientColor;
			this.BackgroundGradient = BackgroundGradient;
		}

		/// <summary>
		/// Height of one entry; an entry is a 16 pixel symbol, a gap and the plot's name.
		/// </summary>
		int RowHeight
		{
			get { return Math.Max(m_Font.Height, 12) + 2; }
		}

		float EntryWidth(Graphics gr, Plot plot)
		{
			return 26 + gr.MeasureString(plot.Name, m_Font).Width;
		}

		/// <summary>
		/// Takes the legend's strip off area on the side Location names and returns the legend's
		/// rectangle (centred along that side), or Rectangle.Empty while the legend is hidden.
		/// </summary>
		internal Rectangle Place(Graphics gr, ref Rectangle area)
		{
			if (!m_Visible)
				return Rectangle.Empty;
			float w = 0;
			foreach (Plot plot in Plots)
				w = m_Location == LegendPlacement.Bottom ? w + EntryWidth(gr, plot) : Math.Max(w, EntryWidth(gr, plot));
			int width = (int)Math.Ceiling(w) + 8, height = (m_Location == LegendPlacement.Bottom ? 1 : Plots.Length) * RowHeight + 8;
			Rectangle r;
			if (m_Location == LegendPlacement.Bottom)
			{
				r = new Rectangle(area.X + (area.Width - width) / 2, area.Bottom - height, width, height);
				area.Height -= height + 4;
			}
			else
			{
				r = new Rectangle(m_Location == LegendPlacement.Left ? area.X : area.Right - width, area.Y + (area.Height - height) / 2, width, height);
				area.Width -= width + 4;
				if (m_Location == LegendPlacement.Left)
					area.X += width + 4;
			}
			return r;
		}

		/// <summary>
		/// Paints the background (BackColor, BackgroundGradient) and one entry per plot: its
		/// LegendSymbol in the plot's colour and its name in ForeColor.
		/// </summary>
		internal void Draw(Graphics gr, Rectangle r)
		{
			if (!m_Visible)
				return;
			Utils.FillBackground(gr, r, m_BackColor, m_BackgroundGradientColor, m_BackgroundGradient);
			float x = r.X + 4, y = r.Y + 4 + RowHeight / 2f;
			foreach (Plot plot in Plots)
			{
				if (m_LegendSymbol == LegendSymbol.Line)
					using (Pen pen = new Pen(plot.Color, plot.LineWidth))
						gr.DrawLine(pen, x, y, x + 16, y);
				else if (m_LegendSymbol == LegendSymbol.Box)
					using (SolidBrush brush = new SolidBrush(plot.Color))
						gr.FillRectangle(brush, x + 2, y - 5, 12, 10);
				else
					plot.DrawSymbol(gr, x + 8, y, 10, plot.Color);
				Utils.DrawString(gr, plot.Name, m_Font, m_ForeColor, x + 20, y, StringAlignment.Near, StringAlignment.Center);
				if (m_Location == LegendPlacement.Bottom)
					x += EntryWidth(gr, plot);
				else
					y += RowHeight;
			}
		}
        /// <summary>
        /// Determines the visibility of the legend in the control
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Determines whether the legend is visible or hidden")
		]
        public bool Visible 
		{
            // While false the legend takes no room and is not drawn.
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                NotifyControl();
            }
        }//LegendVisible

        /// <summary>
        ///  Determines the legend placement in the graph
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("The placement of the graph legend. The choices are Left, Right and Bottom.")
		]
        public LegendPlacement Location 
		{
            // Per its description, the choices are Left, Right and Bottom.
            get { return m_Location; }
            set
            {
                m_Location = value;
                NotifyControl();
            }
        }//Placement

        /// <summary>
        /// Determines the legend font
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("The legend's font")
		]
        public Font Font 
		{
            // This font is the legend's own, separate from the title font.
            get { return m_Font; }
            set
            {
                m_Font = value;
                NotifyControl();
            }
        }//LegendFont

        /// <summary>
        /// Determines the legend text color
        /// </summary>
        [
        System.ComponentModel.Browsable(true),
        System.ComponentModel.NotifyParentProperty(true),
        System.ComponentModel.Description("The legend's text color")
		]
        public Color ForeColor 
		{
            // Named ForeColor, although the constructors call the same setting TextColor.
            get { return m_ForeColor; }
            set
            {
                m_ForeColor = value;
                NotifyControl();
            }
        }//LegendTextColor

        /// <summary>
        /// Determines the legend background color
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("The legend's background color")
		]
        public Color BackColor 
		{
            // Plain background color, used alongside BackgroundGradientColor and
            // BackgroundGradient.
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
                NotifyControl();
            }
        }//LegendBackColor

		/// <summary>
        /// The gradient background color of the legend.
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
        System.ComponentModel.Description("The gradient background color of the legend"),
        System.ComponentModel.Category("Appearance")
		]
        public Color BackgroundGradientColor 
		{
            // Paired with BackgroundGradient.
            get { return m_BackgroundGradientColor; }
            set
            {
                m_BackgroundGradientColor = value;
                NotifyControl();
            }
        }//BackgroundGradientColor

        /// <summary>
        /// Determines the type, if any, of gradient to be used in painting the background.
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
        System.ComponentModel.Description("Determines the type, if any, of gradient to be used in painting the background"),
        System.ComponentModel.Category("Appearance")
		]
        public Gradient BackgroundGradient 
		{
            // Unlike most Legend properties, this one also has Category and serialization
            // attributes.
            get { return m_BackgroundGradient; }
            set
            {
                m_BackgroundGradient = value;
                NotifyControl();
            }
        }//BackgroundGradient

        /// <summary>
        /// Determines symbol type used to represent each plot in the legend.
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("The symbol that will be drawn for each data series")
		]
        public LegendSymbol LegendSymbol 
		{
            // The property has the same name as its type, LegendSymbol.
            get { return m_LegendSymbol; }
            set
            {
                m_LegendSymbol = value;
                NotifyControl();
            }
        }//PlotSymbol
    }
}
