using System;
using System.Drawing;
using System.ComponentModel;



namespace Dratalin.HMI
{
	/// <summary>
	/// ExpandableObjectConverter lets the grid's Visible and Color be edited inline under MajorGrid
	/// or MinorGrid.
	/// </summary>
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
		public Grid()
		{
		}


		/// <summary>
		/// Sets visibility and color at once, as used for major and minor grids.
		/// </summary>
		public Grid(Boolean Show, Color col)
		{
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
			}
		}
	}
}
