/*
 * Describes how one data series is drawn on a graph: its colour, line width, plot type, symbol,
 * visibility, the y axis it uses, and optional low and high alarm thresholds with their own
 * colours. The properties are plain stored values with no validation or change notification. The
 * full constructor lets a designer converter rebuild a plot from all of them at once. DrawSymbol
 * is the one drawing routine. It paints a built-in shape of the requested size centred on a point,
 * or, for the Custom symbol, recolours and draws the symbol image instead.
 */
#region using
using Microsoft.CompactFramework.Design;
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
#endregion

namespace Dratalin.GI
{
	[TypeConverter("\r\n\t\t\tDratalin.GI.PlotTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t")]
	[DesktopCompatible(true)]
	public partial class Plot
	{
		/// <summary>
		/// Defaults are a black line one pixel wide, red high alarm and blue low alarm colours,
		/// visible, and an empty name. Both alarms start disabled with thresholds of zero.
		/// </summary>
		Color m_Color = Color.Black;
		Color m_HighAlarmColor = Color.Red;
		bool m_HighAlarmEnable;
		double m_HighAlarmValue;
		int m_LineWidth = 1;
		Color m_LowAlarmColor = Color.Blue;
		bool m_LowAlarmEnable;
		double m_LowAlarmValue;
		string m_Name = "";
		PlotType m_PlotType;
		Symbol m_Symbol;
		Image m_SymbolBitmap;
		bool m_Visible = true;
		/// <summary>
		/// Stored as given, with no range check against the graph's axes.
		/// </summary>
		int m_YAxisIndex;

		public Plot()
		{
		}

		/// <summary>
		/// Takes every property, in the order PlotTypeConverter writes them; the symbol image is
		/// typed object so a null image still finds this constructor.
		/// </summary>
		public Plot(Color color, bool visible, PlotType plotType, string name, int yAxisIndex, Symbol symbol, object symbolBitmap, int lineWidth,
			double lowAlarmValue, double highAlarmValue, Color lowAlarmColor, Color highAlarmColor, bool lowAlarmEnable, bool highAlarmEnable)
		{
			Color = color;
			Visible = visible;
			PlotType = plotType;
			Name = name;
			YAxisIndex = yAxisIndex;
			Symbol = symbol;
			// Casting a null object yields a null image, while an argument of any other non-Image
			// type throws InvalidCastException.
			SymbolBitmap = (Image)symbolBitmap;
			LineWidth = lineWidth;
			LowAlarmValue = lowAlarmValue;
			HighAlarmValue = highAlarmValue;
			LowAlarmColor = lowAlarmColor;
			HighAlarmColor = highAlarmColor;
			LowAlarmEnable = lowAlarmEnable;
			HighAlarmEnable = highAlarmEnable;
		}
	
		#region Public Properties

		// *** COLOR ***
		[Description("The color used for this plot")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Color Color
		{
			get{return m_Color;}
			set{m_Color = value;}
		}
		// *** HIGHALARM ***
		[Description("The color used for this plot if the value is greater than the High Alarm Value, and High Alarm Enabled is true.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Color HighAlarmColor
		{
			get{return m_HighAlarmColor;}
			set{m_HighAlarmColor = value;}
		}
		// *** HIGHALARMENABLE ***
		[Description("Determines if High Alarms are enabled for this plot.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public bool HighAlarmEnable
		{
			get{return m_HighAlarmEnable;}
			set{m_HighAlarmEnable = value;}
		}
		// *** HIGHALARMVALUE ***
		[Description("If the plot value is greater than the High Alarm Value, and High Alarm Enabled is true, the plot will be drawn with the High Alarm Color.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public double HighAlarmValue
		{
			get{return m_HighAlarmValue;}
			set{m_HighAlarmValue = value;}
		}
		// *** LINEWIDTH ***
		[Description("The line width of this plot.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public int LineWidth
		{
			get{return m_LineWidth;}
			set{m_LineWidth = value;}
		}
		// *** LOWALARMCOLOR ***
		[Description("The color used for this plot if the value is less than the Low Alarm Value, and Low Alarm Enabled is true.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Color LowAlarmColor
		{
			get{return m_LowAlarmColor;}
			set{m_LowAlarmColor = value;}
		}
		// *** LOWALARMENABLE ***
		[Description("Determines if Low Alarms are enabled for this plot.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public bool LowAlarmEnable
		{
			get{return m_LowAlarmEnable;}
			set{m_LowAlarmEnable = value;}
		}
		// *** LOWALARMVALUE ***
		[Description("If the plot value is less than the Low Alarm Value, and Low Alarm Enabled is true, the plot will be drawn with the Low Alarm Color.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public double LowAlarmValue
		{
			get{return m_LowAlarmValue;}
			set{m_LowAlarmValue = value;}
		}
		// *** NAME ***
		[Description("The name of the data series displayed by this plot. This name will be shown in the graph legend.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public string Name
		{
			get{return m_Name;}
			set{m_Name =  value;}
		}
		// *** PLOTTYPE ***
		[Description("Determines the way the data series will be drawn.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public PlotType PlotType
		{
			get{return m_PlotType;}
			set{m_PlotType = value;}
		}
		// *** SYMBOL ***
		[Description("Determines the symbol style if the PlotType is Symbols or LineAndSymbols")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Symbol Symbol
		{
			get{return m_Symbol;}
			set{m_Symbol = value;}
		}
		// *** SYMBOLBITMAP ***
		[Description("Determines the symbol image to be drawn if the PlotType is Symbols or LineAndSymbols and Symbol is Custom")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Image SymbolBitmap
		{
			get{return m_SymbolBitmap;}
			set{m_SymbolBitmap = value;}
		}
		// *** VISIBLE ***
		[Description("Determines whether the plot is visible or hidden")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public bool Visible
		{
			get{return m_Visible;}
			set{m_Visible = value;}
		}

		[Browsable(true),
		NotifyParentProperty(true),
		Description("The y axis that this plot uses")]
		public int YAxisIndex
		{
			get{return m_YAxisIndex;}
			set{m_YAxisIndex = value;}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Passes the image, its own width and height, the target colour and black to
		/// Utils.SetImageColor, and does nothing when no image is set.
		/// </summary>
		public void SetSymbol (Color color) {
			if (null != m_SymbolBitmap) {
				Utils.SetImageColor(m_SymbolBitmap, this.m_SymbolBitmap.Width, this.m_SymbolBitmap.Height, color, Color.Black);
			}
		}

		/// <summary>
		/// Draws Symbol centred on (x, y), size pixels wide, in color; Custom draws SymbolBitmap
		/// recoloured by SetSymbol.
		/// </summary>
		internal void DrawSymbol(Graphics gr, float x, float y, int size, Color color)
		{
			// Half the size, so every shape spans from the centre minus h to the centre plus h:
			// size 8 at (10, 10) fills the box from (6, 6) to (14, 14).
			float h = size / 2f;
			if (m_Symbol == Symbol.Custom)
			{
				// Runs on every call, before drawing, with the colour chosen for this point.
				SetSymbol(color);
				// The image is centred by its own width and height, so size has no effect for
				// Custom. With no image nothing is drawn, but the method still returns before any
				// brush is created.
				if (null != m_SymbolBitmap)
					gr.DrawImage(m_SymbolBitmap, x - m_SymbolBitmap.Width / 2f, y - m_SymbolBitmap.Height / 2f);
				return;
			}
			// One brush per call, disposed by the using block once the shape is filled.
			using (SolidBrush brush = new SolidBrush(color))
			{
				// Circle and Square fill the size-by-size box, and Diamond joins the midpoints of
				// that box's four sides.
				if (m_Symbol == Symbol.Circle)
					gr.FillEllipse(brush, x - h, y - h, size, size);
				else if (m_Symbol == Symbol.Square)
					gr.FillRectangle(brush, x - h, y - h, size, size);
				else if (m_Symbol == Symbol.Diamond)
					gr.FillPolygon(brush, new PointF[] { new PointF(x, y - h), new PointF(x + h, y), new PointF(x, y + h), new PointF(x - h, y) });
				else
				{
					// Triangle gets d = h, which puts the apex at y - h and the base at y + h, so
					// it points up on screen where y grows downward. Any other symbol value
					// reaching here gets d = -h and draws the same triangle flipped to point down.
					float d = m_Symbol == Symbol.Triangle ? h : -h;
					gr.FillPolygon(brush, new PointF[] { new PointF(x, y - d), new PointF(x + h, y + d), new PointF(x - h, y + d) });
				}
			}
		}

		#endregion Methods
	}
}
