using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	/// <summary>
	/// Design-time description only: the designer reads these attributes to list, default and store
	/// properties, and the empty bodies carry no runtime behaviour.
	/// </summary>
	[DesignTimeVisible(true), DefaultEvent("ValueChanged"), DefaultProperty("Value")]
	[DesktopCompatible(true)]
    public class Slider : System.Windows.Forms.Control
    {
		// Constructor
		public Slider ()
        {
		}

		// Properties
		[DefaultValue(0.0), Category("Value"), Description("The control's input value")]
		[Browsable(true)]
		public double Value
        {
			set
            {
            }
		}

		/// <summary>
		/// Has no designer attributes, so it shows in the grid without a category or description.
		/// </summary>
		public Color BackgroundGradientColor
        {
			set
            {
			}
		}

		public Gradient BackgroundGradient
        {
			set
            {
			}
		}

        [Category("Appearance"), Description("The control's border style")]
		[Browsable(true)]
		public BorderStyle BorderStyle
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color of the control's border, if any. The default is Black")]
		[Browsable(true)]
		public Color BorderColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")]
		[Browsable(true)]
		public Color BorderShadowColor
        {
			set
            {
			}
		}

		[DefaultValue((short)1), Category("Appearance"), Description("The control's border width")]
		[Browsable(true)]
		public short BorderSize
        {
			set
            {
			}
		}

		/// <summary>
		/// Hidden from the grid because captions, value display and labels each have their own font
		/// property.
		/// </summary>
		[Browsable(false)]
		public override Font Font
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The control caption's color. The default is black.")]
		[Browsable(true)]
		public Color CaptionColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The control caption's font.")]
		[Browsable(true)]
		public Font CaptionFont
        {
			set
            {
            }
		}

		[Category("Appearance"), Description("The control caption's placement. The default is Top")]
		[Browsable(true)]
		public CaptionPlacement CaptionPlacement
        {
			set
            {
			}
		}

		[DefaultValue(""), Category("Appearance"), Description("The control caption's text")]
		[Browsable(true)]
		public string CaptionText
        {
			set
            {
			}
		}

		[DefaultValue(false), Category("Appearance"), Description("The control caption's visibility. The default is false")]
		[Browsable(true)]
		public bool CaptionVisible
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color of the control's display of its current value. The default is black")]
		[Browsable(true)]
		public Color DisplayValueColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The font used for the control's display of its current value. The default is Arial 8pt")]
		[Browsable(true)]
		public Font DisplayValueFont
        {
			set
            {
            }
		}

		[DefaultValue(0), Category("Appearance"), Description("The precision (number of decimal places) to be used for the control's display of its current value. The default is 0")]
		[Browsable(true)]
		public int DisplayValuePrecision
        {
			set
            {
			}
		}

		[DefaultValue(true), Category("Appearance"), Description("The visibility of the control's display of its current value. The default is true")]
		[Browsable(true)]
		public bool DisplayValueVisible
        {
			set
            {
			}
		}

		/// <summary>
		/// MinValue and MaxValue are decimal while Value and StepSize are double, so the designer
		/// stores range and value in different numeric types.
		/// </summary>
		[DefaultValue(0.0), Category("Value"), Description("The control's minimum value. The default is 0.0")]
		[Browsable(true)]
		public decimal MinValue
        {
			set
            {
			}
		}

		/// <summary>
		/// With the defaults 0.0 to 10.0 and four major ticks between the end points, the scale has
		/// six major marks, 2.0 apart.
		/// </summary>
		[DefaultValue(10.0), Category("Value"), Description("The control's maximum value. The default is 10.0")]
		[Browsable(true)]
		public decimal MaxValue
        {
			set
            {
			}
		}

		/// <summary>
		/// Counts marks strictly between the two end points; the end points themselves are not
		/// counted.
		/// </summary>
		[DefaultValue(4), Category("Appearance"), Description("The number of major ticks between the two end points. The default is 4")]
		[Browsable(true)]
		public int MajorTickCount
        {
			set
            {
			}
		}

		/// <summary>
		/// Counts minor marks inside each major interval; with both defaults at 4 there are 5 major
		/// intervals and 20 minor ticks.
		/// </summary>
		[DefaultValue(4), Category("Appearance"), Description("The number of minor ticks between each major tick. The default is 4")]
		[Browsable(true)]
		public int MinorTickCount
        {
			set
            {
			}
		}

		[Category("Behavior"), Description("The slider's movement style")]
		[Browsable(true)]
		public Movement Movement
        {
			set
            {
			}
		}

		/// <summary>
		/// With the defaults, moving the pointer across the range 0 to 10 passes through eleven
		/// reachable values.
		/// </summary>
		[DefaultValue(1.0), Category("Behavior"), Description("The minimum change in output value control's pointer is moved")]
		[Browsable(true)]
		public double StepSize
        {
			set
            {
			}
		}

		[DefaultValue(true), Category("Appearance"), Description("Determines if ticks are visible")]
		[Browsable(true)]
		public bool ShowTicks
        {
			set
            {
			}
		}

		[DefaultValue(true), Category("Appearance"), Description("Determines if labels are visible")]
		[Browsable(true)]
		public bool ShowLabels
        {
			set
            {
			}
		}

		/// <summary>
		/// The declared default is the double 0.0 on an int property, so the designer may not
		/// recognise the current value as matching the default.
		/// </summary>
		[DefaultValue(0.0), Category("Behavior"), Description("The number of decimal places displayed by the tick labels")]
		[Browsable(true)]
		public int LabelPrecision
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The font used for tick labels. The default is Arial 8pt")]
		[Browsable(true)]
		public Font LabelFont
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color to be used for the tick labels. The default is black")]
		[Browsable(true)]
		public Color TickLabelColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color used for major ticks. The default is Red")]
		[Browsable(true)]
		public Color MajorTickColor
        {
			set
            {
            }
		}

		[Category("Appearance"), Description("The color used for minor ticks. The default is Black")]
		[Browsable(true)]
		public Color MinorTickColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color used for the slider slot")]
		[Browsable(true)]
		public Color SlotColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color used for the slider pointer")]
		[Browsable(true)]
		public Color PointerColor
        {
			set
            {
			}
		}

		/// <summary>
		/// Zero is a special value meaning the pointer height is worked out from the control size
		/// rather than fixed.
		/// </summary>
		[DefaultValue(0), Category("Appearance"), Description("The height of the slider's pointer. If zero, the pointer will be autosized.")]
		[Browsable(true)]
		public int PointerHeight
        {
			set
            {
			}
		}

		/// <summary>
		/// Hidden from the property grid and from serialization, so scale settings set through this
		/// object are not saved with the form.
		/// </summary>
		[Category("Appearance"), Description("The scale object of the slider")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LinearScale LinearScale
        {
			set
            {
			}
		}

		// Events
		public event System.EventHandler ValueChanged;
		/// <summary>
		/// Raised around drawing the pointer, giving handlers a Graphics and the pointer's
		/// rectangle.
		/// </summary>
		public event System.Windows.Forms.PaintEventHandler PointerPainting;

		// Protected Methods
		protected void UpdateValueList()
        {
		}

		// Overridden member functions
		protected override void Dispose(bool Disposing) {}
		protected override void OnResize(EventArgs Args) {}
		protected override void OnPaintBackground(PaintEventArgs Args) {}
		protected override void OnPaint(PaintEventArgs Args) {}
		protected override void OnMouseDown(MouseEventArgs Args) {}
		protected override void OnMouseMove(MouseEventArgs Args) {}

		protected void MoveMouse(Point MouseLocation)
        {
		}

		/// <summary>
		/// Invokes the given paint handlers with a Graphics and rectangle.
		/// </summary>
		protected void RaiseEvent(PaintEventHandler Callbacks, Graphics G, Rectangle R)
        {
		}

		protected void DrawVerticalSlider(Graphics G, Rectangle R)
        {
		}

		protected void DrawHorizontalSlider(Graphics G, Rectangle R)
        {
		}
	}
}
