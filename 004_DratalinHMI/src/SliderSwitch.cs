/*
 * A multi-position switch: a LinearScale draws the slot, ticks and pointer, and one
 * EditableTickLabel child control per position shows that position's text. TickLabels rebuilds
 * those child controls and calls Reformat. The next vertical or horizontal slider draw lays the
 * labels out along the scale while reformat is set, then clears it. OnResize picks the orientation
 * from the control's shape and applies colours on the first resize after init is set. Mouse
 * presses and drags feed CalcDifference with screen points, SelectedIndex moves the slider to a
 * position's value, and focus that leaves a tick label returns to the switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dratalin.HMI
{
	#region SliderSwitch
	/// <summary>
	/// Summary description for SliderSwitch.
	/// </summary>
	[DefaultProperty("TickLabels")]
    [DefaultEvent("ValueChanged")]
    [Microsoft.CompactFramework.Design.DesktopCompatible(true)]
    [System.ComponentModel.DesignTimeVisible(true)]
    public partial class SliderSwitch : System.Windows.Forms.Control
	{
		#region Private Variables
		/// <summary>
		/// While true, the next DrawVerticalSlider or DrawHorizontalSlider recomputes every label's
		/// bounds; each such draw clears it.
		/// </summary>
		private bool reformat = true;
		/// <summary>
		/// Guards TickLabel_LostFocus against re-entry: it is set while LabelLeave moves focus
		/// back, and LabelLeave clears it.
		/// </summary>
		private bool labelenter = false;
		/// <summary>
		/// True until a resize runs UpdateColors. TickLabels sets it again, so the next resize
		/// reapplies colours and fonts to all labels.
		/// </summary>
		private bool init = true;
		private LinearScale linearScale;
		#endregion

		#region Constructor
		public SliderSwitch()
		{
			this.myCaptionText = "";
			this.LinearScale = new LinearScale();
			this.LinearScale.Pointer = new Pointer();
			// The scale starts with no labels of its own and no minor ticks; the tick label
			// controls stand in for the labels.
			this.LinearScale.LabelsVisible = false;
			this.LinearScale.MinorTickCount = 0;
		}
		#endregion

		#region Properties
		public Color BackgroundGradientColor
		{
			set{this.LinearScale.BackgroundGradientColor = value;}
		}

		public Gradient BackgroundGradient
		{
			set{this.LinearScale.BackgroundGradient = value;}
		}

		#region Scale Object
		protected LinearScale LinearScale
		{
			private get{return this.linearScale;}
			set{this.linearScale = value;}
		}
		#endregion

		#region Tick Labels
		[Category("Appearance")]
		[Description("An array of switch position labels")]
		[Browsable(true)]
		public string[] TickLabels
		{
			set
			{
				// Layout is suspended while child controls are removed and added, and resumed once
				// before Reformat.
				this.SuspendLayout();
				this.init = true;
				int toRemove = this.LabelControls.Length;
				int toAdd = value.Length;

				#region Check for valid text
				// Because init was just set, empty and null entries take their text from
				// SliderValues, and the caller's array is changed in place. Example: {"Off", "",
				// null} keeps "Off" and fills slots 1 and 2 from SliderValues[1] and
				// SliderValues[2].
				for(int i = 0; i<value.Length; i++)
				{
					if(value[i] == "")
					{
						if(init)
						{
							value[i] = this.SliderValues[i].ToString();
						}
						else
						{
							value[i] = this.Values[i].ToString();
						}
					}

					if(value[i] == null)
					{
						if(init)
						{
							value[i] = this.SliderValues[i].ToString();
						}
						else
						{
							value[i] = this.Values[i].ToString();
						}
					}
				}
				#endregion

				#region Remove moved or obsolete label controls
				if(this.LabelControls != null)
				{
					for(int i = 0; i<this.LabelControls.Length; i++)
					{
						if(LabelControls[i] != null)
						{
							// A label whose position value has moved takes the new value and keeps
							// its control, which the next layout moves to that value.
							if(this.Values[i] != this.SliderValues[i])
							{
								this.SliderValues[i] = this.Values[i];
							}
							// A control whose position is no longer in the list goes.
							if(i >= value.Length)
							{
								this.Controls.Remove(this.LabelControls[i]);
								this.LabelControls[i].Dispose();
								this.LabelControls[i] = null;
							}

						}
					}
				}
				#endregion

				#region Make new label controls as needed
				// Growing keeps existing controls in their slots and creates one for each new
				// position: going from 2 to 4 keeps slots 0 and 1 and creates labels with indexes
				// 2 and 3. Otherwise the array is cut to the new length after the loop above has
				// disposed the extra controls: going from 5 to 3 drops slots 3 and 4.
				if(toRemove < toAdd)
				{

					EditableTickLabel[] newlabels = new EditableTickLabel[value.Length];
					for(int i = 0; i<toRemove; i++)
					{
						newlabels[i] = LabelControls[i];
					}

					for(int i = 0; i < toAdd - toRemove; i++)
					{
						newlabels[i + toRemove] = new EditableTickLabel(i + toRemove, value[i + toRemove]);
						newlabels[i + toRemove].ForeColor = this.myLabelColor;
						newlabels[i + toRemove].Font = this.myLabelFont;
						newlabels[i + toRemove].CreateGraphics().Dispose();
						// Each new label reports its focus changes, so leaving it hands focus back
						// to the switch.
						newlabels[i + toRemove].GotFocus += new EventHandler(TickLabel_GotFocus);
						newlabels[i + toRemove].LostFocus += new EventHandler(TickLabel_LostFocus);
						this.Controls.Add(newlabels[i + toRemove]);
					}
					this.LabelControls = newlabels;
				}
				else
				{
					Array.Resize(ref this.LabelControls, toAdd);
				}
				#endregion

				this.ResumeLayout();
				this.tickLabels = value;
				this.Reformat();
			}
		}

		#region Current Position

		[Category("Value")]
		[Description("The control's item index")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "0")]
		public int SelectedIndex
		{
			set
			{
				// Accepts 0 through Controller.Orientation.Divisions inclusive and ignores
				// anything else without an error. The index and the matching SliderValues entry
				// are set together so the two stay in step.
				if(value >= 0 & value <= this.Controller.Orientation.Divisions)
				{
					this.LinearScale.SliderIndex = value;
					this.LinearScale.SliderValue = this.SliderValues[value];
					this.Refresh();
				}
			}
		}

		[Category("Value")]
		[Description("The control's label of the current switch position")]
		[Browsable(false)]
		public string SelectedValue
		{
			get
			{
				// Reports the scale's slider value as text, not the label text shown at that
				// position.
				return this.LinearScale.SliderValue.ToString();
			}
		}
		#endregion
		#endregion

		#region Border Control
		[Category("Appearance")]
		[Description("The control's border style")]
		[Browsable(true)]
		public BorderStyle BorderStyle
		{
			set
			{
				this.myBorderStyle = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("The color of the control's border, if any. The default is Black")]
		[Browsable(true)]
		public Color BorderColor
		{
			set
			{
				this.myBorderColor = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")]
		[Browsable(true)]
		public Color BorderShadowColor
		{
			set
			{
				this.myBorderShadowColor = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("The control's border width")]
		[Browsable(true)]
		[DefaultValue(typeof(short), "1")]
		public short BorderSize
		{
			set
			{
				this.myBorderSize = value;
				this.Refresh();
			}
		}
		#endregion

		#region Font Control
		[Browsable(false)]
		public override Font Font
		{
			// Only the tick label font changes; the base Font stays as it was and nothing
			// repaints.
			set{this.myLabelFont = value;}
		}
		#endregion

		#region Caption Control
		[Category("Appearance")]
		[Description("The control caption's color. The default is black.")]
		[Browsable(true)]
		public Color CaptionColor
		{
			// The caption setters other than CaptionText store the value without repainting; the
			// change appears on the next paint.
			set{this.myCaptionColor = value;}
		}

		[Category("Appearance")]
		[Description("The control caption's font.")]
		[Browsable(true)]
		public Font CaptionFont
		{
			set{this.myCaptionFont = value;}
		}

		[Category("Appearance")]
		[Description("The control caption's placement. The default is Top")]
		[Browsable(true)]
		public CaptionPlacement CaptionPlacement
		{
			set{this.myCaptionPlacement = value;}
		}

		[Category("Appearance")]
		[Description("The control caption's text")]
		[Browsable(true)]
		[DefaultValue(typeof(string), "")]
		public string CaptionText
		{
			set
			{	
				this.myCaptionText = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("The control caption's visibility. The default is false")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "false")]
		public bool CaptionVisible
		{
			set{this.myCaptionVisible = value;}
		}
		#endregion

		#region Display Control
		[Category("Appearance")]
		[Description("The color of the control's display of its current value. The default is black")]
		[Browsable(true)]
		public Color DisplayValueColor
		{
			set
			{
				this.valueColor = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("The font used for the control's display of its current value. The default is Arial 8pt")]
		[Browsable(true)]
		public Font DisplayValueFont
		{
			set
			{
				this.valueFont = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("The visibility of the control's display of its current value. The default is true")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "true")]
		public bool DisplayValueVisible
		{
			set
			{
				this.myDisplayValueVisible = value;
				this.Refresh();
			}
		}
		#endregion

		#region Label Control
		[Category("Appearance")]
		[Description("The font used for tick labels. The default is Arial 8pt")]
		[Browsable(true)]
		public Font LabelFont
		{
			set
			{
				this.myLabelFont = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("The color to be used for the tick labels. The default is black")]
		[Browsable(true)]
		public Color TickLabelColor
		{
			set
			{
				this.myLabelColor = value;
				this.Refresh();
			}
		}
		#endregion

		#region Scale Control
		[Category("Appearance")]
		[Description("The color used for major ticks. The default is Red")]
		[Browsable(true)]
		public Color MajorTickColor
		{
			set
			{
				// Stored here; UpdateColors passes it to the scale on a resize while init is set.
				this.myMajorTickColor = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		[Description("The color used for the slider slot")]
		[Browsable(true)]
		public Color SlotColor
		{
			set
			{
				// No repaint here; UpdateColors passes the slot colour to the scale on a resize
				// while init is set.
				this.mySlotColor = value;
			}
		}

		[Category("Appearance")]
		[Description("The color used for the slider pointer")]
		[Browsable(true)]
		public Color PointerColor
		{
			// Goes straight to the Slider's pointer instead of being stored on the switch.
			set{this.Slider.Pointer.Color = value;}
		}

		[Category("Appearance")]
		[Description("The height of the slider's pointer. If zero, the pointer will be autosized.")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "0")]
		public int PointerHeight
		{
			set{this.LinearScale.PointerHeight = value;}
		}
		#endregion
		#endregion
	
		#region Events
		public event System.EventHandler ValueChanged;
		public event System.Windows.Forms.PaintEventHandler PointerPainting;
		#endregion
	
		#region EventTriggers
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
            this.OnBoundsChanged();
			#region Determine Width/Height relationship
			// A control wider than it is tall is horizontal; a square or taller one is vertical.
			// So 200x40 is horizontal and 40x40 is vertical.
			if(this.Height < this.Width)
			{
				orientation = Orientation.Horizontal;
			}
			else
			{
				orientation = Orientation.Vertical;
			}

			// Colours and fonts reach the scale and the labels once per init, here after the first
			// size is known.
			if(this.init)
			{
				this.UpdateColors();
				this.init = false;
			}
			#endregion

			#region Resets slider's orientation based on above calculations
			// The scale gets a new orientation only when it differs; the Refresh after this block
			// runs either way.
			if(this.LinearScale.Orientation != this.orientation)
			{
				this.LinearScale.Orientation = this.orientation;
				this.Refresh();
			}
			#endregion
			this.Refresh();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Background and foreground paints both draw the whole switch, caption area and
			// control area.
			this.DrawMeter(e.Graphics,this.CaptionRectangle, this.ControlRectangle);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			this.DrawMeter(e.Graphics,this.CaptionRectangle, this.ControlRectangle);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{	
			#region Simple mouse down routine
			// Every press goes to MoveMouse, which acts only with mouse capture or inside the
			// caption rectangle.
			this.MoveMouse(new Point(e.X, e.Y));
			#endregion
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			#region Move while a button is pressed
			// The slider moves only on drags with a button held; plain hovering is ignored.
			if(e.Button != MouseButtons.None)
			{
				this.MoveMouse(new Point(e.X, e.Y));
			}
			#endregion
		}

		protected void MoveMouse(Point p)
		{
			#region Move mouse routine
			if(this.Capture || this.myCaptionRectangle.Contains(p))
			{
				// The cursor is set to the same point in screen coordinates, and CalcDifference
				// receives screen coordinates, not client ones.
				Point location = this.PointToScreen(p);
				Cursor.Position = location;
				this.CalcDifference(location);
			}
			#endregion
		}
		#endregion

		#region Label Events
		private void LabelLeave(bool isFocus)
		{
			labelenter = false;
			// Focus returns to the switch unless it already has it.
			if(!this.Focused)
			{
				this.Focus();
			}
		}

		internal void TickLabel_GotFocus(object sender, System.EventArgs e)
		{

		}

		internal void TickLabel_LostFocus(object sender, System.EventArgs e)
		{
			// The flag is set before LabelLeave moves focus and cleared inside it, so a LostFocus
			// raised while it is set does nothing.
			if(!labelenter)
			{
				labelenter = true;
				LabelLeave(true);
			}	
		}
		#endregion

		#region Drawing Functions
		#region Event Helpers
        /// <summary>
        /// Raises the specified paint event.
        /// </summary>
        /// <param name="eh">The eventhandler of the paint event to be raised.</param>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="rect">The area to be painted.</param>
        protected void RaiseEvent(PaintEventHandler eh, Graphics g, Rectangle rect)
		{
			if(eh != null)
			{
				// Handlers get a new PaintEventArgs over the given Graphics and rectangle; with no
				// subscribers nothing is called.
				eh(this, new PaintEventArgs(g, rect));
			}
		}

		/// <summary>
		/// Updates the colors used by the control.
		/// </summary>
		private void UpdateColors()
		{
			this.LinearScale.MajorTickColor = this.myMajorTickColor;
			this.LinearScale.SlotColor = this.mySlotColor;
			foreach(EditableTickLabel label in this.LabelControls)
			{
				label.ForeColor = this.myLabelColor;
				label.Font = this.myLabelFont;
				// Each label also takes the switch's BackColor as its own.
				label.BackColor = this.BackColor;
			}
		}
		#endregion

		#region Definition of vertical slider
		/// <summary>
		/// Sets up a vertical slider to draw itself.
		/// </summary>
		/// <param name="g">The Graphics to draw to.</param>
		/// <param name="outline">The control's outline rectangle</param>
		protected void DrawVerticalSlider(Graphics g, Rectangle outline)
		{
			this.LinearScale.Draw(g, outline);
			// The labels sit in the left half, right-aligned just short of the ticks.
			for(int i = 0; this.reformat && i < this.LabelControls.Length; i++)
			{
				EditableTickLabel label = this.LabelControls[i];
				label.TextAlign = HorizontalAlignment.Right;
				// Each label is centred on its value's pixel and spans half the outline less 10.
				// With a label height of 14 and a pixel of 60, its top is 53.
				label.Bounds = new Rectangle(outline.X, (int)this.LinearScale.ValueToPixel(outline, this.SliderValues[i]) - label.Height / 2, outline.Width / 2 - 10, label.Height);
			}
			this.reformat = false;
			// PointerPainting is raised after the scale is drawn, with the pointer's rectangle, so
			// handlers paint over the pointer.
			this.RaiseEvent(this.PointerPainting, g, this.LinearScale.PointerRectangle(outline));
		}
		#endregion

		#region Definition of horizontal slider
		/// <summary>
		/// Sets up a horizontal meter to draw itself.
		/// </summary>
		/// <param name="g">The Graphics to draw to.</param>
		/// <param name="outline">The control's outline rectangle.</param>		
		protected void DrawHorizontalSlider(Graphics g, Rectangle outline)
		{
			this.LinearScale.Draw(g, outline);
			// The labels sit below the ticks of the bottom half, centred on their positions.
			int width = outline.Width / Math.Max(this.LabelControls.Length, 1);
			for(int i = 0; this.reformat && i < this.LabelControls.Length; i++)
			{
				EditableTickLabel label = this.LabelControls[i];
				label.TextAlign = HorizontalAlignment.Center;
				// Each label gets an equal share of the width, centred on its value and kept
				// inside the outline. A 300-wide outline with 3 labels gives width 100; a pixel of
				// 10 gives x=-40, clamped to 0, and a pixel of 290 gives 240, clamped to 200.
				int x = (int)this.LinearScale.ValueToPixel(outline, this.SliderValues[i]) - width / 2;
				// The label tops sit 10 pixels below the vertical middle, so an 80-high outline at
				// y 0 places them at 50.
				label.Bounds = new Rectangle(Math.Max(outline.X, Math.Min(x, outline.Right - width)), outline.Bottom - outline.Height / 2 + 10, width, label.Height);
			}
			this.reformat = false;
			// The pointer event is raised last, over the scale and after the labels have been
			// placed.
			this.RaiseEvent(this.PointerPainting, g, this.LinearScale.PointerRectangle(outline));
		}
		#endregion
		#endregion
	}
	#endregion
}
