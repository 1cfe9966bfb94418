using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	/// <summary>
	/// Base for nested display settings; the string-named converter lets the designer expand this
	/// object as a sub-property of its owner.
	/// </summary>
	[DesignTimeVisible(true), TypeConverter(@"
			Dratalin.HMI.ReadOnlyDisplayConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
		")]
	[DesktopCompatible(true)]
	public class ReadOnlyDisplay : ViComponent
    {
		// Constructor
		public ReadOnlyDisplay()
        {
		}

		/// <summary>
		/// Sets all four display settings at once, as the owning control's default.
		/// </summary>
		public ReadOnlyDisplay(bool Visible, Font F, Color C, int Precision)
        {
		}

		// Properties
		[DescriptionAttribute("Determines whether the text is visible or hidden")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public bool Visible
        {
			set
            {
			}
		}

        [Browsable(true)]
		[NotifyParentProperty(true), Description("The text color. The default is black")]
		public Color Color
        {
			set
            {
			}
		}

		[DescriptionAttribute("The text font")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public Font Font
        {
			set
            {
			}
		}

		[Browsable(true)]
		[Description("The number of decimal places used in the display value")]
		[NotifyParentProperty(true)]
		public virtual int Precision
        {
			set
            {
			}
		}
	}
}
