/*
 * An abstract chart control that paints through a PaintBuffer. It clears the buffer, draws the
 * border and the caption, then splits what is left into a plot rectangle, a Y axis band on its
 * left and an X axis band below it. Grids, the plot frame and the axes are drawn next, and the
 * plots last, clipped to the plot rectangle. A subclass must assign myXAxis and myYAxis before the
 * first paint, because OnPaint and DrawGrids use both. Property setters store a value and call
 * Invalidate; AutoScale and RunBlock first call the virtual ApplyAutoScaling, which does nothing
 * here.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Microsoft.WindowsCE.Forms;



namespace Dratalin.HMI
{
	[
	DefaultProperty("Caption")
	]

	public abstract class BaseGraph : Control
	{
		private BorderStyle myBorderStyle = BorderStyle.FixedSingle;
		private Color myBorderColor = Color.Black, myBorderShadowColor = Color.LightGray, myPlotBackgroundColor = Color.White;
		private short myBorderSize = 1;
		/// <summary>
		/// Starts hidden with empty text; the Caption setter switches visibility from the text it
		/// is given.
		/// </summary>
		private Caption myCaption = new Caption(false, CaptionPlacement.Top, "", Control.DefaultFont, Color.Black);
		private Grid myMajorGrid, myMinorGrid;
		/// <summary>
		/// Set up again on every paint with the screen Graphics and the client rectangle, drawn
		/// into, then flushed at the end of OnPaint.
		/// </summary>
		private PaintBuffer myBuffer = new PaintBuffer();
		/// <summary>
		/// Protected so a subclass's ApplyAutoScaling can check whether auto scaling is on.
		/// </summary>
		protected AutoScale autoScale = AutoScale.Auto;

		/// <summary>
		/// The chart's axes, laid out beside the plot area when painting.
		/// </summary>
		protected internal Axis myXAxis, myYAxis;

		/// <summary>
		/// The part of the control left for the axes and plot area; DrawCaption takes its band off it.
		/// </summary>
		protected Rectangle myArea;

		/// <summary>
		/// Colours of the bars and slices when none are given.
		/// </summary>
		internal static readonly Color[] DefaultColors = { Color.RoyalBlue, Color.Firebrick, Color.ForestGreen, Color.Orange, Color.MediumPurple, Color.Teal };

		/// <summary>
		/// The grids go through their setters so Own ties each one to this control; the minor grid
		/// starts hidden.
		/// </summary>
		public BaseGraph()
		{
			MajorGrid = new Grid(true, Color.LightGray);
			MinorGrid = new Grid(false, Color.Gainsboro);
		}

		/// <summary>
		/// Makes the graph the owner of a part, so the part's changes repaint it.
		/// </summary>
		protected void Own(ViComponent part)
		{
			part.ControlRef = this;
			Invalidate();
		}

		/// <summary>
		/// A row of a data set.
		/// </summary>
		protected static double[] Row(double[,] data, int row)
		{
			// GetLength(1) is the column count, so for a 3x5 array Row(data, 1) returns the five
			// values data[1,0] to data[1,4].
			double[] r = new double[data.GetLength(1)];
			for (int i = 0; i < r.Length; i++)
				r[i] = data[row, i];
			return r;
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
				myBorderStyle = value;
				Invalidate();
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
				myBorderColor = value;
				Invalidate();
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
				myBorderShadowColor = value;
				Invalidate();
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
				myBorderSize = value;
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
			}
		}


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
				myCaption.Text.Text = value;
				// Empty text hides the caption and any other text shows it, so setting the text
				// alone decides visibility.
				myCaption.Visible = value != "";
				Invalidate();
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
				myPlotBackgroundColor = value;
				Invalidate();
			}
		}
		


		[
		Browsable(true),
		CategoryAttribute("Appearance"),
		DescriptionAttribute("Y Axis auto scaling options"),
		]
		public AutoScale AutoScale
		{
			set
			{
				autoScale = value;
				// Rescales before invalidating so the next paint uses the new axis ranges.
				ApplyAutoScaling();
				Invalidate();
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
				myMajorGrid = value;
				// Own sets the grid's ControlRef, so a null grid throws there.
				Own(value);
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
				myMinorGrid = value;
				Own(value);
			}
		}


		#region Control methods
		protected override void Dispose(bool all) { base.Dispose(all); }
		/// <summary>
		/// Left empty because OnPaint clears the whole buffer with BackColor itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {}

		/// <summary>
		/// Draws border and caption, lays the axes out beside the plot area, then draws the grids,
		/// axes and plots (clipped to the plot area).
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (Width <= 0 || Height <= 0)
				return;
			myBuffer.Init(e.Graphics, ClientRectangle);
			Graphics g = myBuffer.Graphics;
			g.Clear(BackColor);
			// DrawBorder returns the area inside the border; DrawCaption then takes the caption
			// band off it, and the layout below works from what remains.
			myArea = DrawPanel.DrawBorder(g, ClientRectangle, myBorderStyle, myBorderColor, myBorderShadowColor, myBorderSize);
			DrawCaption(g);
			// the X axis's end labels reach half their width beside the plot
			int half = (int)Math.Ceiling(myXAxis.LabelWidth(g) / 2), margin = Font.Height;
			int left = Math.Max(myYAxis.GetSize(g), half), bottom = myXAxis.GetSize(g), right = Math.Max(margin, half);
			// Example: with myArea (0,0,200,150), Y axis size 30, X label half-width 10, X axis
			// size 18 and font height 13, left=30, right=13 and bottom=18. That gives plotRect
			// (32,13,155,117), with a 2-pixel gap after the Y axis band and a font-height gap at
			// the top.
			Rectangle plotRect = new Rectangle(myArea.Left + left + 2, myArea.Top + margin, myArea.Width - left - 2 - right, myArea.Height - bottom - margin - 2);
			// The Y band shares the plot's height and the X band its width, so axis ticks line up
			// with the grid lines drawn in the plot.
			myYAxis.Bounds = new Rectangle(myArea.Left + 2, plotRect.Top, left, plotRect.Height);
			myXAxis.Bounds = new Rectangle(plotRect.Left, plotRect.Bottom, plotRect.Width, bottom);
			using (Brush b = new SolidBrush(myPlotBackgroundColor))
				g.FillRectangle(b, plotRect);
			// Grids go before the frame, axes and plots so that everything else lies over the grid
			// lines.
			DrawGrids(g, plotRect);
			using (Pen pen = new Pen(ForeColor))
				g.DrawRectangle(pen, plotRect);
			DrawXAxis(g);
			DrawYAxis(g);
			// The clip keeps plot lines from spilling onto the axes and border; ResetClip
			// afterwards leaves the buffer's Graphics unclipped for the flush.
			g.SetClip(plotRect);
			DrawPlots(g);
			g.ResetClip();
			myBuffer.Flush();
		}

		protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }
		#endregion

		#region Public methods
		/// <summary>
		/// Public entry point that runs the virtual RunBlock, so subclass overrides apply.
		/// </summary>
		public void Operate() { RunBlock(); }

		/// <summary>
		/// Auto scales and repaints.
		/// </summary>
		protected virtual void RunBlock()
		{
			ApplyAutoScaling();
			Invalidate();
		}
		protected void GenerateDataEvents() {}
		protected override void OnMouseDown(MouseEventArgs e) {}
		protected override void OnMouseMove(MouseEventArgs e) {}
		/// <summary>
		/// Any sub-component change repaints the whole control, whatever its type.
		/// </summary>
		public void SubComponentChanged(Type t) { Invalidate(); }
		protected virtual void ApplyAutoScaling() {}
		/// <summary>
		/// An override must still shrink myArea, because OnPaint lays out the axes and plot from it
		/// after this call.
		/// </summary>
		protected virtual void DrawCaption(Graphics g) { myArea = myCaption.Draw(g, myArea); }
		protected virtual void DrawYAxis(Graphics g) { myYAxis.Draw(g); }
		protected virtual void DrawXAxis(Graphics g) { myXAxis.Draw(g); }
		protected virtual void DrawGrids(Graphics g, Rectangle PlotRect)
		{
			// The minor grid (all ticks) goes first and the major grid over it, so major lines
			// show where the two coincide.
			myMinorGrid.Draw(g, PlotRect, myXAxis, myYAxis, true);
			myMajorGrid.Draw(g, PlotRect, myXAxis, myYAxis, false);
		}
		protected virtual void DrawPlots(Graphics g) {}
		#endregion
	}
}
