/*
 * A hand-drawn two-state selector control. A click, a Space key press or the Checked setter all go
 * through Check, which flips the state, unchecks any other checked MwRadioButton under the same
 * parent, raises CheckedChanged and repaints. Draw shows one of four things: a gray square while
 * disabled, a filled square or an outlined square for the two states, or an optional image per
 * state. While myFocused is set by the focus handlers it also draws a dotted frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dratalin.HMI
{
	#region MwRadioButton
	/// <summary>
	/// Summary description for MwRadioButton.
	/// </summary>
    [Microsoft.CompactFramework.Design.DesktopCompatible(true)]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.DefaultEvent("CheckedChanged")]
	public class MwRadioButton : System.Windows.Forms.Control
	{
		#region Private Variables

		/// <summary>
		/// Changed by Check, and by ClickCheck for a button without a parent; the Checked getter
		/// reads it.
		/// </summary>
		private bool myChecked;
		private bool myAutoCheck;
		private bool myFocused;
		private Image myUncheckedImage;
		private Image myCheckedImage;

		#endregion

		#region Constructor
		public MwRadioButton()
		{
			this.myFocused = false;
			this.myChecked = false;
			this.myAutoCheck = true;
		}
		#endregion

		#region Properties
		[Category("Appearance")]
		[Description("Gets or set a value indicating whether the radio button is in the checked state.")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "false")]
		public bool Checked
		{
			get{return this.myChecked;}
			set
			{
				// Check toggles rather than sets, so it is called only when the new value differs.
				// Assigning the current value does nothing and raises no event.
				if(value != this.myChecked)
				{
					this.Check(new EventArgs());
				}
			}
		}

		[Category("Appearance")]
		[Description("The image used when the radio button is checked")]
		[Browsable(true)]
		public Image CheckedImage
		{
			set
			{
				this.myCheckedImage = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("The image used when the radio button is not checked")]
		[Browsable(true)]
		public Image UncheckedImage
		{
			set
			{
				this.myUncheckedImage = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("Gets or set a value indicating whether the Checked values and the radio button's appearance are automatically changed when the radio button is clicked")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "true")]
		public bool AutoCheck
		{
			// When false, mouse clicks leave Checked alone, but the Space key in OnKeyPress still
			// toggles through ClickCheck.
			set{this.myAutoCheck = value;}
		}

		[Category("Storage")]
		[Description("The Tag property can be used to store An object that contains data about the control. A common use for the Tag property is to store data that is closely associated with the control.")]
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[TypeConverter("\r\n\t\t\t\tDratalin.HMI.SimpleObjectConverter, MwInstrumentationEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t\t")]
		public new object Tag
		{
			set{base.Tag = value;}
		}

		[Browsable(false)]
		[Description("Gets a value indicating whether the control has input focus")]
		public bool Focused
		{
			get
			{
				return this.myFocused;
			}
		}
		#endregion

		#region events
		public new event EventHandler CheckedChanged;
		#endregion
	
		#region EventTriggers
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Left empty because Draw fills the whole outline with BackColor, so the background comes
		/// from OnPaint alone.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			this.Draw(e.Graphics,this.ClientRectangle);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			if(!this.Focused)
				this.Focus();
		}

		protected override void OnClick(EventArgs e)
		{
			if(this.Enabled)
			{
				if(this.myAutoCheck)
				{
					this.ClickCheck();
				}
				// Releases any mouse capture once the click has been handled, but only while
				// enabled.
				this.Capture = false;
			}
			base.OnClick (e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
			this.Refresh();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			this.myFocused = true;
			base.OnGotFocus (e);
			// Draws the focus frame at once on its own Graphics instead of waiting for a repaint.
			// OnLostFocus removes it with a full Refresh.
			this.DrawDottedRect(this.ClientRectangle);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			this.myFocused = false;
			base.OnLostFocus (e);
			this.Refresh();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if(this.Enabled)
			{
				// Space toggles through ClickCheck whether or not AutoCheck is set, and only while
				// the button is enabled.
				if(e.KeyChar == Convert.ToChar(Keys.Space))
				{
					this.ClickCheck();
				}
			}
			base.OnKeyPress (e);
		}
		#endregion

		/// <summary>
		/// Turning on (not off) under a parent clears the group before this button's CheckedChanged
		/// fires. Example: A is checked and B is clicked; A is unchecked and raises its own event
		/// first, then B raises its event.
		/// </summary>
		public void Check(EventArgs e)
		{
			this.myChecked = !myChecked;
			if(this.myChecked == true && this.Parent != null)
			{
				this.SetGroupChecked();				
			}
			if(this.CheckedChanged != null)
			{this.CheckedChanged(this, e);}
			this.Refresh();
		}

		/// <summary>
		/// Clicking an unchecked button checks it. Clicking a checked button that has a parent
		/// leaves it checked. Without a parent it unchecks silently: no CheckedChanged fires, and
		/// it is drawn straight to a new Graphics.
		/// </summary>
		protected void ClickCheck()
		{
			if(this.myChecked == false)
			{			
				this.Check(new EventArgs());
			}
			else
			{	
				if(this.Parent == null)
				{
					this.myChecked = false;
					using(Graphics g = this.CreateGraphics())
					{
						this.Draw(g,this.ClientRectangle);
					}
				}
			}
		}

		/// <summary>
		/// Matches the exact type only, so subclasses of MwRadioButton are not grouped. Check on a
		/// checked sibling turns it off, and because it ends unchecked it does not call back into
		/// this method.
		/// </summary>
		protected void SetGroupChecked()
		{
			foreach(Control c in this.Parent.Controls)
			{
				if(c.GetType() == typeof(MwRadioButton))
				{
					if((MwRadioButton)c != this && ((MwRadioButton)c).myChecked)
					{
						((MwRadioButton)c).Check(new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// Copies the parent's colours on every paint, so colours set on the button itself are
		/// overwritten while it has a parent.
		/// </summary>
		protected void Draw(Graphics g, Rectangle outline)
		{
			if(this.Parent != null)
			{
				this.BackColor = this.Parent.BackColor;
				this.ForeColor = this.Parent.ForeColor;
			}
			using(SolidBrush back = new SolidBrush(this.BackColor))
			{
				g.FillRectangle(back,outline.X, outline.Y, outline.Width, outline.Height);	
			}
			if(this.Enabled == false)
			{
				// The square covers the middle 60% of the outline, measured from the control's
				// origin: a 20x20 button gives x=4, y=4 and a 12x12 square.
				g.FillRectangle(Brushes.Gray, (int)((float)outline.Width*0.2),(int)((float)outline.Height*0.2),(int)((float)outline.Width*0.6),(int)((float)outline.Height*0.6));
			}
			else if(this.myChecked == true)
			{
				if(this.myCheckedImage != null)
				{
					// Images are centred and drawn at their own size: (30 - 16)/2 = 7 places a
					// 16-pixel image inside a 30-pixel button.
					g.DrawImage(this.myCheckedImage, (outline.Width - this.myCheckedImage.Width)/2, (outline.Height - this.myCheckedImage.Height)/2);	
				}
				else
				{
					using(SolidBrush fore = new SolidBrush(this.ForeColor))
					{
						g.FillRectangle(fore, (int)((float)outline.Width*0.2),(int)((float)outline.Height*0.2),(int)((float)outline.Width*0.6),(int)((float)outline.Height*0.6));
					}
				}
			}
			else
			{
				if(this.myUncheckedImage != null)
				{					
					g.DrawImage(this.myUncheckedImage, (outline.Width - this.myUncheckedImage.Width)/2, (outline.Height - this.myUncheckedImage.Height)/2);	
				}
				else
				{
					using(Pen fore = new Pen(this.ForeColor))
					{
						g.DrawRectangle(fore, (int)((float)outline.Width*0.2),(int)((float)outline.Height*0.2),(int)((float)outline.Width*0.6),(int)((float)outline.Height*0.6));
					}
				}
			}
			if(this.Focused)
			{
				this.DrawDottedRect(outline);
			}
		}

		/// <summary>
		/// Draws through its own CreateGraphics, not the caller's Graphics, with a 1-pixel dotted
		/// ForeColor pen.
		/// </summary>
		protected void DrawDottedRect(Rectangle rect)
		{
			using(Pen dotPen = new Pen(this.ForeColor, 1))
			using(Graphics g = this.CreateGraphics())
			{
				dotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				g.DrawRectangle(dotPen, rect);
			}
		}
	}
	#endregion
}
