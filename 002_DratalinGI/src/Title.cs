using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dratalin.GI {
	/// <summary>
	/// Summary description for Title.
	/// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true), TypeConverter("\r\n\t\t\tDratalin.GI.TitleConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t")]
	public class Title : ViComponent {
		/// <summary>
		/// Parameterless constructor for the designer.
		/// </summary>
		public Title() {
		}//Title

		/// <summary>
		/// Takes every property in one call: visibility, text, font and color.
		/// </summary>
		public Title(bool Visible, string Text, Font Font, Color Color) {
		}//Title


		/// <summary>
		/// Determines the title text to display
		/// </summary>
		[
		NotifyParentProperty(true),
		Browsable(true),
		Description("The text to be displayed. The default is \"\"")
		]
		public string Text {
			// Per its description, the default is an empty string.
			set {
			}
		}//Title

		/// <summary>
		/// Determines the title visibility on the graph
		/// </summary>
		[
		NotifyParentProperty(true),
		Browsable(true),
		Description("Determines whether the text is visible or hidden. The default is false")
		]
		public bool Visible {
			// Per its description, the default is false, so a title is hidden until made visible.
			set {
			}
		}//TitleVisible

		/// <summary>
		/// Titles text color
		/// </summary>
		[
		NotifyParentProperty(true),
		Browsable(true),
		Description("The text color")
		]
		public Color Color {
			// Text color only. This property sets no background.
			set {
			}
		}//Color

		/// <summary>
		/// The font to use on the title
		/// </summary>
		[
		NotifyParentProperty(true),
		Browsable(true),
		Description("The text font. The default is Arial 8pt")
		]
		public Font Font {
			// Per its description, the default is Arial 8pt.
			set {
			}
		}//TitleFont
	}//Title
		

}
