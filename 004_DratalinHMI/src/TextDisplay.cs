/*
 * A ReadOnlyDisplay that shows a fixed string. ReadOnlyDisplay.Text returns this object itself, so
 * Draw and Width both read the myText set by the Text property here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	[DesignTimeVisible(true), TypeConverter(@"
			Dratalin.HMI.TextDisplayConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
		")]
	[DesktopCompatible(true)]
	public class TextDisplay : ReadOnlyDisplay
    {
		// Constructor
		public TextDisplay():base()
        {
		}

		/// <summary>
		/// The base constructor assigns Precision through the virtual property. That call reaches
		/// the empty override below, so myPrecision stays 0.
		/// </summary>
		public TextDisplay(bool Visible, string Text, Font F, Color C):base(Visible, F, C, 0)
        {
			this.Text = Text;
		}

		// Properties
		[DescriptionAttribute("The text value")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public string Text
        {
			set
            {
				myText = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Number of decimal places to use to display data")]
		[NotifyParentProperty(true)]
		public override int Precision
        {
			// Every assigned value is discarded. The inherited getter keeps returning myPrecision.
			set
            {
			}
		}
	}
}
