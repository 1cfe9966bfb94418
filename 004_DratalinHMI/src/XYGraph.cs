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
		private Graph[] myGraphs;

		public XYGraph()
		{
			XAxis = new Axis(AxisPlacement.Bottom);
			YAxis = new Axis(AxisPlacement.Left);
			Graphs = new Graph[] { new Graph(Color.Blue, true) };
		}

		/// <summary>
		/// Gives graph i, and those after it, the rows of data from row first on as their Y values.
		/// </summary>
		private void SetYRows(double[,] data, int first)
		{
			for (int i = 0; i < myGraphs.Length && i + first < data.GetLength(0); i++)
				myGraphs[i].Y = Row(data, i + first);
		}


		/// <summary>
		/// Typed as object and hidden from designer code, so data arrays are assigned only in code.
		/// A double[] gives every graph its X values.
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
				foreach (Graph graph in myGraphs)
					graph.X = (double[])value;
				RunBlock();
			}
		}


		[
		Browsable(false),
		DescriptionAttribute("The data set containing an array of Y values"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public object YValues
		{
			// A double[] holds the first graph's Y values, a double[,] one row for each graph.
			set
			{
				if (value is double[,])
					SetYRows((double[,])value, 0);
				else
					myGraphs[0].Y = (double[])value;
				RunBlock();
			}
		}
		
			
		[
		Browsable(false),
		DescriptionAttribute("The data set containing an array of X and Y values"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public object XYValues
		{
			// A double[,]: row 0 holds the X values of all graphs, each further row the Y values of one graph.
			set
			{
				double[,] data = (double[,])value;
				foreach (Graph graph in myGraphs)
					graph.X = Row(data, 0);
				SetYRows(data, 1);
				RunBlock();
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
				myYAxis = value;
				Own(value);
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
				myXAxis = value;
				ConfigureXAxis();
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
				myGraphs = value;
				foreach (Graph graph in value)
				{
					graph.Owner = this;
					graph.Plot_Rebuild += delegate { Invalidate(); };
					graph.Plot_Redraw += delegate { Invalidate(); };
				}
				Invalidate();
			}
		}


		#region Control overrides

		protected override void Dispose(bool all) { base.Dispose(all); }
		protected override void RunBlock() { base.RunBlock(); }
		protected override void OnMouseDown(MouseEventArgs e) {}
		protected override void OnMouseMove(MouseEventArgs e) {}

		protected override void DrawPlots(Graphics g)
		{
			if (DesignMode && myGraphs.Length > 0 && myGraphs[0].X.Length == 0)
				GenerateDesignTimeData();
			foreach (Graph graph in myGraphs)
				graph.Draw(g);
		}

		/// <summary>
		/// With AutoScale on, fits the Y axis and then the X axis to the values of all graphs.
		/// </summary>
		protected override void ApplyAutoScaling()
		{
			if (autoScale != AutoScale.Auto)
				return;
			double min = double.MaxValue, max = double.MinValue;
			foreach (Graph graph in myGraphs)
				WaveForm.Range(graph.Y, 0, ref min, ref max);
			myYAxis.Fit(min, max);
			ApplyXAxisAutoScaling();
		}
		#endregion

		#region Public methods
		protected void ApplyXAxisAutoScaling()
		{
			double min = double.MaxValue, max = double.MinValue;
			foreach (Graph graph in myGraphs)
				WaveForm.Range(graph.X, 0, ref min, ref max);
			myXAxis.Fit(min, max);
		}

		/// <summary>
		/// Supplies sample data so the graph shows something in the designer before real values are
		/// set.
		/// </summary>
		protected void GenerateDesignTimeData()
		{
			double[,] data = new double[2, 21];
			for (int i = 0; i <= 20; i++)
			{
				data[0, i] = i;
				data[1, i] = Math.Sin(i * Math.PI / 10);
			}
			XYValues = data;
		}

		/// <summary>
		/// Puts the X axis below the plot area and makes the graph its owner.
		/// </summary>
		protected void ConfigureXAxis()
		{
			myXAxis.Placement = AxisPlacement.Bottom;
			Own(myXAxis);
		}
		#endregion
	}
}
