using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	/// <summary>
	/// Design-time description of a panel holding a group of radio buttons with one selection.
	/// </summary>
	[DesignTimeVisible(true), DefaultEvent("SelectedIndexChanged"), DefaultProperty("Items")]
	[DesktopCompatible(true)]
    public class MwRadioGroup : System.Windows.Forms.Panel
    {
		// Properties
		[Category("Appearance"), Description("The color used for the control's background")]
		[Browsable(true)]
		public override Color BackColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color used for the control's foreground")]
		[Browsable(true)]
		public override Color ForeColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("Collection of radio button items")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MwListItemCollection Items { get; }

		/// <summary>
		/// Buttons are laid out across this many columns; the default of 1 stacks them vertically.
		/// </summary>
		[Category("Appearance"), Description("Determines the number of columns to arrange radio buttons in"), DefaultValue(1)]
		[Browsable(true)]
		public int NumberOfColumns
        {
			set
            {
			}
		}

		/// <summary>
		/// -1 means no button is selected, which is the default for a new group.
		/// </summary>
		[DefaultValue(-1), Category("Value"), Description("The index of the currently selected radio button")]
		[Browsable(true)]
		public int SelectedIndex
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The image used when the radio button is checked")]
		[Browsable(true)]
		public Image CheckedImage
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The image used when the radio button is not checked")]
		[Browsable(true)]
		public Image UncheckedImage
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color of the control's border. The default is Black.")]
		[Browsable(true)]
		public Color BorderColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color of the control's border shadow. The default is LightGray")]
		[Browsable(true)]
		public Color BorderShadowColor
        {
			set
            {
			}
		}

		/// <summary>
		/// Default border width 2, unlike the other controls which default to 1.
		/// </summary>
		[DefaultValue((short)2), Category("Appearance"), Description("The control's border width")]
		[Browsable(true)]
		public short BorderSize
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The Radio Group’s font")]
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Font Font
        {
			set
            {
			}
		}

		/// <summary>
		/// Hidden from the grid because it is runtime state, not a setting.
		/// </summary>
		[Browsable(false), Description("Gets a value indicating whether the control has input focus")]
		public bool Focused { get; }

		// Events
		public event System.EventHandler SelectedIndexChanged;

		// Overridden Functions
		protected override void Dispose(bool Disposing) {}
		protected override void OnPaintBackground(PaintEventArgs Args) {}
		protected override void OnPaint(PaintEventArgs Args) {}

		protected void Draw(Graphics G, Rectangle ControlRect)
        {
		}
		protected override void OnEnabledChanged(EventArgs Args) {}
		protected override void OnGotFocus(EventArgs Args) {}
		protected override void OnResize(EventArgs Args) {}
		protected override void OnKeyPress(KeyPressEventArgs Args) {}

		/// <summary>
		/// Declared without override or new, so it hides the inherited Focus method and is called
		/// only through this type.
		/// </summary>
		public void Focus()
        {
		}

		protected void SelectButton(int index)
        {
		}
    }
}
