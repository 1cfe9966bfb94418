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
	
		#region Public Properties

		// *** COLOR ***
		[Description("The color used for this plot")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Color Color
		{
			// Base colour of the series, used while neither alarm applies.
			set{m_Color = value;}
		}
		// *** HIGHALARM ***
		[Description("The color used for this plot if the value is greater than the High Alarm Value, and High Alarm Enabled is true.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Color HighAlarmColor
		{
			// Used only while HighAlarmEnable is true and the value exceeds HighAlarmValue.
			set{m_HighAlarmColor = value;}
		}
		// *** HIGHALARMENABLE ***
		[Description("Determines if High Alarms are enabled for this plot.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public bool HighAlarmEnable
		{
			set{m_HighAlarmEnable = value;}
		}
		// *** HIGHALARMVALUE ***
		[Description("If the plot value is greater than the High Alarm Value, and High Alarm Enabled is true, the plot will be drawn with the High Alarm Color.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public double HighAlarmValue
		{
			// Stored as given, with no check against LowAlarmValue.
			set{m_HighAlarmValue = value;}
		}
		// *** LINEWIDTH ***
		[Description("The line width of this plot.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public int LineWidth
		{
			// Stored as given, with no range check, so zero or negative widths are kept.
			set{m_LineWidth = value;}
		}
		// *** LOWALARMCOLOR ***
		[Description("The color used for this plot if the value is less than the Low Alarm Value, and Low Alarm Enabled is true.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Color LowAlarmColor
		{
			// Used only while LowAlarmEnable is true and the value falls below LowAlarmValue.
			set{m_LowAlarmColor = value;}
		}
		// *** LOWALARMENABLE ***
		[Description("Determines if Low Alarms are enabled for this plot.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public bool LowAlarmEnable
		{
			set{m_LowAlarmEnable = value;}
		}
		// *** LOWALARMVALUE ***
		[Description("If the plot value is less than the Low Alarm Value, and Low Alarm Enabled is true, the plot will be drawn with the Low Alarm Color.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public double LowAlarmValue
		{
			// Stored as given, with no check against HighAlarmValue.
			set{m_LowAlarmValue = value;}
		}
		// *** NAME ***
		[Description("The name of the data series displayed by this plot. This name will be shown in the graph legend.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public string Name
		{
			// Shown in the graph legend for this series.
			set{m_Name =  value;}
		}
		// *** PLOTTYPE ***
		[Description("Determines the way the data series will be drawn.")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public PlotType PlotType
		{
			set{m_PlotType = value;}
		}
		// *** SYMBOL ***
		[Description("Determines the symbol style if the PlotType is Symbols or LineAndSymbols")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Symbol Symbol
		{
			// Applies only when PlotType is Symbols or LineAndSymbols.
			set{m_Symbol = value;}
		}
		// *** SYMBOLBITMAP ***
		[Description("Determines the symbol image to be drawn if the PlotType is Symbols or LineAndSymbols and Symbol is Custom")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Image SymbolBitmap
		{
			// Drawn only when Symbol is Custom. SetSymbol recolours this image.
			set{m_SymbolBitmap = value;}
		}
		// *** VISIBLE ***
		[Description("Determines whether the plot is visible or hidden")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public bool Visible
		{
			set{m_Visible = value;}
		}

		[Browsable(true),
		NotifyParentProperty(true),
		Description("The y axis that this plot uses")]
		public int YAxisIndex
		{
			// Index of the y axis this plot uses. It is stored without a bounds check.
			set{m_YAxisIndex = value;}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Recolours the symbol image with the given colour. Black is passed as the second colour.
		/// </summary>
		public void SetSymbol (Color color) {
			// With no image set, there is nothing to recolour and the call does nothing.
			if (null != m_SymbolBitmap) {
				Utils.SetImageColor(m_SymbolBitmap, this.m_SymbolBitmap.Width, this.m_SymbolBitmap.Height, color, Color.Black);
			}
		}

		#endregion Methods
	}
}
