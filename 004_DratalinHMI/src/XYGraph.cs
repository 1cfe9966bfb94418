using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Dratalin.HMI.Utilities;



namespace Dratalin.HMI
{
	/// <summary>
	/// X/Y line graph built on BaseGraph; data comes through the hidden value properties at run
	/// time.
	/// </summary>
	[
	DesignTimeVisible(true),
	Microsoft.CompactFramework.Design.DesktopCompatible(true)
	]

	public class XYGraph : BaseGraph
	{
		public XYGraph()
		{
		}


		/// <summary>
		/// Typed as object and hidden from designer code, so data arrays are assigned only in code.
		/// </summary>
		[
		Browsable(false),
		DescriptionAttribute("The data set containing an array of X values"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public object XValues
		{
			set
			{
			}
		}


		[
		Browsable(false),
		DescriptionAttribute("The data set containing an array of Y values"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public object YValues
		{
			set
			{
			}
		}
		
			
		[
		Browsable(false),
		DescriptionAttribute("The data set containing an array of X and Y values"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public object XYValues
		{
			set
			{
			}
		}
		


		/// <summary>
		/// Axis editing goes through the converter in the editor assembly, named by full string
		/// with version and key.
		/// </summary>
		[
		Browsable(true),
		CategoryAttribute("XYGraph Axes"),
		DescriptionAttribute("The XYGraph's Y-axis object"),
		TypeConverter
		(
			@"
				Dratalin.HMI.AxisTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			"
		)]

		public Axis YAxis
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("XYGraph Axes"),
		DescriptionAttribute("The XYGraph's X-axis object"),
		TypeConverter
		(
			@"
				Dratalin.HMI.AxisTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			"
		)]
		public Axis XAxis
		{
			set
			{
			}
		}
		


		/// <summary>
		/// No content serialization attribute is set here, unlike the chart's color and label
		/// arrays.
		/// </summary>
		[
		Browsable(true),
		CategoryAttribute("XYGraph Plots"),
		DescriptionAttribute("Array of chart's data series objects"),
		TypeConverter
		(
			@"
				System.ComponentModel.CollectionConverter, System,
				Version=2.0.0.0, Culture=neutral,
				PublicKeyToken=b77a5c561934e089
			"
		)]

		public Graph[] Graphs
		{
			set
			{
			}
		}


		#region Control overrides

		protected override void Dispose(bool all) {}
		protected override void RunBlock() {}
		protected override void OnMouseDown(MouseEventArgs e) {}
		protected override void OnMouseMove(MouseEventArgs e) {}
		protected override void DrawPlots(Graphics g) {}
		protected override void ApplyAutoScaling() {}
		#endregion

		#region Public methods
		protected void ApplyXAxisAutoScaling() {}
		/// <summary>
		/// Supplies sample data so the graph shows something in the designer before real values are
		/// set.
		/// </summary>
		protected void GenerateDesignTimeData() {}
		protected void ConfigureXAxis() {}
		#endregion
	}
}
