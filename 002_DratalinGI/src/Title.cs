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
		string m_Text = "";
		bool m_Visible;
		Color m_Color = Color.Black;
		Font m_Font = new Font("Arial", 8);

		/// <summary>
		/// Parameterless constructor for the designer.
		/// </summary>
		public Title() {
		}//Title

		/// <summary>
		/// Takes every property in one call: visibility, text, font and color.
		/// </summary>
		public Title(bool Visible, string Text, Font Font, Color Color) {
			this.Visible = Visible;
			this.Text = Text;
			this.Font = Font;
			this.Color = Color;
		}//Title

		/// <summary>
		/// Takes the title's height off the top of area and returns the title's rectangle, or
		/// Rectangle.Empty while the title is hidden.
		/// </summary>
		internal Rectangle Place(Graphics gr, ref Rectangle area) {
			if (!m_Visible)
				return Rectangle.Empty;
			int h = (int)Math.Ceiling(gr.MeasureString(m_Text, m_Font).Height) + 4;
			Rectangle r = new Rectangle(area.X, area.Y, area.Width, h);
			area.Y += h;
			area.Height -= h;
			return r;
		}

		internal void Draw(Graphics gr, Rectangle r) {
			if (m_Visible)
				Utils.DrawString(gr, m_Text, m_Font, m_Color, r.Left + r.Width / 2f, r.Top + r.Height / 2f, StringAlignment.Center, StringAlignment.Center);
		}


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
			get { return m_Text; }
			set {
				m_Text = value;
				NotifyControl();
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
			get { return m_Visible; }
			set {
				m_Visible = value;
				NotifyControl();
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
			get { return m_Color; }
			set {
				m_Color = value;
				NotifyControl();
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
			get { return m_Font; }
			set {
				m_Font = value;
				NotifyControl();
			}
		}//TitleFont
	}//Title
		

}
