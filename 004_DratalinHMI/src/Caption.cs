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

		private CaptionPlacement myPlacement = CaptionPlacement.Top;

		/// <summary>
		/// A caption is the text display of itself: Text.Text, Text.Font and Text.Color set its own text,
		/// font and colour.
		/// </summary>
		[Browsable(false)]
		public new TextDisplay Text
		{
			get{return this;}
		}
		#endregion

		/// <summary>
		/// Draws the caption in outline where Placement says and returns the part of outline left to
		/// the control. Top, Bottom, Left, Right and the Outer placements take a band of the text's size
		/// at that edge (an owner passes its whole area for Outer ones, the area inside its border
		/// otherwise); the Inner placements draw over the control's face and leave all of outline.
		/// </summary>
		public Rectangle Draw(Graphics g, Rectangle outline)
		{
			if(!myVisible)
				return outline;
			Size size = Size.Ceiling(g.MeasureString(myText, myFont));
			Rectangle band = new Rectangle(outline.Location, size), rest = outline;
			switch(myPlacement)
			{
				case CaptionPlacement.TopOuter:
				case CaptionPlacement.Top:
					band.Width = outline.Width;
					rest.Y += size.Height;
					rest.Height -= size.Height;
					break;
				case CaptionPlacement.BottomInner:
				case CaptionPlacement.Bottom:
					band = new Rectangle(outline.X, outline.Bottom - size.Height, outline.Width, size.Height);
					rest.Height -= size.Height;
					break;
				case CaptionPlacement.LeftOuter:
				case CaptionPlacement.Left:
					band.Height = outline.Height;
					rest.X += size.Width;
					rest.Width -= size.Width;
					break;
				default:
					band = new Rectangle(outline.Right - size.Width, outline.Y, size.Width, outline.Height);
					rest.Width -= size.Width;
					break;
			}
			Draw(g, band.Size, band.Location);
			return myPlacement == CaptionPlacement.BottomInner || myPlacement == CaptionPlacement.RightInner ? outline : rest;
		}
	}
	#endregion
}
