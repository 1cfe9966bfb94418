using System;
using System.Drawing;
using System.Collections;
using Microsoft.CompactFramework.Design;
using Microsoft.WindowsCE.Forms;

namespace Dratalin.GI
{
	/// <summary>
	/// Pairs a numeric position with the text shown there, for use as custom tick labels.
	/// </summary>
	public struct TickLabel
	{
		public double Value;
		public string Text;

		public TickLabel(double dbl, string str){Value = dbl; Text = str;}
	}

	/// <summary>
	/// Summary description for Axis.
	/// </summary>
	public class Axis:ViComponent
	{
		/// <summary>
		/// Length in pixels of a major tick; minor ticks are half as long.
		/// </summary>
		protected const int TickLength = 6;

		protected double m_MinValue;
		protected double m_MaxValue = 100;
		protected DateTime m_MinDateValue = DateTime.Today;
		protected DateTime m_MaxDateValue = DateTime.Today.AddDays(1);
		protected int m_MajorTickCount = 5;
		protected int m_MinorTickCount = 4;
		protected Color m_MinorTickColor = Color.Black;
		protected Color m_MajorTickColor = Color.Black;
		protected Color m_TickLabelColor = Color.Black;
		protected Font m_TickLabelFont = new Font("Arial", 8);
		protected LabelFormat m_LabelFormat;
		protected string m_DateTimeFormat = "HH:mm:ss";
		protected ArrayList m_Labels = new ArrayList();
		protected int m_LabelPrecision = 1;
		protected string m_Label = "";
		protected Font m_LabelFont = new Font("Arial", 8);
		protected Color m_LabelColor = Color.Black;
		protected AxisType m_AxisType;
		protected bool m_Visible = true;
		protected bool m_Log;

		/// <summary>
		/// Parameterless constructor, so the designer can create the axis with no arguments.
		/// </summary>
		public Axis(){}
		/// <summary>
		/// The argument order must match each property setter, because XAxis and YAxis pass the
		/// same list.
		/// </summary>
		public Axis(double minValue, double maxValue, DateTime minDateValue, DateTime maxDateValue, int majorTickCount, int minorTickCount, Color minorTickColor, Color majorTickColor, Color tickLabelColor, Color labelColor, Font tickLabelFont, Font labelFont, int labelPrecision, string dateTimeFormat, string label, LabelFormat labelFormat, AxisType axisType, bool visible)
		{
			MinValue = minValue;
			MaxValue = maxValue;
			MinDateValue = minDateValue;
			MaxDateValue = maxDateValue;
			MajorTickCount = majorTickCount;
			MinorTickCount = minorTickCount;
			MinorTickColor = minorTickColor;
			MajorTickColor = majorTickColor;
			TickLabelColor = tickLabelColor;
			LabelColor = labelColor;
			TickLabelFont = tickLabelFont;
			LabelFont = labelFont;
			LabelPrecision = labelPrecision;
			DateTimeFormat = dateTimeFormat;
			Label = label;
			LabelFormat = labelFormat;
			AxisType = axisType;
			Visible = visible;
		}
		

		/// <summary>
		/// These four members are virtual so XAxis and YAxis can override them and attach designer
		/// attributes.
		/// </summary>
		public virtual double MinValue{get{return m_MinValue;}set{m_MinValue = value; NotifyControl();}}

		
		public virtual DateTime MinDateValue{get{return m_MinDateValue;}set{m_MinDateValue = value; NotifyControl();}}

		
		public virtual double MaxValue{get{return m_MaxValue;}set{m_MaxValue = value; NotifyControl();}}

		
		public virtual DateTime MaxDateValue{get{return m_MaxDateValue;}set{m_MaxDateValue = value; NotifyControl();}}

		
		/// <summary>
		/// The members from here on are not virtual; a same-named member in a subclass hides this
		/// one, and base-typed access reaches this one instead.
		/// </summary>
		public int MajorTickCount{get{return m_MajorTickCount;}set{m_MajorTickCount = value; NotifyControl();}}

		
		public int MinorTickCount{get{return m_MinorTickCount;}set{m_MinorTickCount = value; NotifyControl();}}

		
		public Color MinorTickColor{get{return m_MinorTickColor;}set{m_MinorTickColor = value; NotifyControl();}}

		
		public Color MajorTickColor{get{return m_MajorTickColor;}set{m_MajorTickColor = value; NotifyControl();}}

		
		public Color TickLabelColor{get{return m_TickLabelColor;}set{m_TickLabelColor = value; NotifyControl();}}

		
		public Font TickLabelFont{get{return m_TickLabelFont;}set{m_TickLabelFont = value; NotifyControl();}}

		
		public LabelFormat LabelFormat{get{return m_LabelFormat;}set{m_LabelFormat = value; NotifyControl();}}

		
		public string  DateTimeFormat{get{return m_DateTimeFormat;}set{m_DateTimeFormat = value; NotifyControl();}}

		
		/// <summary>
		/// Holds the user-supplied labels used when LabelFormat selects custom labels.
		/// </summary>
		public ArrayList Labels{set{m_Labels = value; NotifyControl();}}

		
		public int LabelPrecision{get{return m_LabelPrecision;}set{m_LabelPrecision = value; NotifyControl();}}

		
		public string Label{get{return m_Label;}set{m_Label = value; NotifyControl();}}

		
		public Font LabelFont{get{return m_LabelFont;}set{m_LabelFont = value; NotifyControl();}}


		public Color LabelColor{get{return m_LabelColor;}set{m_LabelColor = value; NotifyControl();}}


		public AxisType AxisType{get{return m_AxisType;}set{m_AxisType = value; SetLogProperties(value == AxisType.Logarithmic); NotifyControl();}}


		public bool Visible{get{return m_Visible;}set{m_Visible = value; NotifyControl();}}

		#region Protected methods
		


		
		/// <summary>
		/// Called to switch the axis into or out of logarithmic behaviour.
		/// </summary>
		protected void SetLogProperties(bool val){m_Log = val;}
		#endregion

		#region Scale
		/// <summary>
		/// The scale in use: the date range as OLE dates when LabelFormat is DateTime, else the
		/// numeric range.
		/// </summary>
		internal double Min{get{return m_LabelFormat == LabelFormat.DateTime ? m_MinDateValue.ToOADate() : m_MinValue;}}

		internal double Max{get{return m_LabelFormat == LabelFormat.DateTime ? m_MaxDateValue.ToOADate() : m_MaxValue;}}

		/// <summary>
		/// Sets the scale in use (see Min) without notifying the control, for autoscale, zoom and
		/// scrolling.
		/// </summary>
		internal void SetRange(double min, double max)
		{
			if (m_LabelFormat == LabelFormat.DateTime)
			{
				m_MinDateValue = DateTime.FromOADate(min);
				m_MaxDateValue = DateTime.FromOADate(max);
			}
			else
			{
				m_MinValue = min;
				m_MaxValue = max;
			}
		}

		/// <summary>
		/// Maps a value to a pixel: start is the pixel of Min and start + length the pixel of Max
		/// (reversed when Inverted, in decades when Logarithmic).
		/// </summary>
		internal float ValueToPixel(double v, float start, float length)
		{
			double min = Min, max = Max;
			if (m_Log)
			{
				v = Math.Log10(v);
				min = Math.Log10(min);
				max = Math.Log10(max);
			}
			double f = (v - min) / (max - min);
			return (float)(start + (m_AxisType == AxisType.Inverted ? 1 - f : f) * length);
		}

		internal double PixelToValue(float p, float start, float length)
		{
			double f = (p - start) / length;
			if (m_AxisType == AxisType.Inverted)
				f = 1 - f;
			if (m_Log)
				return Math.Pow(10, Math.Log10(Min) + f * (Math.Log10(Max) - Math.Log10(Min)));
			return Min + f * (Max - Min);
		}

		/// <summary>
		/// The major tick values (MajorTickCount intervals, or the powers of ten when Logarithmic),
		/// or with minor the values of the MinorTickCount ticks inside each interval (2..9 times
		/// each power of ten when Logarithmic).
		/// </summary>
		internal double[] TickValues(bool minor)
		{
			ArrayList list = new ArrayList();
			if (m_Log)
			{
				for (double d = Math.Pow(10, Math.Floor(Math.Log10(Min))); d > 0 && d <= Max; d *= 10)
					for (int k = minor ? 2 : 1; k <= (minor ? 9 : 1); k++)
						if (d * k >= Min && d * k <= Max)
							list.Add(d * k);
			}
			else
			{
				double step = (Max - Min) / m_MajorTickCount;
				for (int i = 0; i <= m_MajorTickCount; i++)
					for (int j = minor ? 1 : 0; j <= (minor && i < m_MajorTickCount ? m_MinorTickCount : 0); j++)
						list.Add(Min + step * (i + (double)j / (m_MinorTickCount + 1)));
			}
			return (double[])list.ToArray(typeof(double));
		}

		/// <summary>
		/// The tick label text of a value: an OLE date in DateTimeFormat, or the number with
		/// LabelPrecision decimals.
		/// </summary>
		internal string FormatValue(double v)
		{
			if (m_LabelFormat == LabelFormat.DateTime)
				return DateTime.FromOADate(v).ToString(m_DateTimeFormat);
			return v.ToString("F" + m_LabelPrecision);
		}

		/// <summary>
		/// The tick labels: the custom Labels, or each major tick value as text (with centered, the
		/// middle of each major interval).
		/// </summary>
		protected ArrayList GetTickLabels(bool centered)
		{
			if (m_LabelFormat == LabelFormat.Custom)
				return m_Labels;
			ArrayList list = new ArrayList();
			double[] t = TickValues(false);
			for (int i = 0; i < t.Length - (centered ? 1 : 0); i++)
			{
				double v = centered ? (t[i] + t[i + 1]) / 2 : t[i];
				list.Add(new TickLabel(v, FormatValue(v)));
			}
			return list;
		}

		/// <summary>
		/// The height (XAxis) or width (YAxis) the ticks, tick labels and Label take; 0 when hidden.
		/// </summary>
		internal int GetSize(Graphics gr)
		{
			if (!m_Visible)
				return 0;
			int size = TickLength + 2 + (m_Label == "" ? 0 : m_LabelFont.Height + 2);
			if (!(this is YAxis))
				return size + m_TickLabelFont.Height;
			float width = 0;
			foreach (TickLabel tl in GetTickLabels(false))
				width = Math.Max(width, gr.MeasureString(tl.Text, m_TickLabelFont).Width);
			return size + (int)Math.Ceiling(width);
		}

		/// <summary>
		/// Draws the axis line at edge along start..start + length, with the major and minor ticks
		/// pointing away from the plot (dir 1: down or right, -1: left).
		/// </summary>
		protected void DrawTicks(Graphics gr, float edge, int dir, float start, float length, bool vertical)
		{
			using (Pen major = new Pen(m_MajorTickColor), minor = new Pen(m_MinorTickColor))
			{
				for (int m = 0; m < 2; m++)
					foreach (double v in TickValues(m == 1))
					{
						float p = ValueToPixel(v, start, length), end = edge + dir * (m == 1 ? TickLength / 2 : TickLength);
						if (vertical)
							gr.DrawLine(m == 1 ? minor : major, edge, p, end, p);
						else
							gr.DrawLine(m == 1 ? minor : major, p, edge, p, end);
					}
				if (vertical)
					gr.DrawLine(major, edge, start, edge, start + length);
				else
					gr.DrawLine(major, start, edge, start + length, edge);
			}
		}
		#endregion
		
	}
}
