/*
 * An owner-drawn check box. Its CheckState cycles on a click or the space key when the box is
 * enabled and AutoCheck is on. Every state change goes through the CheckState setter, which raises
 * CheckedChanged only when the checked/unchecked boolean flips and CheckStateChanged on any
 * change, then repaints. Painting fills the client area, then draws either a state image or a
 * drawn box at the left, the text to its right, and a dotted focus rectangle while the control has
 * focus. A mouse press takes focus, and gaining or losing focus refreshes the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;



namespace Dratalin.HMI
{
	[
	DefaultProperty("Text"),
	DesignTimeVisible(true),
	DefaultEvent("CheckedChanged"),
	Microsoft.CompactFramework.Design.DesktopCompatible(true)
	]

	public class MwCheckBox : Control
	{
		private CheckState myCheckState;
		private bool myThreeState;
		private bool myAutoCheck;
		/// <summary>
		/// Tracked by OnGotFocus and OnLostFocus; Draw shows the dotted focus rectangle only while
		/// it is true.
		/// </summary>
		private bool myFocused;
		/// <summary>
		/// When the image for the current state is null, Draw paints a box instead.
		/// </summary>
		private Image myCheckedImage;
		private Image myUncheckedImage;
		private Image myIndeterminateImage;

		public MwCheckBox()
		{
			this.myCheckState = CheckState.Unchecked;
			this.myAutoCheck = true;
		}


		[
		Browsable(true),
		DescriptionAttribute("Gets or set a value indicating whether the check box is in the checked state"),
		CategoryAttribute("Appearance"),
		DefaultValue(typeof(bool), "false")
		]
		public bool Checked
		{
			get
			{
				// Indeterminate counts as checked, so Checked is true in both the Checked and the
				// Indeterminate state.
				return this.myCheckState != CheckState.Unchecked;
			}
			set
			{
				// Setting true while Indeterminate does nothing, since Checked is already true;
				// the state stays Indeterminate.
				if(value != this.Checked)
				{
					this.CheckState = value ? CheckState.Checked : CheckState.Unchecked;
				}
			}
		}
		
				
		[
		Browsable(true),
		DescriptionAttribute("Gets or sets the state of the check box"),
		CategoryAttribute("Appearance"),
		]
		public CheckState CheckState
		{
			get
			{
				return this.myCheckState;
			}
			set
			{
				if(value != this.myCheckState)
				{
					// Compares booleans before and after: Checked to Indeterminate changes the
					// state but not Checked, so only CheckStateChanged fires.
					bool wasChecked = this.Checked;
					this.myCheckState = value;
					// CheckedChanged fires before CheckStateChanged, and both run after the new
					// state is stored, so handlers read the new value.
					if(wasChecked != this.Checked && this.CheckedChanged != null)
					{
						this.CheckedChanged(this, EventArgs.Empty);
					}
					if(this.CheckStateChanged != null)
					{
						this.CheckStateChanged(this, EventArgs.Empty);
					}
					this.Invalidate();
				}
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
				this.myCheckedImage = value;
				this.Invalidate();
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
				this.myUncheckedImage = value;
				this.Invalidate();
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The image used when the check box is in the indeterminate state"),
		CategoryAttribute("Appearance"),
		]

		public Image IndeterminateImage
		{
			set
			{
				this.myIndeterminateImage = value;
				this.Invalidate();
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
				// Only ClickCheck reads this; turning it off does not move a box out of the
				// Indeterminate state.
				this.myThreeState = value;
			}
		}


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
				// Gates the state change in both OnClick and OnKeyPress.
				this.myAutoCheck = value;
			}
		}


		#region Events

		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;
		#endregion

		#region Control methods

		protected override void Dispose(bool All) { base.Dispose(All); }
		protected override void OnPaintBackground(PaintEventArgs e) {}
		protected override void OnPaint(PaintEventArgs e)
		{
			// The box is a square of at most 13 pixels, centred vertically at the left edge.
			int size = Math.Min(13, this.Height - 1);
			// Example: Height 20 gives size 13 and top (20-13)/2 = 3; Height 10 gives size 9 and
			// top 0.
			this.Draw(e.Graphics, new Rectangle(0, (this.Height - size) / 2, size, size));
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Taking focus on press shows the focus rectangle and lets the space key reach
			// OnKeyPress.
			if(!this.Focused)
				this.Focus();
		}
		protected override void OnClick(EventArgs e)
		{
			if(this.Enabled && this.myAutoCheck)
			{
				// The state changes before base.OnClick, so Click handlers already see the new
				// state.
				this.ClickCheck();
			}
			base.OnClick(e);
		}
		/// <summary>
		/// Refresh repaints at once, so the text and box switch to or from GrayText.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); this.Refresh(); }
		protected override void OnResize(EventArgs e) { base.OnResize(e); this.Invalidate(); }
		protected override void OnGotFocus(EventArgs e)
		{
			this.myFocused = true;
			base.OnGotFocus(e);
			this.Refresh();
		}
		protected override void OnLostFocus(EventArgs e)
		{
			this.myFocused = false;
			base.OnLostFocus(e);
			this.Refresh();
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Only the space character toggles the box.
			if(this.Enabled && this.myAutoCheck && e.KeyChar == ' ')
			{
				this.ClickCheck();
			}
			base.OnKeyPress(e);
		}
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); this.Invalidate(); }

		#endregion

		#region Public methods

		/// <summary>
		/// Each branch assigns through the CheckState setter, so events fire and the box repaints.
		/// </summary>
		protected void ClickCheck()
		{
			// Unchecked -> Checked -> Indeterminate (three-state only) -> Unchecked.
			if(this.myCheckState == CheckState.Unchecked)
				this.CheckState = CheckState.Checked;
			else if(this.myCheckState == CheckState.Checked && this.myThreeState)
				this.CheckState = CheckState.Indeterminate;
			else
				this.CheckState = CheckState.Unchecked;
		}

		protected void Draw(Graphics g, Rectangle CheckRect)
		{
			// Fills the whole client area because OnPaintBackground does nothing.
			g.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);
			Color color = this.Enabled ? this.ForeColor : SystemColors.GrayText;
			Image image = this.myCheckState == CheckState.Checked ? this.myCheckedImage :
				this.myCheckState == CheckState.Indeterminate ? this.myIndeterminateImage : this.myUncheckedImage;
			if(image != null)
			{
				// The image is centred vertically on the control, not placed at CheckRect's Y, and
				// CheckRect takes the image's width so the text and focus rectangle start after
				// it.
				g.DrawImage(image, CheckRect.X, (this.Height - image.Height) / 2);
				CheckRect.Width = image.Width;
			}
			else
			{
				g.FillRectangle(new SolidBrush(SystemColors.Window), CheckRect);
				g.DrawRectangle(new Pen(color), CheckRect);
				if(this.myCheckState == CheckState.Checked)
				{
					Pen pen = new Pen(color, 2);
					// For a 13x13 box at (0,3) the points are (2,9), (5,13) and (11,6): a short
					// stroke down, then a longer one up to the right.
					g.DrawLines(pen, new Point[] {
						new Point(CheckRect.X + CheckRect.Width / 5, CheckRect.Y + CheckRect.Height / 2),
						new Point(CheckRect.X + CheckRect.Width * 2 / 5, CheckRect.Bottom - CheckRect.Height / 4),
						new Point(CheckRect.Right - CheckRect.Width / 5, CheckRect.Y + CheckRect.Height / 4)});
				}
				else if(this.myCheckState == CheckState.Indeterminate)
				{
					// Inflate by -3 shrinks each side by 3, so a 13x13 box gets a 7x7 grey square.
					g.FillRectangle(new SolidBrush(SystemColors.GrayText), Rectangle.Inflate(CheckRect, -3, -3));
				}
			}
			SizeF size = g.MeasureString(this.Text, this.Font);
			// The text starts 4 pixels right of the box and is centred vertically by its measured
			// height.
			g.DrawString(this.Text, this.Font, new SolidBrush(color), CheckRect.Right + 4, (this.Height - size.Height) / 2);
			if(this.myFocused)
			{
				// The rectangle starts 2 pixels after the box; a width of Width-Right-3 puts its
				// right edge at Width-1, inside the control.
				this.DrawDottedRect(new Rectangle(CheckRect.Right + 2, 0, this.Width - CheckRect.Right - 3, this.Height - 1));
			}
		}

		protected void DrawDottedRect(Rectangle rect)
		{
			Pen dotPen = new Pen(this.ForeColor, 1);
			dotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// Draws through CreateGraphics on the control's own surface, not through the Graphics
			// passed to Draw.
			Graphics g = this.CreateGraphics();
			g.DrawRectangle(dotPen, rect);
			g.Dispose();
		}
		#endregion
	}
}
