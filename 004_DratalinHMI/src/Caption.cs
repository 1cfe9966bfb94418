using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dratalin.HMI
{
	#region CaptionPlacement
	/// <summary>
	/// Summary description for CaptionPlacement.
	/// </summary>
	public enum CaptionPlacement
	{
		/// <summary>
		/// Outer, Inner and plain placements are separate members; Placement stores any of them
		/// without checking.
		/// </summary>
		TopOuter,
		Top,
		BottomInner,
		Bottom,
		LeftOuter,
		Left,
		RightInner,
		Right
	}
	#endregion 

	#region Caption
	/// <summary>
	/// Summary description for Caption.
	/// </summary>
	[TypeConverter("\r\n\t\t\tDratalin.HMI.CaptionConverter, MwInstrumentationEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t")]
    [Microsoft.CompactFramework.Design.DesktopCompatible(true)]
    [System.ComponentModel.DesignTimeVisible(true)]
    public partial class Caption : TextDisplay
	{
		#region Constructors
		public Caption() : base()
		{
		}		

		/// <summary>
		/// Writes straight into the inherited Text object, so Text must already exist when base()
		/// returns.
		/// </summary>
		public Caption
			(
			bool			iVisible,
			CaptionPlacement iPlacement,
			string			iText,
			Font			iFont,
			Color			iColor
			) : base()
		{
			Visible = iVisible;
			Placement = iPlacement;
			Text.Text = iText;
			Text.Font = iFont;
			Text.Color = iColor;
		}
		#endregion

		#region Properties
		[Category("Appearance")]
		[Description("Determines where the caption will be placed in the control")]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		public CaptionPlacement Placement
		{
			set{this.myPlacement = value;}
		}	
		#endregion
	}
	#endregion
}
