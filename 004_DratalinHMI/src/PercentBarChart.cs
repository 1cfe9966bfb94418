using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.WindowsCE.Forms;



namespace Dratalin.HMI
{
	/// <summary>
	/// Design-time description only: every member body is empty, so this file carries attributes
	/// for the designer and nothing runs here.
	/// </summary>
	[
	DesignTimeVisible(true),
	DefaultProperty("DataLabels"),
	Microsoft.CompactFramework.Design.DesktopCompatible(true)
	]
	public class PercentBarChart : Control
	{
		public PercentBarChart()
		{
		}


		[
		Browsable(false),
		DescriptionAttribute("The percent bar chart's bar values"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]

		public double[] Values
		{
			// The property has no getter, so the designer can assign values but never reads them
			// back; hidden serialization keeps runtime data out of generated form code.
			set
			{
			}
		}

		public Color BackgroundGradientColor
		{
			set
			{
			}
		}

		/// <summary>
		/// No attributes, so the designer falls back to its defaults for browsing and serialization
		/// of this and BackgroundGradientColor.
		/// </summary>
		public Gradient BackgroundGradient
		{
			set
			{
			}
		}

		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The control's border style"),
		]

		public BorderStyle BorderStyle
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The color of the control's border, if any. The default is Black"),
		]

		public Color BorderColor
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray"),
		]

		public Color BorderShadowColor
		{
			set
			{
			}
		}


		/// <summary>
		/// The DefaultValue must stay a short matching the property type, or the designer treats
		/// every value as changed and serializes it.
		/// </summary>
		[
		Browsable(true),
		DefaultValue(typeof(short), "1"),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The control's border width"),
		]

		public short BorderSize
		{
			set
			{
			}
		}


		/// <summary>
		/// Hidden from the property grid; the caption and labels take their own fonts instead.
		/// </summary>
		[
		Browsable(false)
		]

		public override Font Font
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The control caption's color. The default is black."),
		]

		public Color CaptionColor
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The control caption's font."),
		]

		public Font CaptionFont
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The control caption's placement. The default is Top"),
		]

		public CaptionPlacement CaptionPlacement
		{
			set
			{
			}
		}


		/// <summary>
		/// With an empty default, only a non-empty caption is written into designer code.
		/// </summary>
		[
		Browsable(true),
		DefaultValue(typeof(string), ""),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The control caption's text"),
		]

		public string CaptionText
		{
			set
			{
			}
		}


		[
		Browsable(true),
		DefaultValue(typeof(bool), "false"),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The control caption's visibility. The default is false"),
		]

		public bool CaptionVisible
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The font used for chart labels"),
		]

		public Font LabelFont
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The color used for the chart labels"),
		]

		public Color LabelColor
		{
			set
			{
			}
		}


		/// <summary>
		/// Content serialization plus CollectionConverter lets the designer edit the array element
		/// by element; the converter is named by assembly string because this metadata cannot
		/// reference desktop designer types directly.
		/// </summary>
		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The colors used for the chart bars"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		TypeConverter
		(
			@"
				System.ComponentModel.CollectionConverter, System,
				Version=2.0.0.0, Culture=neutral,
				PublicKeyToken=b77a5c561934e089
			"
		)]

		public Color[] BarColors
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The series labels used for the chart bars"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		TypeConverter
		(
			@"
				System.ComponentModel.CollectionConverter, System,
				Version=2.0.0.0, Culture=neutral,
				PublicKeyToken=b77a5c561934e089
			"
		)]

		public string[] DataLabels
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("If true, data series labels will be displayed"),
		DefaultValue(typeof(bool), "false"),
		]

		public bool ShowDataLabels
		{
			set
			{
			}
		}


		/// <summary>
		/// Default true here, while ShowValues and ShowDataLabels default to false; keep these in
		/// step with the constructor's real initial values.
		/// </summary>
		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("If true, data series values will be displayed as percentages"),
		DefaultValue(typeof(bool), "true")
		]

		public bool ShowPercentValues
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("If true, data series values will be displayed"),
		DefaultValue(typeof(bool), "false")
		]
		
		public bool ShowValues
		{
			set
			{
			}
		}


		#region Control methods

		protected override void Dispose(bool All) {}
		protected override void OnResize(EventArgs e) {}
		protected override void OnPaintBackground(PaintEventArgs e) {}
		protected override void OnPaint(PaintEventArgs e) {}

		#endregion

		#region Public methods

		/// <summary>
		/// Despite the region name, this is protected and only reachable from derived controls.
		/// </summary>
		protected void DrawChart(Graphics g, Rectangle PlotRect) {}
		#endregion
	}
}
