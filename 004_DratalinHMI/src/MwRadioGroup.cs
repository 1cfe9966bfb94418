/*
 * A panel that turns the entries of Items into a grid of MwRadioButton children and keeps track of
 * which one is checked. When the collection changes, every button is rebuilt, laid out by
 * OnResize, and the previous selection is restored if it still fits. Selection flows one way.
 * SelectButton sets a button's Checked, the button's CheckedChanged reaches Button_CheckedChanged,
 * and that handler records the index and raises SelectedIndexChanged. The panel paints each item's
 * Name beside its button and draws the border over everything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	[DesignTimeVisible(true), DefaultEvent("SelectedIndexChanged"), DefaultProperty("Items")]
	[DesktopCompatible(true)]
    public class MwRadioGroup : System.Windows.Forms.Panel
    {
		/// <summary>
		/// One button per entry in Items, in the same order. The button's index in this array is
		/// the SelectedIndex.
		/// </summary>
		private MwRadioButton[] buttons = new MwRadioButton[0];
		private int myNumberOfColumns = 1;
		/// <summary>
		/// -1 means no button is checked.
		/// </summary>
		private int mySelectedIndex = -1;
		private Image myCheckedImage;
		private Image myUncheckedImage;
		private Color myBorderColor = Color.Black;
		private Color myBorderShadowColor = Color.LightGray;
		private short myBorderSize = 2;

		public MwRadioGroup()
		{
			// Every change to the collection rebuilds the buttons through Items_CollectionChanged.
			this.Items = new MwListItemCollection();
			this.Items.CollectionChanged += new EventHandler(this.Items_CollectionChanged);
		}

		// Properties
		[Category("Appearance"), Description("The color used for the control's background")]
		[Browsable(true)]
		public override Color BackColor
        {
			set
            {
				base.BackColor = value;
			}
		}

		[Category("Appearance"), Description("The color used for the control's foreground")]
		[Browsable(true)]
		public override Color ForeColor
        {
			set
            {
				base.ForeColor = value;
			}
		}

		[Category("Appearance"), Description("Collection of radio button items")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MwListItemCollection Items { get; }

		[Category("Appearance"), Description("Determines the number of columns to arrange radio buttons in"), DefaultValue(1)]
		[Browsable(true)]
		public int NumberOfColumns
        {
			set
            {
				this.myNumberOfColumns = value;
				// The cell size depends on the column count, so the buttons are laid out again.
				this.OnResize(EventArgs.Empty);
			}
		}

		[DefaultValue(-1), Category("Value"), Description("The index of the currently selected radio button")]
		[Browsable(true)]
		public int SelectedIndex
        {
			get
			{
				return this.mySelectedIndex;
			}
			set
            {
				this.SelectButton(value);
			}
		}

		[Category("Appearance"), Description("The image used when the radio button is checked")]
		[Browsable(true)]
		public Image CheckedImage
        {
			set
            {
				this.myCheckedImage = value;
				// The image is stored for buttons created later and also applied to the existing
				// ones.
				foreach(MwRadioButton button in this.buttons)
					button.CheckedImage = value;
			}
		}

		[Category("Appearance"), Description("The image used when the radio button is not checked")]
		[Browsable(true)]
		public Image UncheckedImage
        {
			set
            {
				this.myUncheckedImage = value;
				foreach(MwRadioButton button in this.buttons)
					button.UncheckedImage = value;
			}
		}

		[Category("Appearance"), Description("The color of the control's border. The default is Black.")]
		[Browsable(true)]
		public Color BorderColor
        {
			set
            {
				this.myBorderColor = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("The color of the control's border shadow. The default is LightGray")]
		[Browsable(true)]
		public Color BorderShadowColor
        {
			set
            {
				this.myBorderShadowColor = value;
				this.Invalidate();
			}
		}

		[DefaultValue((short)2), Category("Appearance"), Description("The control's border width")]
		[Browsable(true)]
		public short BorderSize
        {
			set
            {
				this.myBorderSize = value;
				// Cells are inset by the border width, so changing it requires a new layout.
				this.OnResize(EventArgs.Empty);
			}
		}

		[Category("Appearance"), Description("The Radio Group’s font")]
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Font Font
        {
			set
            {
				base.Font = value;
				this.Invalidate();
			}
		}

		[Browsable(false), Description("Gets a value indicating whether the control has input focus")]
		public bool Focused { get; }

		// Events
		public event System.EventHandler SelectedIndexChanged;

		// Overridden Functions
		protected override void Dispose(bool Disposing) { base.Dispose(Disposing); }
		protected override void OnPaintBackground(PaintEventArgs Args) {}
		/// <summary>
		/// The panel has no separate background pass, because Draw fills the whole client rectangle
		/// itself.
		/// </summary>
		protected override void OnPaint(PaintEventArgs Args) { this.Draw(Args.Graphics, this.ClientRectangle); }

		/// <summary>
		/// Paints the background, the border and each item's Name to the right of its button.
		/// </summary>
		protected void Draw(Graphics G, Rectangle ControlRect)
        {
			G.FillRectangle(new SolidBrush(this.BackColor), ControlRect);
			// Names are drawn in GrayText while the group is disabled. OnEnabledChanged repaints
			// so that this change shows.
			Brush brush = new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText);
			for(int i = 0; i < this.buttons.Length; i++)
			{
				Rectangle cell = this.CellRectangle(i);
				SizeF size = G.MeasureString(this.Items[i].Name, base.Font);
				// The name starts 2 pixels right of its button and is centred vertically in the
				// button's cell.
				G.DrawString(this.Items[i].Name, base.Font, brush, this.buttons[i].Right + 2, cell.Y + (cell.Height - size.Height) / 2);
			}
			DrawPanel.DrawBorder(G, ControlRect, BorderStyle.Fixed3D, this.myBorderColor, this.myBorderShadowColor, this.myBorderSize);
		}
		protected override void OnEnabledChanged(EventArgs Args) { base.OnEnabledChanged(Args); this.Invalidate(); }
		protected override void OnGotFocus(EventArgs Args)
		{
			base.OnGotFocus(Args);
			// Calls the group's own Focus, which passes focus on to a child button.
			this.Focus();
		}
		/// <summary>
		/// Lays the buttons out row by row in NumberOfColumns columns, one cell per item.
		/// </summary>
		protected override void OnResize(EventArgs Args)
		{
			base.OnResize(Args);
			for(int i = 0; i < this.buttons.Length; i++)
			{
				Rectangle cell = this.CellRectangle(i);
				// Buttons are square, as tall as the cell but capped at 20 pixels, and centred
				// vertically at the cell's left edge.
				int side = Math.Min(cell.Height, 20);
				this.buttons[i].Bounds = new Rectangle(cell.X, cell.Y + (cell.Height - side) / 2, side, side);
			}
			this.Invalidate();
		}
		protected override void OnKeyPress(KeyPressEventArgs Args) { base.OnKeyPress(Args); }
		/// <summary>
		/// Up/Left and Down/Right on a focused button of the group select the previous or next item.
		/// </summary>
		protected override bool ProcessDialogKey(Keys KeyData)
		{
			// Down and Right step forward, Up and Left step back, and every other key goes to the
			// base class.
			int step = KeyData == Keys.Down || KeyData == Keys.Right ? 1 : KeyData == Keys.Up || KeyData == Keys.Left ? -1 : 0;
			if(step == 0 || this.buttons.Length == 0)
				return base.ProcessDialogKey(KeyData);
			// The index wraps around the list. With 3 items, Down on index 2 gives (2+1+3)%3 = 0,
			// and Up on index 0 gives (0-1+3)%3 = 2.
			this.SelectButton((this.mySelectedIndex + step + this.buttons.Length) % this.buttons.Length);
			this.Focus();
			return true;
		}

		public void Focus()
        {
			if(this.buttons.Length > 0)
			{
				// Focuses the selected button, or the first button when nothing is selected.
				this.buttons[Math.Max(this.mySelectedIndex, 0)].Focus();
			}
		}

		/// <summary>
		/// Checks the button at index, which unchecks the others; -1 unchecks the selected one.
		/// </summary>
		protected void SelectButton(int index)
        {
			if(index == -1)
			{
				if(this.mySelectedIndex != -1)
				{
					// Unchecking does not reach Button_CheckedChanged's branch, so the index is
					// cleared and the event is raised here.
					this.buttons[this.mySelectedIndex].Checked = false;
					this.mySelectedIndex = -1;
					this.OnSelectedIndexChanged();
				}
			}
			else
			{
				// mySelectedIndex is not set here. It is updated when this button's CheckedChanged
				// event reaches Button_CheckedChanged.
				this.buttons[index].Checked = true;
			}
		}

		private Rectangle CellRectangle(int index)
		{
			// rows is the item count divided by the column count, rounded up. For example, 5 items
			// in 2 columns give 3 rows. This is only called from loops over buttons, so the count
			// is at least 1.
			int rows = (this.buttons.Length + this.myNumberOfColumns - 1) / this.myNumberOfColumns;
			int width = (this.Width - 2 * this.myBorderSize) / this.myNumberOfColumns;
			int height = (this.Height - 2 * this.myBorderSize) / rows;
			// Cells fill the area inside the border row by row. With a 104 by 66 panel, border 2
			// and 5 items in 2 columns, each cell is 50 by 20, and item 3 sits at (52, 22).
			return new Rectangle(this.myBorderSize + (index % this.myNumberOfColumns) * width, this.myBorderSize + (index / this.myNumberOfColumns) * height, width, height);
		}

		private void OnSelectedIndexChanged()
		{
			if(this.SelectedIndexChanged != null)
				this.SelectedIndexChanged(this, EventArgs.Empty);
			this.Invalidate();
		}

		/// <summary>
		/// Makes one radio button per item; the previous selection stays if its index still exists.
		/// </summary>
		private void Items_CollectionChanged(object sender, EventArgs e)
		{
			foreach(MwRadioButton button in this.buttons)
			{
				// The old buttons are removed and disposed before new ones are made, so the panel
				// never holds buttons for entries that no longer exist.
				this.Controls.Remove(button);
				button.Dispose();
			}
			int selected = this.mySelectedIndex;
			// The index is cleared first so that checking the saved button again goes through
			// Button_CheckedChanged and raises SelectedIndexChanged.
			this.mySelectedIndex = -1;
			this.buttons = new MwRadioButton[this.Items.Count];
			for(int i = 0; i < this.buttons.Length; i++)
			{
				this.buttons[i] = new MwRadioButton();
				this.buttons[i].CheckedImage = this.myCheckedImage;
				this.buttons[i].UncheckedImage = this.myUncheckedImage;
				this.buttons[i].CheckedChanged += new EventHandler(this.Button_CheckedChanged);
				this.Controls.Add(this.buttons[i]);
			}
			this.OnResize(EventArgs.Empty);
			// If the old index still fits, that button is checked again. If it no longer fits, the
			// selection stays -1 and the change is announced. If nothing was selected,
			// SelectButton(-1) does nothing.
			if(selected < this.buttons.Length)
				this.SelectButton(selected);
			else
				this.OnSelectedIndexChanged();
		}

		private void Button_CheckedChanged(object sender, EventArgs e)
		{
			// Only the newly checked button reports a change. The button being unchecked is
			// ignored, so a switch raises one event.
			if(((MwRadioButton)sender).Checked)
			{
				this.mySelectedIndex = Array.IndexOf(this.buttons, sender);
				this.OnSelectedIndexChanged();
			}
		}
    }
}
