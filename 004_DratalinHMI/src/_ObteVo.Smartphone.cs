using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dratalin.HMI
{
	/// <summary>
	/// DesktopCompatible lets the desktop forms designer host this device control. DefaultProperty
	/// makes the property grid select Value first.
	/// </summary>
	[DesignTimeVisible(true), Microsoft.CompactFramework.Design.DesktopCompatible(true), DefaultProperty("Value")]
	public class CircularMeter : Control
	{
		private double myValue;
		private MeterFrame myFrame = new MeterFrame();
		private AlarmedCircularScale myScale = new AlarmedCircularScale();
		private Color myMeterFaceTransparentColor = Color.Empty;
		private Image myBackgroundImage, myMeterFaceImage;
		private bool myUseBackColorOnMeterFace;
		private MeterFaceBorder myMeterFaceBorder = MeterFaceBorder.Thin;
		private Position myStartPosition = Position.EightOClock, myStopPosition = Position.FourOClock;
		private int myHorizontalOffset, myVerticalOffset, myScaleStretch;
		private DisplayAlignment myDisplayValueAlignment = DisplayAlignment.Bottom;
       
        /// <summary>
        /// Gauge control with a round dial. Value is mapped onto the arc between StartPosition and
        /// StopPosition, and MinValue and MaxValue set the ends of that range.
        /// </summary>
        public CircularMeter()
        {
        }

       
		/// <summary>
		/// The default is a boxed double 0.0. The designer compares it with Equals, so a boxed
		/// decimal or int zero does not count as the default and is still serialized. The converter
		/// is named by an assembly-qualified string, so the control assembly needs no reference to
		/// the editor assembly.
		/// </summary>
		[DefaultValue(0.0), Browsable(true), Category("Value"), Description("The control's value"), TypeConverter("\r\n\t\t\t\tDratalin.HMI.SimpleObjectConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t\t")]
		public object Value
		{
			set{myValue = Convert.ToDouble(value); Invalidate();}
		}

	
		/// <summary>
		/// Second colour of the background gradient; BackgroundGradient selects how it blends.
		/// </summary>
		public Color BackgroundGradientColor
		{
			set{myFrame.BackgroundGradientColor = value; Invalidate();}
		}


        public Gradient BackgroundGradient 
        {
            set{myFrame.BackgroundGradient = value; Invalidate();}
        }


		public Image BackgroundImage
		{
			set{myBackgroundImage = value; Invalidate();}
		}


		public Image MeterFaceImage
		{
            set{myMeterFaceImage = value; Invalidate();}
		}

		
		public Color MeterFaceTransparentColor
		{
			set{myMeterFaceTransparentColor = value; Invalidate();}
		}

	
		public bool UseBackColorOnMeterFace
		{
			set{myUseBackColorOnMeterFace = value; Invalidate();}
		}

		/// <summary>
		/// This property has no DefaultValue attribute, so the designer has no attribute value to
		/// compare against when deciding whether to serialize it.
		/// </summary>
		public MeterFaceBorder MeterFaceBorder
		{
			set{myMeterFaceBorder = value; Invalidate();}
		}

        /// <summary>
        /// This property has no DefaultValue attribute, unlike the numeric and boolean properties.
        /// Its stated default comes only from the description text.
        /// </summary>
        [Category("Appearance"), Description("The control's border style"), Browsable(true)]
		public BorderStyle BorderStyle
		{
			set{myFrame.BorderStyle = value; Invalidate();}

		}

	
		[Description("The color of the control's border, if any. The default is Black"), Browsable(true), Category("Appearance")]
		public Color BorderColor
		{
			set{myFrame.BorderColor = value; Invalidate();}
		}

		/// <summary>
		/// The shadow color of the meter.
		/// </summary>
		[Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray"), Browsable(true), Category("Appearance")]
		public Color BorderShadowColor
		{
			set{myFrame.BorderShadowColor = value; Invalidate();}
		}

		/// <summary>
		/// The size in pixels of the control's border, if any
		/// </summary>
		/// <seealso cref="BorderColor"/>
		[Category("Appearance"), Description("The control's border width"), Browsable(true), DefaultValue((short)1)]
		public short BorderSize
		{
			set{myFrame.BorderSize = value; Invalidate();}
		}

		/// <summary>
		/// Color of text rendered in caption
		/// </summary>
		[Description("The control caption's color. The default is black."), Browsable(true), Category("Appearance")]
		public Color CaptionColor
		{
			set{myFrame.Caption.Color = value; Invalidate();}
		}


        /// <summary>
        /// Font used to render text.
        /// </summary>
        [Browsable(false)]
        public override Font Font
        {
            set{base.Font = value; myFrame.Font = value;}
        }
		/// <summary>
		/// Font used to render text in caption
		/// </summary>
		[Description("The control caption's font."), Browsable(true), Category("Appearance")]
		public Font CaptionFont
		{
			set
			{
				myFrame.Caption.Font = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Where to place the captionRelative to the control's bounds
		/// </summary>

		[Category("Appearance"), Description("The control caption's placement. The default is Top"), Browsable(true)]
		public CaptionPlacement  CaptionPlacement 
		{
			set{myFrame.Caption.Placement = value; Invalidate();}
		}

		/// <summary>
		/// Text to display in caption
		/// </summary>
		/// <seealso cref="Font"/>
		[Browsable(true), Category("Appearance"), Description("The control caption's text"), DefaultValue("")]
		public string CaptionText
		{
			set
			{
				myFrame.Caption.Text.Text = value;
				Invalidate();
			}
		}

		/// <summary>
		/// If true, the caption is visible. If false, the caption is not visible
		/// </summary>
		[Browsable(true), Category("Appearance"), Description("The control caption's visibility. The default is false"), DefaultValue(false)]
		public bool CaptionVisible
		{
			set{myFrame.Caption.Visible = value; Invalidate();}
		}


		[Browsable(true), Category("Appearance"), Description("The color of the control's display of its current value. The default is black")]
		public Color DisplayValueColor
		{
			set{myFrame.Display.Color = value; Invalidate();}
		}

		/// <summary>
		/// Font used to display the text of the meter value
		/// </summary>
		[Browsable(true), Category("Appearance"), Description("The font used for the control's display of its current value. The default is Arial 8pt")]
		public Font DisplayValueFont
		{
			set{myFrame.Display.Font = value; Invalidate();}
		}

		/// <summary>
		/// Number of decimal places shown in the value readout. For example, with 2 the value
		/// 3.14159 is shown as 3.14.
		/// </summary>
		[Browsable(true), Category("Appearance"), Description("The precision (number of decimal places) to be used for the control's display of its current value. The default is 0"), DefaultValue(0)]
		public int DisplayValuePrecision
		{
			set{myFrame.Display.Precision = value; Invalidate();}
		}

		/// <summary>
		/// If true, the meter's value will be displayed on the meter
		/// </summary>
		[Browsable(true), Category("Appearance"), Description("The visibility of the control's display of its current value. The default is true"), DefaultValue(true)]
		public bool DisplayValueVisible
		{
			set{myFrame.Display.Visible = value; Invalidate();}
		}

		/// <summary>
		/// Position on the meter of the beginning of the meter range
		/// </summary>
		[Browsable(true), Category("Value"), Description("The position on the meter for the minimum value. The default is EightOClock")]
		public Position StartPosition
		{
			set{myStartPosition = value; Invalidate();}

		}

		/// <summary>
		/// Position on the meter of the end of the meter range
		/// </summary>
		[Browsable(true), Description("The position on the meter for the maximum value. The default is FourOClock"), Category("Value")]
		public Position StopPosition
		{
			set{myStopPosition = value; Invalidate();}
		}

		/// <summary>
		/// Maximum value of the Value property. Corresponds to StopPosition
		/// </summary>

		[Category("Value"), Description("The control's maximum value. The default is 10.0"), Browsable(true), DefaultValue(typeof(decimal), "10.0")]
		public decimal MaxValue
		{
			set{myScale.MaxValue = value; Invalidate();}
		}

		/// <summary>
		/// Minimum value of the Value property. Corresponds to StartPosition
		/// </summary>
		[Browsable(true), Category("Value"), Description("The control's minimum value. The default is 0.0"), DefaultValue(typeof(decimal), "0.0")]
		public decimal MinValue
		{
			set{myScale.MinValue = value; Invalidate();}
		}

		/// <summary>
		/// Font for tick labels
		/// </summary>
		[Browsable(true), Category("Appearance"), Description("The font used for tick labels. The default is Arial 8pt")]
		public Font LabelFont
		{
			set{myScale.LabelFont = value; Invalidate();}
		}

		/// <summary>
		/// Number of meter scale decimal places displayed by tick labels
		/// </summary>

		[Category("Appearance"), Description("The number of decimal places displayed by the tick labels. The default is 0"), Browsable(true), DefaultValue(0)]
		public int LabelPrecision
		{
			set{myScale.LabelPrecision = value; Invalidate();}
		}


		/// <summary>
		/// The default of 9 differs from BarMeter, which defaults to 4.
		/// </summary>
		[Category("Appearance"), Description("The number of major ticks between the two end points. The default is 9"), Browsable(true), DefaultValue(9)]
		public int MajorTickCount
		{
			set{myScale.MajorTickCount = value; Invalidate();}
		}

		/// <summary>
		/// Count between each pair of major ticks. With 9 major and 4 minor ticks, there are 8 gaps
		/// of 4, giving 32 minor ticks in total.
		/// </summary>
		[Description("The number of minor ticks between each major tick. The default is 4"), Browsable(true), DefaultValue(4), Category("Appearance")]
		public int MinorTickCount
		{
			set{myScale.MinorTickCount = value; Invalidate();}
		}

        public bool MajorTicksVisible
        {
            set{myScale.majorTicksVisible = value; Invalidate();}
        }

        public Color TickLabelColor
        {
            set{myScale.TickLabelColor = value; Invalidate();}
        }

		[Description("The color used for major ticks. The default is Red"), Browsable(true), Category("Appearance")]
		public Color MajorTickColor
		{
			set{myScale.MajorTickColor = value; Invalidate();}
		}

		[Description("The color used for minor ticks. The default is Black"), Browsable(true), Category("Appearance")]
		public Color MinorTickColor
		{
			set{myScale.MinorTickColor = value; Invalidate();}
		}
	
		[Description("The color used for the meter's pointer. The default is black"), Browsable(true), Category("Appearance")]
		public Color PointerColor
		{
			set{myScale.arrowColor = value; Invalidate();}
		}

		/// <summary>
		/// Horizontal offset percentage of the scale and pointer location & size
		/// </summary>
		/// <seealso cref="VerticalOffset"/>
		[Category("Appearance"), Browsable(true), Description("Offsets the scale and pointer horizontally as a percentage of the control's width"), DefaultValue(0)]
		public int HorizontalOffset
		{
			set{myHorizontalOffset = value; Invalidate();}
		}
		/// <summary>
		/// Vertical offset percentage of the scale and pointer location & size
		/// </summary>
		[DefaultValue(0), Description("Offsets the scale and pointer vertically as a percentage of the control's height"), Category("Appearance"), Browsable(true)]
		public int VerticalOffset
		{
			set{myVerticalOffset = value; Invalidate();}
		}
		/// <summary>
		/// A percentage of the scale size. For example, 10 on a radius of 50 pixels gives 55
		/// pixels, and -10 gives 45.
		/// </summary>
		[Description("Increases or decreases the radius of the scale and pointer as a percentage of the scale size"), Category("Appearance"), Browsable(true), DefaultValue(0)]
		public int ScaleStretch
		{
			set{myScaleStretch = value; Invalidate();}
		}

		/// <summary>
		/// Display value located in top or bottom
		/// </summary>
		[Description("Position of display value"), Browsable(true), Category("Appearance")]
		public DisplayAlignment DisplayValueAlignment
		{
			set{myDisplayValueAlignment = value; Invalidate();}
		}

		/// <summary>
		/// true if the low alarm is enabled. false if the low alarm is disabled 
		/// </summary>
		[Description("Enables or disables the low alarm display"), Browsable(true), Category("Alarms"), DefaultValue(false)]
		public bool LowAlarmEnable
		{
			set{myScale.LowAlarmEnable = value; Invalidate();}
		}

		/// <summary>
		/// True if the high alarm is enabled.
		/// </summary>
		[DefaultValue(false), Category("Alarms"), Description("Enables or disables the high alarm display. The default is false"), Browsable(true)]
		public bool HighAlarmEnable
		{
			set{myScale.HighAlarmEnable = value; Invalidate();}
		}

		/// <summary>
		/// Value used for the low alarm
		/// </summary>
		[Category("Alarms"), Description("The value used for the low alarm"), Browsable(true), DefaultValue(2.5)]
		public double LowAlarmValue
		{
			set{myScale.LowAlarmValue = value; Invalidate();}
		}
		/// <summary>
		/// Value used for the high alarm
		/// </summary>
		/// <seealso cref="HighAlarmEnable"/>
		/// <seealso cref="HighAlarmColor"/>
		[DefaultValue(7.5), Description(""), Category("Alarms"), Browsable(true)]
		public double HighAlarmValue
		{
			set{myScale.HighAlarmValue = value; Invalidate();}
		}
		/// <summary>
		/// Color for objects involved in low alarm display
		/// </summary>
		/// <seealso cref="LowAlarmEnable"/>
		/// <seealso cref="LowAlarmValue"/>
		[Category("Alarms"), Browsable(true), Description("The color used for the low alarm")]
		public Color LowAlarmColor
		{
			set{myScale.LowAlarmColor = value; Invalidate();}

		}
		/// <summary>
		/// Color for objects involved in the high alarm display
		/// </summary>
		/// <seealso cref="HighAlarmEnable"/>
		/// <seealso cref="HighAlarmValue"/>
		[Browsable(true), Category("Alarms"), Description("The color used for the high alarm")]
		public Color HighAlarmColor
		{
			set{myScale.HighAlarmColor = value; Invalidate();}
		}




        /// <summary>
        /// Draws the dial, ticks, labels and pointer into the given region of the supplied
        /// Graphics.
        /// </summary>
        protected void DrawMeter(Graphics G, Rectangle Region)
        {
            // The dial: a square centred in Region, moved by the offsets (percent of Region) and its radius
            // stretched by ScaleStretch percent; it runs clockwise from StartPosition to StopPosition.
            int radius = (Math.Min(Region.Width, Region.Height) / 2 - 2) * (100 + myScaleStretch) / 100;
            Point center = new Point(Region.X + Region.Width / 2 + Region.Width * myHorizontalOffset / 100, Region.Y + Region.Height / 2 + Region.Height * myVerticalOffset / 100);
            Rectangle dial = new Rectangle(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
            int sweep = ((int)myStopPosition - (int)myStartPosition + 12) % 12 * 30;
            myScale.startAngle = (int)myStartPosition * 30 - 90;
            myScale.sweepAngle = sweep == 0 ? 360 : sweep;
            myScale.value = myValue;
            G.FillEllipse(new SolidBrush(myUseBackColorOnMeterFace ? BackColor : Color.White), dial);
            if(myMeterFaceImage != null)
            {
                System.Drawing.Imaging.ImageAttributes transparent = new System.Drawing.Imaging.ImageAttributes();
                transparent.SetColorKey(myMeterFaceTransparentColor, myMeterFaceTransparentColor);
                G.DrawImage(myMeterFaceImage, dial, 0, 0, myMeterFaceImage.Width, myMeterFaceImage.Height, GraphicsUnit.Pixel, transparent);
            }
            if(myMeterFaceBorder != MeterFaceBorder.None)
                G.DrawEllipse(new Pen(Color.Black, myMeterFaceBorder == MeterFaceBorder.Thick ? 3 : 1), dial);
            myScale.Draw(G, Rectangle.Inflate(dial, -2, -2));
        }





        /// <summary>
        /// Draws the value readout, placed according to DisplayValueAlignment.
        /// </summary>
        protected void DrawDisplayValue(Graphics G, Rectangle Region)
        {
            MeterParts.DrawReadout(G, Region, myFrame.Display, myValue, myDisplayValueAlignment == DisplayAlignment.Top);
        }

		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}

		/// <summary>
		/// Overridden alongside OnPaint so that background painting is handled by this control.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			myFrame.Paint(e, this, delegate(Graphics G, Rectangle Region)
				{
					if(myBackgroundImage != null)
						G.DrawImage(myBackgroundImage, Region);
					DrawDisplayValue(G, Region);
					DrawMeter(G, MeterParts.Face(Region, myFrame.Display, myDisplayValueAlignment == DisplayAlignment.Top));
				});
		}
	}

	/// <summary>
	/// Gauge control with a straight bar. It has the same value, caption and alarm metadata as
	/// CircularMeter, plus bar colours, gradients and QuickDrawMode.
	/// </summary>
	[DesignTimeVisible(true), Microsoft.CompactFramework.Design.DesktopCompatible(true), DefaultProperty("Value")]
	public class BarMeter : Control
	{
		private double myValue;
		private MeterFrame myFrame = new MeterFrame();
		private decimal myMinValue = 0, myMaxValue = 10;
		private AlarmedLinearScale myScale = new AlarmedLinearScale();
		private bool myQuickDrawMode;
		private int myBarWidth;
		/// <summary>
		/// Fills of the bar, its background and the two alarms: colour to gradient colour in the gradient's direction.
		/// </summary>
		private Gradient myBar = new Gradient(Color.Aqua, Color.Aqua, Direction.None), myBarBack = new Gradient(Color.Silver, Color.Silver, Direction.None);
		private Gradient myLowAlarm = new Gradient(Color.Blue, Color.Blue, Direction.None), myHighAlarm = new Gradient(Color.Red, Color.Red, Direction.None);

        public BarMeter()
        {
			LowAlarmValue = 2.5;
			HighAlarmValue = 7.5;
        }
	
		/// <summary>
		/// The default is a boxed double, as on CircularMeter, so that the designer's Equals
		/// comparison matches an unchanged 0.0.
		/// </summary>
		[DefaultValue(0.0), Browsable(true), Category("Value"), Description("The control's value"), TypeConverter("\r\n\t\t\t\tDratalin.HMI.SimpleObjectConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t\t")]
		public object Value
		{
			set{myValue = Convert.ToDouble(value); Invalidate();}
		}

        /// <summary>
        /// BorderStyle is used to set the appearance of the control.
        /// </summary>
        [Category("Appearance"), Description("The control's border style"), Browsable(true)]
        public BorderStyle BorderStyle
        {
            set{myFrame.BorderStyle = value; Invalidate();}
        }
		/// <summary>
		/// The color of the control's border. Does not set the shadow color in Fixed3D mode.
		/// </summary>
		[Description("The color of the control's border, if any. The default is Black"), Browsable(true), Category("Appearance")]
		public Color BorderColor
		{
			set{myFrame.BorderColor = value; Invalidate();}
		}
		/// <summary>
		/// The shadow color of the meter.
		/// </summary>
		[Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray"), Category("Appearance"), Browsable(true)]
		public Color BorderShadowColor
		{
			set{myFrame.BorderShadowColor = value; Invalidate();}
		}

		/// <summary>
		/// The size in pixels of the control's border, if any
		/// </summary>
		/// <seealso cref="BorderColor"/>
		[Category("Appearance"), Description("The control's border width"), Browsable(true), DefaultValue((short)1)]
		public short BorderSize
		{
			set{myFrame.BorderSize = value; Invalidate();}
		}

        /// <summary>
        /// Font used to render text.
        /// </summary>
        [Browsable(false)]
        public override Font Font
        {
            set{base.Font = value; myFrame.Font = value;}
        }

		/// <summary>
		/// Color of text rendered in caption
		/// </summary>
		[Browsable(true), Category("Appearance"), Description("The control caption's color. The default is black.")]
		public Color CaptionColor
		{
			set{myFrame.Caption.Color = value; Invalidate();}
		}
		[Category("Appearance"), Browsable(true), Description("The control caption's font.")]
		public Font CaptionFont
		{
			set
			{
				myFrame.Caption.Font = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Where to place the caption RelativeToBounds
		/// </summary>
		[Description("The control caption's placement. The default is Top"), Browsable(true), Category("Appearance")]
		public CaptionPlacement  CaptionPlacement 
		{
			set{myFrame.Caption.Placement = value; Invalidate();}
		}

		/// <summary>
		/// Text to display in caption
		/// </summary>
		/// <seealso cref="Font"/>
		[Category("Appearance"), Description("The control caption's text"), DefaultValue(""), Browsable(true)]
		public string CaptionText
		{
			set
			{
				myFrame.Caption.Text.Text = value;
				Invalidate();
            }
		}
		/// <summary>
		/// If true, the caption is visible. If false, the caption is not visible
		/// </summary>
		[Category("Appearance"), Description("The control caption's visibility. The default is false"), Browsable(true), DefaultValue(false)]
		public bool CaptionVisible
		{
			set{myFrame.Caption.Visible = value; Invalidate();}
		}

		/// <summary>
		/// The color of the Value display on the meter
		/// </summary>
		[Description("The color of the control's display of its current value. The default is black"), Browsable(true), Category("Appearance")]
		public Color DisplayValueColor
		{
			set{myFrame.Display.Color = value; Invalidate();}
		}

		/// <summary>
		/// Font used to display the text of the meter value
		/// </summary>
		[Description("The font used for the control's display of its current value. The default is Arial 8pt"), Category("Appearance"), Browsable(true)]
		public Font DisplayValueFont
		{
			set{myFrame.Display.Font = value; Invalidate();}
		}

		/// <summary>
		/// Precision (in decimal places) of the text displaying the meter value
		/// </summary>
		[Description("The precision (number of decimal places) to be used for the control's display of its current value. The default is 0"), Category("Appearance"), Browsable(true), DefaultValue(0)]
		public int DisplayValuePrecision
		{
			set{myFrame.Display.Precision = value; Invalidate();}
		}

		/// <summary>
		/// If true, the meter's value will be displayed on the meter
		/// </summary>
		[Category("Appearance"), Browsable(true), Description("The visibility of the control's display of its current value. The default is true"), DefaultValue(true)]
		public bool DisplayValueVisible
		{
			set{myFrame.Display.Visible = value; Invalidate();}
		}

		/// <summary>
		/// Maximum value of the Value property.
		/// </summary>
        [DefaultValue(typeof(decimal), "10.0"), Description("The control's maximum value. The default is 10.0"), Category("Value"), Browsable(true)]
		public decimal MaxValue
		{
			set{myMaxValue = value; myScale.MaxValue = value; Invalidate();}
		}

		/// <summary>
		/// Minimum value of the Value property.
		/// </summary>
		[Description("The control's minimum value. The default is 0.0"), Category("Value"), Browsable(true), DefaultValue(typeof(decimal), "0.0")]
		public decimal MinValue
		{
			set{myMinValue = value; myScale.MinValue = value; Invalidate();}
		}

		/// <summary>
		/// If true, use quickdrawing mode (does simplified drawing for faster drawing speed).
		/// </summary>
		[DefaultValue(false), Category("Appearance"), Description("If true, the control will use a simplified graphics approach to increase drawing speed. The default is false"), Browsable(true)]
		public bool QuickDrawMode
		{
			set{myQuickDrawMode = value; Invalidate();}
		}

        /// <summary>
        /// Font for tick labels
        /// </summary>
        [Browsable(true), Category("Appearance"), Description("The font used for tick labels. The default is Arial 8pt")]
        public Font LabelFont
        {
            set{myScale.LabelFont = value; Invalidate();}
        }

		/// <summary>
		/// Number of meter scale decimal places displayed by tick labels
		/// </summary>
		[Category("Appearance"), Description("The number of decimal places displayed by the tick labels. The default is 0"), Browsable(true), DefaultValue(typeof(int), "0")]
		public int LabelPrecision
		{
			set{myScale.LabelPrecision = value; Invalidate();}
		}
		/// <summary>
		/// Color for the tick labels
		/// </summary>
		[Category("Appearance"), Browsable(true), Description("The color to be used for the tick labels. The default is black")]
		public Color TickLabelColor
		{
			set{myScale.TickLabelColor = value; Invalidate();}
		}
		/// <summary>
		/// The number of major ticks between the two end points
		/// </summary>
		[Category("Appearance"), Description("The number of major ticks between the two end points. The default is 4"), Browsable(true), DefaultValue(4)]
		public int MajorTickCount
		{
			set{myScale.MajorTickCount = value; Invalidate();}
		}
        /// <summary>
        /// The number of minor ticks between each major tick
        /// </summary>
        [Category("Appearance"), Description("The number of minor ticks between each major tick. The default is 4"), Browsable(true), DefaultValue(4)]
        public int MinorTickCount
        {
            set{myScale.MinorTickCount = value; Invalidate();}
        }

        [Category("Appearance"), Description("The color used for major ticks. The default is Red"), Browsable(true)]
        public Color MajorTickColor
        {
            set{myScale.MajorTickColor = value; Invalidate();}
        }

        [Category("Appearance"), Description("The color used for minor ticks. The default is Black"), Browsable(true)]
        public Color MinorTickColor
        {
            set{myScale.MinorTickColor = value; Invalidate();}
        }

		
		public Color BackgroundGradientColor
		{
			set{myFrame.BackgroundGradientColor = value; Invalidate();}
		}

        public Gradient BackgroundGradient 
        {
            set{myFrame.BackgroundGradient = value; Invalidate();}
        }

        /// <summary>
        /// The width of the meter bar
        /// </summary>
        [Description("The width of the meter's bar. If zero, the bar will be autosized."), Category("Appearance"), Browsable(true), DefaultValue(typeof(int), "0")]
        public int BarWidth
        {
            set{myBarWidth = value; Invalidate();}
        }

        /// <summary>
        /// The color of the meter bar
        /// </summary>
        [Description("The color used for the meter's bar. The default is Aqua"), Category("Appearance"), Browsable(true)]
        public Color BarColor
        {
            set{myBar.ColorStart = value; Invalidate();}
        }

		/// <summary>
		/// Second colour of the bar fill gradient, used with BarGradient.
		/// </summary>
		public Color BarGradientColor
		{
			set{myBar.ColorEnd = value; Invalidate();}
		}

		public Gradient BarGradient 
		{
			set{myBar.Direction = value.Direction; Invalidate();}
		}

        /// <summary>
        /// The background color of the meter bar
        /// </summary>

        [Browsable(true), Category("Appearance"), Description("The color used for the meter's bar background. The default is Silver")]
        public Color BarBackColor
        {
            set{myBarBack.ColorStart = value; Invalidate();}
        }

		/// <summary>
		/// Second colour of the bar's background gradient, used with BarBackgroundGradient.
		/// </summary>
		public Color BarBackGradientColor
		{
			set{myBarBack.ColorEnd = value; Invalidate();}
		}
		public Gradient BarBackgroundGradient 
		{
			set{myBarBack.Direction = value.Direction; Invalidate();}
		}

		/// <summary>
		/// true if the low alarm is enabled. false if the low alarm is disabled 
		/// </summary>
		[Category("Alarms"), Browsable(true), Description("Enables or disables the low alarm display"), DefaultValue(false)]
		public bool LowAlarmEnable
		{
			set{myScale.LowAlarmEnable = value; Invalidate();}
		}

		/// <summary>
		/// True if the high alarm is enabled.
		/// </summary>
		[Category("Alarms"), Browsable(true), DefaultValue(false), Description("Enables or disables the high alarm display. The default is false")]
		public bool HighAlarmEnable
		{
			set{myScale.HighAlarmEnable = value; Invalidate();}
		}

		/// <summary>
		/// Value used for the low alarm
		/// </summary>
		[Browsable(true), Category("Alarms"), Description("The value used for the low alarm"), DefaultValue(2.5)]
		public double LowAlarmValue
		{
			set{myScale.LowAlarmValue = value; Invalidate();}
		}
		/// <summary>
		/// Value used for the high alarm
		/// </summary>
		/// <seealso cref="HighAlarmEnable"/>
		/// <seealso cref="HighAlarmColor"/>
		[DefaultValue(7.5), Browsable(true), Category("Alarms"), Description("")]
		public double HighAlarmValue
		{
			set{myScale.HighAlarmValue = value; Invalidate();}
		}

		/// <summary>
		/// Color for objects involved in low alarm display
		/// </summary>
		/// <seealso cref="LowAlarmEnable"/>
		/// <seealso cref="LowAlarmValue"/>
		[Category("Alarms"), Description("The color used for the low alarm"), Browsable(true)]
		public Color LowAlarmColor
		{
			set{myLowAlarm.ColorStart = value; myScale.LowAlarmColor = value; Invalidate();}
		}

		/// <summary>
		/// The alarm colour has its own gradient pair, so a bar in an alarm region can blend like
		/// the normal bar.
		/// </summary>
		public Color LowAlarmGradientColor
		{
			set{myLowAlarm.ColorEnd = value; Invalidate();}
		}
		public Gradient LowAlarmGradient 
		{
			set{myLowAlarm.Direction = value.Direction; Invalidate();}
		}

		/// <summary>
		/// Color for objects involved in the high alarm display
		/// </summary>
		/// <seealso cref="HighAlarmEnable"/>
		/// <seealso cref="HighAlarmValue"/>
		[Category("Alarms"), Browsable(true), Description("The color used for the high alarm")]
		public Color HighAlarmColor
		{
			set{myHighAlarm.ColorStart = value; myScale.HighAlarmColor = value; Invalidate();}
		}

		
		public Color HighAlarmGradientColor
		{
			set{myHighAlarm.ColorEnd = value; Invalidate();}
		}
		public Gradient HighAlarmGradient 
		{
			set{myHighAlarm.Direction = value.Direction; Invalidate();}
		}

		// vertical meter display handlers
		//-----------------------------------------------------------------
        protected void DrawVerticalBar(Graphics G, Rectangle bounds)
        {
            DrawBar(G, bounds, true);
        }

        /// <summary>
        /// The readout under the face; in the rest the scale on the left and the bar (BarWidth, or a
        /// third of the face) on its right, or the scale on top and the bar under it.
        /// </summary>
        private void DrawBar(Graphics G, Rectangle bounds, bool vertical)
        {
            MeterParts.DrawReadout(G, bounds, myFrame.Display, myValue, false);
            Rectangle r = MeterParts.Face(bounds, myFrame.Display, false);
            int width = myBarWidth > 0 ? myBarWidth : (vertical ? r.Width : r.Height) / 3;
            Rectangle scale = vertical ? new Rectangle(r.X, r.Y, r.Width - width - 4, r.Height) : new Rectangle(r.X, r.Y, r.Width, r.Height - width - 4);
            Rectangle bar = myScale.BarRectangle(scale, width);
            Gradient fill = Fill(myValue, false);
            myScale.Draw(G, scale);
            if(myQuickDrawMode && vertical)
                DrawQuickBarV(G, bar, myValue);
            else if(myQuickDrawMode)
                DrawQuickBarH(G, bar, myValue);
            else if(vertical)
                DrawBarV(G, bar, myValue, fill.ColorStart, fill.ColorEnd, myBarBack.ColorStart);
            else
                DrawBarH(G, bar, myValue, fill.ColorStart, fill.ColorEnd, myBarBack.ColorStart);
        }

        /// <summary>
        /// The fill for BarValue, in the bar's (or an alarm's) colour, flat in quick draw mode.
        /// </summary>
        private Gradient Fill(double BarValue, bool quick)
        {
            Gradient fill = myScale.AlarmFill(BarValue, myLowAlarm, myHighAlarm, myBar);
            return quick ? new Gradient(fill.ColorStart, fill.ColorStart, Direction.None) : fill;
        }

        /// <summary>
        /// BarValue sets how much of the bounds is filled. FaceColor1 and FaceColor2 are the two
        /// ends of the fill, and ShadowColor is passed separately.
        /// </summary>
        protected void DrawBarV(Graphics G, Rectangle bounds, 
            double BarValue, Color FaceColor1, Color FaceColor2, Color ShadowColor)
        {
            MeterParts.FillBar(G, bounds, MeterParts.Fraction(BarValue, myMinValue, myMaxValue), true,
                new Gradient(ShadowColor, myBarBack.ColorEnd, myBarBack.Direction), new Gradient(FaceColor1, FaceColor2, myBar.Direction));
        }


        /// <summary>
        /// Simplified counterpart of DrawBarV, taking only the region and value.
        /// </summary>
        protected void DrawQuickBarV(Graphics G, Rectangle BarRegion, double BarValue)
        {
            MeterParts.FillBar(G, BarRegion, MeterParts.Fraction(BarValue, myMinValue, myMaxValue), true,
                new Gradient(myBarBack.ColorStart, myBarBack.ColorStart, Direction.None), Fill(BarValue, true));
        }

		// horizontal meter display handlers
		//-----------------------------------------------------------------
        protected void DrawHorizontalBar(Graphics G, Rectangle bounds)
        {
            DrawBar(G, bounds, false);
        }

        protected void DrawBarH(Graphics G, Rectangle bounds, double BarValue, Color FaceColor1, Color FaceColor2, Color ShadowColor)
        {
            MeterParts.FillBar(G, bounds, MeterParts.Fraction(BarValue, myMinValue, myMaxValue), false,
                new Gradient(ShadowColor, myBarBack.ColorEnd, myBarBack.Direction), new Gradient(FaceColor1, FaceColor2, myBar.Direction));
        }

        /// <summary>
        /// Simplified counterpart of DrawBarH, taking only the region and value.
        /// </summary>
        protected void DrawQuickBarH(Graphics G, Rectangle BarRegion, double BarValue)
        {
            MeterParts.FillBar(G, BarRegion, MeterParts.Fraction(BarValue, myMinValue, myMaxValue), false,
                new Gradient(myBarBack.ColorStart, myBarBack.ColorStart, Direction.None), Fill(BarValue, true));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// A meter wider than tall is horizontal, with its scale above the bar.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            myScale.Placement = Width > Height ? AxisPlacement.Top : AxisPlacement.Left;
            Invalidate();
        }

		/// <summary>
		/// Left empty: OnPaint paints the whole client area, background included.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
        protected override void OnPaint(PaintEventArgs e)
        {
            myFrame.Paint(e, this, Width > Height ? (Action<Graphics, Rectangle>)DrawHorizontalBar : DrawVerticalBar);
        }
    }
}


namespace Dratalin.HMI
{
    /// <summary>
    /// Helper that is linked to a control through ControlRef.
    /// </summary>
    public class ViComponent
    {
        /// <summary>
        /// Hidden from the grid and marked Hidden for serialization, so the designer never writes
        /// this reference into generated code. It has to be set at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Control ControlRef
        {
            set { myControlRef = value; }
        }
        private Control myControlRef;

		/// <summary>
		/// Notifies the control held in ControlRef.
		/// </summary>
		public void NotifyControl()
		{
			if (myControlRef is BaseGraph)
				((BaseGraph)myControlRef).SubComponentChanged(GetType());
			else if (myControlRef != null)
				myControlRef.Invalidate();
		}
	}
}
