/*
 * An input control that holds a double Value between MinValue and MaxValue. Appearance settings
 * are forwarded to a MeterFrame (border, caption, value readout) and to a LinearScale (range,
 * ticks, slot, pointer). Painting goes through myFrame.Paint to DrawSlider, which draws the
 * readout, records the face rectangle, draws the scale with its pointer at Value, and raises
 * PointerPainting. A mouse press or drag reads a value off that recorded face and snaps it to the
 * nearest value in myValues. The result goes through the Value setter, which repaints and raises
 * ValueChanged. MinValue, MaxValue and StepSize rebuild the list of reachable values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	/// <summary>
	/// A slider: the user clicks or drags the pointer to set Value along a LinearScale.
	/// </summary>
	[DesignTimeVisible(true), DefaultEvent("ValueChanged"), DefaultProperty("Value")]
	[DesktopCompatible(true)]
    public class Slider : System.Windows.Forms.Control
    {
		private double myValue;
		private MeterFrame myFrame = new MeterFrame();
		/// <summary>
		/// The range is kept as decimal for the designer and converted to double when the value
		/// list is built.
		/// </summary>
		private decimal myMinValue = 0, myMaxValue = 10;
		private double myStepSize = 1;
		/// <summary>
		/// The values the pointer can take: MinValue, then every StepSize up to MaxValue.
		/// </summary>
		private double[] myValues;
		private Movement myMovement = Movement.Vertical;
		private LinearScale myScale = new LinearScale();
		/// <summary>
		/// The area the scale was last drawn in; mouse positions are read against it.
		/// </summary>
		private Rectangle myFace;

		// Constructor
		public Slider ()
        {
			// The pointer is created once here. A LinearScale assigned later takes over this same
			// pointer.
			myScale.Pointer = new Pointer();
			myScale.Pointer.Color = Color.DarkGray;
			// Builds the default list: 0 to 10 in steps of 1, which gives 11 values.
			UpdateValueList();
		}

		// Properties
		[DefaultValue(0.0), Category("Value"), Description("The control's input value")]
		[Browsable(true)]
		public double Value
        {
			get
			{
				return myValue;
			}
			set
            {
				// Only an actual change repaints the control and raises ValueChanged. The value is
				// stored as given, with no check against the range or the step.
				if(value != myValue)
				{
					myValue = value;
					Invalidate();
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
				}
            }
		}

		public Color BackgroundGradientColor
        {
			set
            {
				myFrame.BackgroundGradientColor = value;
				Invalidate();
			}
		}

		public Gradient BackgroundGradient
        {
			set
            {
				myFrame.BackgroundGradient = value;
				Invalidate();
			}
		}

        [Category("Appearance"), Description("The control's border style")]
		[Browsable(true)]
		public BorderStyle BorderStyle
        {
			set
            {
				myFrame.BorderStyle = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The color of the control's border, if any. The default is Black")]
		[Browsable(true)]
		public Color BorderColor
        {
			set
            {
				myFrame.BorderColor = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")]
		[Browsable(true)]
		public Color BorderShadowColor
        {
			set
            {
				myFrame.BorderShadowColor = value;
				Invalidate();
			}
		}

		[DefaultValue((short)1), Category("Appearance"), Description("The control's border width")]
		[Browsable(true)]
		public short BorderSize
        {
			set
            {
				myFrame.BorderSize = value;
				Invalidate();
			}
		}

		[Browsable(false)]
		public override Font Font
        {
			set
            {
				base.Font = value;
				// The frame gets the same font as the control.
				myFrame.Font = value;
			}
		}

		[Category("Appearance"), Description("The control caption's color. The default is black.")]
		[Browsable(true)]
		public Color CaptionColor
        {
			set
            {
				myFrame.Caption.Color = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The control caption's font.")]
		[Browsable(true)]
		public Font CaptionFont
        {
			set
            {
				myFrame.Caption.Font = value;
				Invalidate();
            }
		}

		[Category("Appearance"), Description("The control caption's placement. The default is Top")]
		[Browsable(true)]
		public CaptionPlacement CaptionPlacement
        {
			set
            {
				myFrame.Caption.Placement = value;
				Invalidate();
			}
		}

		[DefaultValue(""), Category("Appearance"), Description("The control caption's text")]
		[Browsable(true)]
		public string CaptionText
        {
			set
            {
				myFrame.Caption.Text.Text = value;
				Invalidate();
			}
		}

		[DefaultValue(false), Category("Appearance"), Description("The control caption's visibility. The default is false")]
		[Browsable(true)]
		public bool CaptionVisible
        {
			set
            {
				myFrame.Caption.Visible = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The color of the control's display of its current value. The default is black")]
		[Browsable(true)]
		public Color DisplayValueColor
        {
			set
            {
				myFrame.Display.Color = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The font used for the control's display of its current value. The default is Arial 8pt")]
		[Browsable(true)]
		public Font DisplayValueFont
        {
			set
            {
				myFrame.Display.Font = value;
				Invalidate();
            }
		}

		[DefaultValue(0), Category("Appearance"), Description("The precision (number of decimal places) to be used for the control's display of its current value. The default is 0")]
		[Browsable(true)]
		public int DisplayValuePrecision
        {
			set
            {
				myFrame.Display.Precision = value;
				Invalidate();
			}
		}

		[DefaultValue(true), Category("Appearance"), Description("The visibility of the control's display of its current value. The default is true")]
		[Browsable(true)]
		public bool DisplayValueVisible
        {
			set
            {
				myFrame.Display.Visible = value;
				Invalidate();
			}
		}

		[DefaultValue(typeof(decimal), "0.0"), Category("Value"), Description("The control's minimum value. The default is 0.0")]
		[Browsable(true)]
		public decimal MinValue
        {
			set
            {
				myMinValue = value;
				// The scale is kept in step so that the drawn range matches the reachable values.
				// Value itself is left unchanged.
				myScale.MinValue = value;
				UpdateValueList();
				Invalidate();
			}
		}

		[DefaultValue(typeof(decimal), "10.0"), Category("Value"), Description("The control's maximum value. The default is 10.0")]
		[Browsable(true)]
		public decimal MaxValue
        {
			set
            {
				myMaxValue = value;
				myScale.MaxValue = value;
				UpdateValueList();
				Invalidate();
			}
		}

		[DefaultValue(4), Category("Appearance"), Description("The number of major ticks between the two end points. The default is 4")]
		[Browsable(true)]
		public int MajorTickCount
        {
			set
            {
				myScale.MajorTickCount = value;
				Invalidate();
			}
		}

		[DefaultValue(4), Category("Appearance"), Description("The number of minor ticks between each major tick. The default is 4")]
		[Browsable(true)]
		public int MinorTickCount
        {
			set
            {
				myScale.MinorTickCount = value;
				Invalidate();
			}
		}

		[Category("Behavior"), Description("The slider's movement style")]
		[Browsable(true)]
		public Movement Movement
        {
			set
            {
				myMovement = value;
				// Vertical movement gives a vertical scale and every other movement a horizontal
				// one. Drawing and mouse mapping both follow the scale.
				myScale.Orientation = value == Movement.Vertical ? Orientation.Vertical : Orientation.Horizontal;
				Invalidate();
			}
		}

		[DefaultValue(1.0), Category("Behavior"), Description("The minimum change in output value control's pointer is moved")]
		[Browsable(true)]
		public double StepSize
        {
			set
            {
				myStepSize = value;
				// Only the list of reachable values changes here. The current Value is not snapped
				// to the new step.
				UpdateValueList();
			}
		}

		[DefaultValue(true), Category("Appearance"), Description("Determines if ticks are visible")]
		[Browsable(true)]
		public bool ShowTicks
        {
			set
            {
				myScale.TicksVisible = value;
				Invalidate();
			}
		}

		[DefaultValue(true), Category("Appearance"), Description("Determines if labels are visible")]
		[Browsable(true)]
		public bool ShowLabels
        {
			set
            {
				myScale.LabelsVisible = value;
				Invalidate();
			}
		}

		[DefaultValue(0), Category("Behavior"), Description("The number of decimal places displayed by the tick labels")]
		[Browsable(true)]
		public int LabelPrecision
        {
			set
            {
				myScale.LabelPrecision = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The font used for tick labels. The default is Arial 8pt")]
		[Browsable(true)]
		public Font LabelFont
        {
			set
            {
				myScale.LabelFont = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The color to be used for the tick labels. The default is black")]
		[Browsable(true)]
		public Color TickLabelColor
        {
			set
            {
				myScale.TickLabelColor = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The color used for major ticks. The default is Red")]
		[Browsable(true)]
		public Color MajorTickColor
        {
			set
            {
				myScale.MajorTickColor = value;
				Invalidate();
            }
		}

		[Category("Appearance"), Description("The color used for minor ticks. The default is Black")]
		[Browsable(true)]
		public Color MinorTickColor
        {
			set
            {
				myScale.MinorTickColor = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The color used for the slider slot")]
		[Browsable(true)]
		public Color SlotColor
        {
			set
            {
				myScale.SlotColor = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The color used for the slider pointer")]
		[Browsable(true)]
		public Color PointerColor
        {
			set
            {
				myScale.Pointer.Color = value;
				Invalidate();
			}
		}

		[DefaultValue(0), Category("Appearance"), Description("The height of the slider's pointer. If zero, the pointer will be autosized.")]
		[Browsable(true)]
		public int PointerHeight
        {
			set
            {
				myScale.PointerHeight = value;
				Invalidate();
			}
		}

		[Category("Appearance"), Description("The scale object of the slider")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LinearScale LinearScale
        {
			set
            {
				// The incoming scale takes over the current pointer, so a PointerColor set earlier
				// survives the swap.
				value.Pointer = myScale.Pointer;
				myScale = value;
				Invalidate();
			}
		}

		// Events
		public event System.EventHandler ValueChanged;
		/// <summary>
		/// Raised after the scale is drawn, with the pointer's rectangle as the clip rectangle, so
		/// handlers can paint over the pointer.
		/// </summary>
		public event System.Windows.Forms.PaintEventHandler PointerPainting;

		// Protected Methods
		protected void UpdateValueList()
        {
			// The count is the number of whole steps that fit in the range, plus one. For example,
			// min 0, max 10, step 4 gives 3 values (0, 4, 8). The 1e-9 keeps results such as 0.3 /
			// 0.1 = 2.9999999999999996 from dropping a step. A max below min still leaves the
			// single value min.
			int count = Math.Max(1, (int)Math.Floor(((double)(myMaxValue - myMinValue)) / myStepSize + 1e-9) + 1);
			myValues = new double[count];
			for(int i = 0; i < count; i++)
				myValues[i] = (double)myMinValue + i * myStepSize;
		}

		// Overridden member functions
		protected override void Dispose(bool Disposing) {base.Dispose(Disposing);}
		/// <summary>
		/// The face and pointer positions depend on the size, so a resize triggers a full repaint.
		/// </summary>
		protected override void OnResize(EventArgs Args) {base.OnResize(Args); Invalidate();}
		/// <summary>
		/// Left empty: OnPaint paints the whole client area, background included.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs Args) {}
		/// <summary>
		/// The cast gives the conditional a delegate type. Both branches end in DrawSlider.
		/// </summary>
		protected override void OnPaint(PaintEventArgs Args) {myFrame.Paint(Args, this, myMovement == Movement.Vertical ? (Action<Graphics, Rectangle>)DrawVerticalSlider : DrawHorizontalSlider);}
		protected override void OnMouseDown(MouseEventArgs Args) {base.OnMouseDown(Args); MoveMouse(Args.Location);}
		/// <summary>
		/// Dragging moves the pointer only while a mouse button is held down.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs Args) {base.OnMouseMove(Args); if(Args.Button != MouseButtons.None) MoveMouse(Args.Location);}

		/// <summary>
		/// Moves the pointer to the reachable value nearest to the mouse.
		/// </summary>
		protected void MoveMouse(Point MouseLocation)
        {
			// The mouse is read against the face recorded at the last paint, so it follows what is
			// on screen.
			double at = myScale.PixelToValue(myFace, MouseLocation), nearest = myValues[0];
			// A linear search for the nearest value. Because the comparison is strict, a tie keeps
			// the lower value.
			foreach(double v in myValues)
				if(Math.Abs(v - at) < Math.Abs(nearest - at))
					nearest = v;
			Value = nearest;
		}

		protected void RaiseEvent(PaintEventHandler Callbacks, Graphics G, Rectangle R)
        {
			if(Callbacks != null)
				Callbacks(this, new PaintEventArgs(G, R));
		}

		/// <summary>
		/// The scale lies as Movement says (its Orientation), so both directions draw alike.
		/// </summary>
		protected void DrawVerticalSlider(Graphics G, Rectangle R)
        {
			DrawSlider(G, R);
		}

		protected void DrawHorizontalSlider(Graphics G, Rectangle R)
        {
			DrawSlider(G, R);
		}

		/// <summary>
		/// The readout at the bottom of R; the scale, slot and pointer in the rest, then PointerPainting
		/// with the pointer's rectangle.
		/// </summary>
		private void DrawSlider(Graphics G, Rectangle R)
		{
			MeterParts.DrawReadout(G, R, myFrame.Display, myValue, false);
			// The face is the part of R left after the readout. It is stored so that MoveMouse
			// maps pixels against the same area.
			myFace = MeterParts.Face(R, myFrame.Display, false);
			// The pointer is placed at the current Value before the scale draws.
			myScale.SliderValue = myValue;
			myScale.Draw(G, myFace);
			RaiseEvent(PointerPainting, G, myScale.PointerRectangle(myFace));
		}
	}
}
