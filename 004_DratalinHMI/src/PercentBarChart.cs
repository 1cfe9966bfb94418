/*
 * Draws one bar per value, side by side. Each bar's height is its share of the sum of all values,
 * times the plot height less one label line, and a text above it shows its label, value and
 * percentage as the Show settings choose. A MeterFrame holds the border, background gradient and
 * caption settings; OnPaint hands it DrawChart as the callback that fills the plot rectangle. Each
 * property setter stores into a field or into the frame, then invalidates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.WindowsCE.Forms;



namespace Dratalin.HMI
{
	/// <summary>
	/// Bars of the Values, each as high as its share of their total.
	/// </summary>
	[
	DesignTimeVisible(true),
	DefaultProperty("DataLabels"),
	Microsoft.CompactFramework.Design.DesktopCompatible(true)
	]
	public class PercentBarChart : Control
	{
		/// <summary>
		/// Starts empty, so an unset chart has total 0 and draws no bars.
		/// </summary>
		private double[] myValues = new double[0];
		private Color myLabelColor = Color.Black;
		/// <summary>
		/// The caption starts hidden and empty until CaptionVisible and CaptionText are set.
		/// </summary>
		private MeterFrame myFrame = new MeterFrame { BorderStyle = BorderStyle.FixedSingle, Caption = new Caption(false, CaptionPlacement.Top, "", Control.DefaultFont, Color.Black) };
		private Font myLabelFont = Control.DefaultFont;
		/// <summary>
		/// Refers to the same array as BaseGraph.DefaultColors, not a copy.
		/// </summary>
		private Color[] myBarColors = BaseGraph.DefaultColors;
		private string[] myDataLabels;
		private bool myShowDataLabels, myShowPercentValues = true, myShowValues;

		public PercentBarChart()
		{
		}

		/// <summary>
		/// The text shown with value i: its data label, the value and its percentage of total, as
		/// the Show settings say (shared with PieChart).
		/// </summary>
		internal static string DataText(string[] labels, bool showLabels, bool showValues, bool showPercent, double[] values, int i, double total)
		{
			// A label is added only when labels are shown, the array is non-null and it has an
			// entry for i, so a short label array leaves the later bars unlabelled; Trim drops the
			// trailing space left when no percentage follows.
			string s = showLabels && labels != null && i < labels.Length ? labels[i] + " " : "";
			if (showValues)
				s += values[i] + " ";
			if (showPercent)
				s += (100 * values[i] / total).ToString("F0") + "%";
			return s.Trim();
		}


		[
		Browsable(false),
		DescriptionAttribute("The percent bar chart's bar values"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]

		public double[] Values
		{
			set
			{
				// Must not be null, because DrawChart iterates it.
				myValues = value;
				Invalidate();
			}
		}

		public Color BackgroundGradientColor
		{
			set
			{
				myFrame.BackgroundGradientColor = value;
				Invalidate();
			}
		}

		public Gradient BackgroundGradient
		{
			set
			{
				myFrame.BackgroundGradient = value;
				Invalidate();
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
				myFrame.BorderStyle = value;
				Invalidate();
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
				myFrame.BorderColor = value;
				Invalidate();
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
				myFrame.BorderShadowColor = value;
				Invalidate();
			}
		}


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
				myFrame.BorderSize = value;
				Invalidate();
			}
		}


		[
		Browsable(false)
		]

		public override Font Font
		{
			set
			{
				base.Font = value;
				Invalidate();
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
				myFrame.Caption.Color = value;
				Invalidate();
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
				myFrame.Caption.Font = value;
				Invalidate();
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
				myFrame.Caption.Placement = value;
				Invalidate();
			}
		}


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
				myFrame.Caption.Text.Text = value;
				Invalidate();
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
				myFrame.Caption.Visible = value;
				Invalidate();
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
				myLabelFont = value;
				Invalidate();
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
				myLabelColor = value;
				Invalidate();
			}
		}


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
				// Needs at least one colour, because DrawChart indexes it with i % Length; colours
				// repeat when there are more values than colours.
				myBarColors = value;
				Invalidate();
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
				myDataLabels = value;
				Invalidate();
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
				myShowDataLabels = value;
				Invalidate();
			}
		}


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
				myShowPercentValues = value;
				Invalidate();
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
				myShowValues = value;
				Invalidate();
			}
		}


		#region Control methods

		protected override void Dispose(bool All) { base.Dispose(All); }
		protected override void OnResize(EventArgs e) { Invalidate(); }
		protected override void OnPaintBackground(PaintEventArgs e) {}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The frame receives DrawChart as the callback that draws inside it.
			myFrame.Paint(e, this, DrawChart);
		}

		#endregion

		#region Public methods

		protected void DrawChart(Graphics g, Rectangle PlotRect)
		{
			// One bar per value side by side, its height its share of the total, its text above it
			double total = 0;
			foreach (double v in myValues)
				total += v;
			// Also covers an empty array and values that cancel out, such as {2,-2}; in every such
			// case nothing is drawn and no division by zero occurs.
			if (total == 0)
				return;
			int textHeight = myLabelFont.Height;
			// Example: a 200x100 plot, 4 values and text height 13 give slots 50 wide and full =
			// 87, so the tallest possible bar still leaves room for its text.
			float w = PlotRect.Width / (float)myValues.Length, full = PlotRect.Height - textHeight;
			// Centres each text horizontally within its slot.
			StringFormat f = new StringFormat();
			f.Alignment = StringAlignment.Center;
			using (Brush text = new SolidBrush(myLabelColor))
				for (int i = 0; i < myValues.Length; i++)
				{
					// Example: values {1,1,2}, total 4, full 87: the third bar is 43.5 high and
					// starts at Left + 100.
					float h = (float)(full * myValues[i] / total), x = PlotRect.Left + w * i;
					using (Brush b = new SolidBrush(myBarColors[i % myBarColors.Length]))
						g.FillRectangle(b, x + w * 0.15f, PlotRect.Bottom - h, w * 0.7f, h);
					// The text box spans the slot width and one line of height, placed just above
					// the bar's top.
					g.DrawString(DataText(myDataLabels, myShowDataLabels, myShowValues, myShowPercentValues, myValues, i, total), myLabelFont, text, new RectangleF(x, PlotRect.Bottom - h - textHeight, w, textHeight), f);
				}
		}
		#endregion
	}
}
