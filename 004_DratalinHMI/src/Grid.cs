/*
 * Holds a visibility flag and a colour for one set of grid lines, and draws them across a plot
 * rectangle at the tick values of two axes when the owning chart calls Draw. Each setter stores
 * its value and then calls NotifyControl.
 */
using System;
using System.Drawing;
using System.ComponentModel;



namespace Dratalin.HMI
{
	[
	DesignTimeVisible(true),
	TypeConverter
	(
		@"
			System.ComponentModel.ExpandableObjectConverter, System,
			Version=2.0.0.0, Culture=neutral,
			PublicKeyToken=b77a5c561934e089
		"
	),
	Microsoft.CompactFramework.Design.DesktopCompatible(true)
	]

	public class Grid : ViComponent
	{
		private bool myVisible = true;
		private Color myColor = Color.LightGray;

		public Grid()
		{
		}


		public Grid(Boolean Show, Color col)
		{
			myVisible = Show;
			myColor = col;
		}


		[
		Browsable(true),
		DescriptionAttribute("Determines whether the grid is visible or hidden"),
		CategoryAttribute("Appearance"),
		]

		public bool Visible
		{
			set
			{
				myVisible = value;
				NotifyControl();
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The color of the grid"),
		CategoryAttribute("Appearance"),
		]

		public Color Color
		{
			set
			{
				myColor = value;
				NotifyControl();
			}
		}


		/// <summary>
		/// Draws the grid lines across the plot area at the ticks of both axes: at their major
		/// ticks, or at all ticks for a minor grid.
		/// </summary>
		internal void Draw(Graphics g, Rectangle plotRect, Axis x, Axis y, bool minor)
		{
			// A hidden grid draws nothing, not even at major ticks.
			if (!myVisible)
				return;
			using (Pen pen = new Pen(myColor))
			{
				foreach (double v in x.TickValues(minor))
				{
					// ValueToPixel maps the tick value into the plot rectangle; each X tick gets a
					// vertical line spanning the full plot height.
					float px = x.ValueToPixel(v, plotRect);
					g.DrawLine(pen, px, plotRect.Top, px, plotRect.Bottom);
				}
				foreach (double v in y.TickValues(minor))
				{
					// Each Y tick gets a horizontal line spanning the full plot width.
					float py = y.ValueToPixel(v, plotRect);
					g.DrawLine(pen, plotRect.Left, py, plotRect.Right, py);
				}
			}
		}
	}
}
