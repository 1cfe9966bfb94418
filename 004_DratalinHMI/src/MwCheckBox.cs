using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;



namespace Dratalin.HMI
{
	/// <summary>
	/// Image-based check box; CheckedChanged is the event the designer wires on double-click.
	/// </summary>
	[
	DefaultProperty("Text"),
	DesignTimeVisible(true),
	DefaultEvent("CheckedChanged"),
	Microsoft.CompactFramework.Design.DesktopCompatible(true)
	]

	public class MwCheckBox : Control
	{
		public MwCheckBox()
		{
		}


		[
		Browsable(true),
		DescriptionAttribute("Gets or set a value indicating whether the check box is in the checked state"),
		CategoryAttribute("Appearance"),
		DefaultValue(typeof(bool), "false")
		]
		public bool Checked
		{
			set
			{
			}
		}
		
				
		/// <summary>
		/// No DefaultValue, so CheckState is always serialized; it overlaps Checked, and both
		/// appear in generated code.
		/// </summary>
		[
		Browsable(true),
		DescriptionAttribute("Gets or sets the state of the check box"),
		CategoryAttribute("Appearance"),
		]
		public CheckState CheckState
		{
			set
			{
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The image used when the check box is checked"),
		CategoryAttribute("Appearance"),
		]
		public Image CheckedImage
		{
			set
			{
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The image used when the check box is not checked"),
		CategoryAttribute("Appearance"),
		]

		public Image UncheckedImage
		{
			set
			{
			}
		}


		/// <summary>
		/// Only shown when ThreeState is true, since a two-state box never reaches Indeterminate.
		/// </summary>
		[
		Browsable(true),
		DescriptionAttribute("The image used when the check box is in the indeterminate state"),
		CategoryAttribute("Appearance"),
		]

		public Image IndeterminateImage
		{
			set
			{
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("Gets or sets a value indicating whether the check box will allow three check states rather than two"),
		CategoryAttribute("Appearance"),
		DefaultValue(typeof(bool), "false")
		]

		public bool ThreeState
		{
			set
			{
			}
		}


		/// <summary>
		/// With AutoCheck false, a click leaves Checked and CheckState unchanged and user code must
		/// set them.
		/// </summary>
		[
		Browsable(true),
		DescriptionAttribute("Gets or set a value indicating whether the Checked or CheckState values and the check box's appearance are automatically changed when the check box is clicked"),
		CategoryAttribute("Appearance"),
		DefaultValue(typeof(bool), "true")
		]

		public bool AutoCheck
		{
			set
			{
			}
		}


		#region Events

		/// <summary>
		/// Two events so handlers can listen to the boolean change or the three-way state change
		/// separately.
		/// </summary>
		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;
		#endregion

		#region Control methods

		protected override void Dispose(bool All) {}
		protected override void OnPaintBackground(PaintEventArgs e) {}
		protected override void OnPaint(PaintEventArgs e) {}
		protected override void OnMouseDown(MouseEventArgs e) {}
		protected override void OnClick(EventArgs e) {}
		protected override void OnEnabledChanged(EventArgs e) {}
		protected override void OnResize(EventArgs e) {}
		protected override void OnGotFocus(EventArgs e) {}
		protected override void OnLostFocus(EventArgs e) {}
		protected override void OnKeyPress(KeyPressEventArgs e) {}
		protected override void OnTextChanged(EventArgs e) {}

		#endregion

		#region Public methods

		/// <summary>
		/// Despite the region name, this and the draw helpers are protected.
		/// </summary>
		protected void ClickCheck() {}
		protected void Draw(Graphics g, Rectangle CheckRect) {}
		protected void DrawDottedRect(Rectangle rect) {}
		#endregion
	}
}
