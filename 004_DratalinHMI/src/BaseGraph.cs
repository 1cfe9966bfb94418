using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Microsoft.WindowsCE.Forms;



namespace Dratalin.HMI
{
	/// <summary>
	/// Abstract base for graph controls; holds border, caption, plot background, scaling and grids
	/// shared by derived graphs.
	/// </summary>
	[
	DefaultProperty("Caption")
	]

	public abstract class BaseGraph : Control
	{
		public BaseGraph()
		{
		}


		[
		Browsable(true),
		DescriptionAttribute("The control's border style"),
		CategoryAttribute("Appearance")
		]

		public BorderStyle BorderStyle
		{
			set
			{
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The color of the control's border, if any. The default is Black"),
		CategoryAttribute("Appearance")
		]

		public Color BorderColor
		{
			set
			{
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray"),
		CategoryAttribute("Appearance")
		]

		public Color BorderShadowColor
		{
			set
			{
			}
		}


		[
		Browsable(true),
		DefaultValue(typeof(short), "1"),
		DescriptionAttribute("The control's border width"),
		CategoryAttribute("Appearance")
		]
		public short BorderSize
		{
			set
			{
			}
		}


		/// <summary>
		/// Hidden from the property grid; the caption and axes are drawn without this font.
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


		/// <summary>
		/// Caption is the default property and an empty string is not serialized.
		/// </summary>
		[
		Browsable(true),
		DefaultValue(typeof(string), ""),
		DescriptionAttribute("The control's caption"),
		CategoryAttribute("Appearance")
		]
		public string Caption
		{
			set
			{
			}
		}
		


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("The background color of the plot area")
		]

		public Color PlotBackgroundColor
		{
			set
			{
			}
		}
		


		/// <summary>
		/// AutoScale drives only the Y axis per its description; XYGraph adds its own X scaling.
		/// </summary>
		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("Y Axis auto scaling options"),
		]
		public AutoScale AutoScale
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("Major grid object"),
		]

		public Grid MajorGrid
		{
			set
			{
			}
		}


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("Minor grid object"),
		]

		public Grid MinorGrid
		{
			set
			{
			}
		}


		#region Control methods
		protected override void Dispose(bool all) {}
		protected override void OnPaintBackground(PaintEventArgs e) {}
		protected override void OnPaint(PaintEventArgs e) {}
		protected override void OnResize(EventArgs e) {}
		#endregion

		#region Public methods
		/// <summary>
		/// Public entry point, while RunBlock is the overridable step that derived graphs replace.
		/// </summary>
		public void Operate() {}
		protected virtual void RunBlock() {}
		protected void GenerateDataEvents() {}
		protected override void OnMouseDown(MouseEventArgs e) {}
		protected override void OnMouseMove(MouseEventArgs e) {}
		/// <summary>
		/// Called with the type of a changed sub-component such as a Grid, so the graph can react.
		/// </summary>
		public void SubComponentChanged(Type t) {}
		protected virtual void ApplyAutoScaling() {}
		protected virtual void DrawCaption(Graphics g) {}
		protected virtual void DrawYAxis(Graphics g) {}
		protected virtual void DrawXAxis(Graphics g) {}
		protected virtual void DrawGrids(Graphics g, Rectangle PlotRect) {}
		protected virtual void DrawPlots(Graphics g) {}
		#endregion
	}
}
