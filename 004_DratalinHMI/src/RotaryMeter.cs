/*
 * A rotary dial control that owns a RotaryScale, a Pointer, a Caption and a ReadOnlyDisplay
 * readout. It links the scale back to itself so the scale can read the pointer and ReadoutRoom
 * while drawing. The Value setter clamps into the pointer's range and rewrites the readout text,
 * and setters that change layout go through OnBoundsChanged to re-place the readout and
 * invalidate. Each DrawMeter call first resets or steps the pointer's rotation. It then paints, in
 * order, the background, the scale with its pointer, the caption, the readout and the border.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Dratalin.HMI
{
	#region RotaryMeter
	/// <summary>
	/// Summary description for RotaryMeter.
	/// </summary>
    [Microsoft.CompactFramework.Design.DesktopCompatible(true)]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.DefaultProperty("Value")]
	public partial class RotaryMeter : System.Windows.Forms.Control
	{
		#region Private Variables
		/// <summary>
		/// Set only by the constructor; the value shown lives in myPointer.pointerValue.
		/// </summary>
		private double myValue;
		/// <summary>
		/// True until the first DrawMeter, which uses it to set the pointer's starting rotation
		/// once.
		/// </summary>
		private bool myFirstPaint;
        /// <summary>
        /// Milliseconds left before DrawMeter resets the pointer. A reset refills it to SampleSize
        /// * 1000, and each stepping paint lowers it by Interval.
        /// </summary>
        private int SleepTimeLeft = 0;
        /// <summary>
        /// While set, DrawMeter takes its reset branch; the reset branch sets it and the step
        /// branch clears it.
        /// </summary>
        private bool Sleeping = false;
		private RotaryScale rotaryScale = new RotaryScale();
		private Pointer myPointer = new Pointer();
		private ReadOnlyDisplay myDisplayValue = new ReadOnlyDisplay();
		private Caption myCaption = new Caption();
		private BorderStyle myBorderStyle = BorderStyle.None;
		private Color myBorderColor = Color.Black;
		private Color myBorderShadowColor = Color.LightGray;
		private short myBorderSize = 1;
		/// <summary>
		/// Milliseconds a step of the pointer sweep stands for.
		/// </summary>
		private int Interval = 500;
		/// <summary>
		/// Reads the control's own BackColor, which DrawMeter uses to fill the meter.
		/// </summary>
		private Color myBackColor
		{
			get{return this.BackColor;}
		}
		#endregion

		#region Constructor
		public RotaryMeter()
		{
			this.myValue = 0.0;
			this.myFirstPaint = true;
            // RotaryScale.Draw reads this link for the pointer and the readout room, so it must be
            // set before the first paint.
            this.rotaryScale.RotaryMeter = this;
			this.myPointer.pointerValue = 0.0;
			// The pointer and the scale share one ScaleRange, so the sweep length the scale draws
			// is the one the pointer turns over.
			this.myPointer.Range = this.rotaryScale.Sweep;
			this.myDisplayValue.Text.Text = Convert.ToString(this.myValue);
		}
		#endregion

		#region Properties
		[Category("Value")]
		[Description("The control's value")]
		[Browsable(true)]
		[DefaultValue(typeof(Double), "0.0")]
		public double Value
		{
			set
			{
				// Clamps into 0..myPointer.Max: with Max 100, 150 becomes 100 and -5 becomes 0.
				if(value >= 0.0)
				{
					if(value <= myPointer.Max)
					{
						myPointer.pointerValue = value;
					}
					else
					{
						myPointer.pointerValue = myPointer.Max;
					}
				}
				else
				{
					myPointer.pointerValue = 0.0;
				}

				if(myDisplayValue.Visible)
				{
					// The readout uses Precision decimals: 42.5 with Precision 1 gives 42.5; a
					// hidden readout keeps its old text.
					this.myDisplayValue.Text.Text = myPointer.pointerValue.ToString("F" + this.myDisplayValue.Precision);
				}
				this.Invalidate();
			}
		}

		public Color BackgroundGradientColor
		{
			set{this.rotaryScale.BackgroundGradientColor = value; this.Invalidate();}
		}

		public Gradient BackgroundGradient
		{
			set{this.rotaryScale.BackgroundGradient = value; this.Invalidate();}
		}

		[Category("Appearance")]
		[Description("The orientation of the meter. It can be vertical or horizontal")]
		[Browsable(true)]
		public Orientation Orientation
		{
			// Orientation decides which side of the pivot holds the readout, so the readout is
			// placed again.
			set{this.rotaryScale.Orientation = value; this.OnBoundsChanged();}
		}

		[Category("Appearance")]
		[Description("The pointer object of the meter")]
		[Browsable(true)]
		public Pointer Pointer
		{
			get{return this.myPointer;}
			set
			{
				this.myPointer = value;
				// A replacement pointer starts unrotated at (0,0) and takes the scale's shared
				// range; DrawDial later sets its anchor to the dial centre.
				this.myPointer.Transformator.Anchor = new Point(0,0);
				this.myPointer.Transformator.Rotation = 0;
                this.myPointer.Range = rotaryScale.Sweep;
                this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("The scale object of the meter")]
		[Browsable(true)]
		public RotaryScale RotaryScale
		{
            set
            {
                this.rotaryScale = value;
                // The new scale is linked back to this meter and its range is handed to the
                // current pointer.
                this.rotaryScale.RotaryMeter = this;
                this.myPointer.Range = value.Sweep;
                this.OnBoundsChanged();
            }
		}

		[Browsable(false)]
		public override Font Font
		{
			set
			{
				base.Font = value;
				// ReadoutRoom measures with the control's Font, so the readout is placed again
				// after the font reaches it and the caption.
				this.myDisplayValue.Font = value;
				this.myCaption.Font = value;
				this.OnBoundsChanged();
			}
		}

		[Category("Appearance")]
		[Description("The caption object of the meter")]
		[Browsable(true)]
		public Caption Caption
		{
			set{this.myCaption = value; this.Invalidate();}
		}

		[Category("Appearance")]
		[Description("The value display object of the meter")]
		[Browsable(true)]
        public ReadOnlyDisplay DisplayValue
		{
			set{this.myDisplayValue = value; this.OnBoundsChanged();}
		}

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
	
		#region EventTriggers
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Room the scale leaves beside the dial's pivot for the readout, where the pointer never
		/// turns: the size of the readout showing Max, or none while the readout is hidden.
		/// </summary>
		internal Size ReadoutRoom
		{
			// Measures Max rather than the current value, so the room stays the same as the value
			// moves: Max 100 with Precision 1 is measured as 100.0.
			get{return this.myDisplayValue.Visible ? new Size(TextRenderer.MeasureText(this.myPointer.Max.ToString("F" + this.myDisplayValue.Precision), this.Font).Width, this.myDisplayValue.Height) : Size.Empty;}
		}

		/// <summary>
		/// Places the readout in that room for the new size, 4 pixels off the edge: under the pivot
		/// on a horizontal meter, right of it on a vertical one, and repaints the meter.
		/// </summary>
		private void OnBoundsChanged()
		{
			Size room = this.ReadoutRoom;
			bool vertical = this.rotaryScale.Orientation == Orientation.Vertical;
			// Example: a horizontal 200x100 meter with a 40x20 readout gets X=0 and Y=50-4-10=36.
			// DrawDisplayValue then centres it at (80, 76), so its bottom lies 4 pixels above the
			// edge.
			this.myDisplayValue.X = vertical ? this.Width / 2 - 4 - room.Width / 2 : 0;
			this.myDisplayValue.Y = vertical ? 0 : this.Height / 2 - 4 - room.Height / 2;
			this.Invalidate();
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
            this.OnBoundsChanged();
			// Reassigning the value through the setter rewrites the readout text after the layout
			// change.
			this.Value = myPointer.pointerValue;
			this.Refresh();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// The whole meter is painted here as well as in OnPaint, and each DrawMeter call also
			// runs the pointer timing step.
			this.DrawMeter(e.Graphics, this.ClientRectangle);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			this.DrawMeter(e.Graphics, this.ClientRectangle);
		}
		#endregion
		
		#region Process Functions
		public void SubComponentChanged(System.Type type)
		{
			// The type is ignored; any change to a sub-component repaints the whole meter at once.
			this.Refresh();
		}
		#endregion

		#region Drawing Functions
        /// <summary>
        /// Draws the display.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="outline">The area to be painted.</param>
		protected void DrawDisplayValue(Graphics g, Rectangle outline)
		{
			Size s;
			Point topleft;
			s = new Size(myDisplayValue.Width, myDisplayValue.Height);
			// The readout's X and Y act as offsets from a position centred in outline, which is
			// how OnBoundsChanged sets them.
			topleft = new Point(myDisplayValue.X + ((outline.Width - myDisplayValue.Width) / 2), myDisplayValue.Y + ((outline.Height - myDisplayValue.Height) / 2));
			myDisplayValue.Draw(g, s, topleft);
		}

		/// <summary>
		/// Draws the scale.
		/// </summary>
		/// <param name="g">The Graphics to draw to.</param>
		/// <param name="outline">The area to be painted.</param>
		protected void DrawMeter(Graphics g, Rectangle outline)
		{
			if(myFirstPaint)
			{
				// Runs once: the starting rotation is the pointer's own origin minus the
				// orientation's origin.
				myPointer.Transformator.Rotation = myPointer.Transformator.Origin - rotaryScale.Orientation.Origin;
				myFirstPaint = false;
			}

			if(this.SleepTimeLeft <= 0 || this.Sleeping)
			{
				// Reset branch: restarts the countdown (SampleSize 2 gives 2000 ms), puts the
				// pointer back at the orientation's origin and hands it the current value.
				SleepTimeLeft = myPointer.SampleSize * 1000;
                
				myPointer.Transformator.Rotation = rotaryScale.Orientation.Origin;
				myPointer.range.ValuePosition = myPointer.pointerValue;

				Sleeping = true;
			}
			else
			{
				// Step branch: time works out to SampleSize * Interval, and each step turns back
				// Length * Interval / time degrees. With SampleSize 2, Interval 500 and Length
				// 180, time is 1000 and the step is 90 degrees.
				double time = myPointer.SampleSize * 1000*((double)this.Interval/1000);
				myPointer.Transformator.Rotation -= (myPointer.range.Length*(double)((double)this.Interval / time));
				SleepTimeLeft -= this.Interval;
				Sleeping = false;
			}

			if(this.myBorderStyle == BorderStyle.None)
			{
				// In every border style the scale and pointer are drawn first, then the caption
				// and the readout over them.
				using(SolidBrush b = new SolidBrush(this.myBackColor)) g.FillRectangle(b, outline);
				rotaryScale.Draw(g, outline);
				myCaption.Draw(g, outline);
				this.DrawDisplayValue(g, outline);
			}
			else if(this.myBorderStyle == BorderStyle.FixedSingle)
			{
				using(SolidBrush b = new SolidBrush(this.myBackColor)) g.FillRectangle(b, new Rectangle(0, 0, Width - 1, Height - 1));
				rotaryScale.Draw(g, outline);
				myCaption.Draw(g, outline);
				this.DrawDisplayValue(g, outline);
				// The border rectangle is drawn last, over the content: BorderSize 1 on a 100x50
				// meter draws (0,0,98,48).
				using(Pen p = new Pen(this.myBorderColor, this.myBorderSize)) g.DrawRectangle(p, new Rectangle(0, 0, Width - (myBorderSize + 1), Height - (myBorderSize + 1)));
			}
			else if(this.myBorderStyle == BorderStyle.Fixed3D)
			{
				using(SolidBrush b = new SolidBrush(this.myBackColor)) g.FillRectangle(b, new Rectangle(myBorderSize, myBorderSize, Width - (myBorderSize * 2 + 1), Height - (myBorderSize * 2 + 1)));
				rotaryScale.Draw(g, new Rectangle(myBorderSize, myBorderSize, Width - myBorderSize, Height - myBorderSize));
				myCaption.Draw(g, new Rectangle(myBorderSize, myBorderSize, Width - myBorderSize, Height - myBorderSize));
				this.DrawDisplayValue(g, outline);
				using(SolidBrush shadow = new SolidBrush(myBorderShadowColor), border = new SolidBrush(myBorderColor))
				{
					// The top and left strips take the shadow colour, the right and bottom strips
					// the border colour. With BorderSize 2 on a 100x50 meter, the shadows are
					// (0,0,98,2) and (0,0,2,48) and the borders (98,2,2,48) and (2,48,98,2).
					g.FillRectangle(shadow, new Rectangle(0,0,Width - myBorderSize, myBorderSize));
					g.FillRectangle(shadow, new Rectangle(0,0,myBorderSize, Height - myBorderSize));
					g.FillRectangle(border, new Rectangle(Width - myBorderSize, myBorderSize, myBorderSize, Height - myBorderSize));
					g.FillRectangle(border, new Rectangle(myBorderSize, Height - myBorderSize, Width - myBorderSize, myBorderSize));
				}
			}
        }
		#endregion
	}
	#endregion
}
