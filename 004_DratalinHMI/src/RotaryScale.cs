using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

namespace Dratalin.HMI
{
	#region RotaryScale
	/// <summary>
	/// Summary description for RotaryScale.
	/// </summary>
	[TypeConverter("\r\n\t\t\tDratalin.HMI.RotaryScaleConverter, MwInstrumentationEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [Microsoft.CompactFramework.Design.DesktopCompatible(true)]
    public partial class RotaryScale : ViComponent
	{
		#region Private Variables
		private Color myBackColor = Color.White, myBackgroundGradientColor = Color.White;
		private Gradient myBackgroundGradient = Gradient.None;
		private double myMajorTickIncrement = 25;
		private int myMajorTickCount = 5, myMinorTickCount = 4, myLabelPrecision;
		private Color myMajorTickColor = Color.Black, myMinorTickColor = Color.Black, myTickLabelColor = Color.Black;
		private bool myTickLabelsVisible = true;
		private Font myTickLabelFont = new Font("Arial", 8F);
		private Orientation myOrientation = Orientation.Horizontal;
		private ScaleRange mySweep;
		/// <summary>
		/// The meter that draws this scale; its pointer is drawn over the scale.
		/// </summary>
		internal RotaryMeter RotaryMeter;
		#endregion

		#region Constructors
		/// <summary>
		/// Parameterless form; every property keeps its default from ViComponent and the rest of
		/// the partial class.
		/// </summary>
		public RotaryScale() : base()
		{
		}		

		/// <summary>
		/// Sets the scale properties through their setters, in order, so later setters see the
		/// values set before them.
		/// </summary>
		public RotaryScale
			(
			Color	iBackColor,
			double	iMajorTickIncrement,
			int	iMajorTickCount,
			Color	iMajorTickColor,
			int	iMinorTickCount,
			Color	iMinorTickColor,
			Color	iTickLabelColor,
			bool	iTickLabelsVisible,
			Font	iTickLabelFont,
			int	iLabelPrecision
			) : base()
		{
			BackColor = iBackColor;
			MajorTickIncrement = iMajorTickIncrement;
			MajorTickCount = iMajorTickCount;
			MajorTickColor = iMajorTickColor;
			MinorTickCount = iMinorTickCount;
			MinorTickColor = iMinorTickColor;
			TickLabelColor = iTickLabelColor;
			TickLabelsVisible = iTickLabelsVisible;
			TickLabelFont = iTickLabelFont;
			LabelPrecision = iLabelPrecision;
		}

		/// <summary>
		/// Same as the overload above, plus the background gradient color and type.
		/// </summary>
		public RotaryScale
			(
			Color	    iBackColor,
			double	    iMajorTickIncrement,
			int	        iMajorTickCount,
			Color	    iMajorTickColor,
			int	        iMinorTickCount,
			Color	    iMinorTickColor,
			Color	    iTickLabelColor,
			bool	    iTickLabelsVisible,
			Font	    iTickLabelFont,
			int	        iLabelPrecision,
			Color       iBackgroundGradientColor,
			Gradient    iBackgroundGradient
			) : base()
		{
			BackColor = iBackColor;
			MajorTickIncrement = iMajorTickIncrement;
			MajorTickCount = iMajorTickCount;
			MajorTickColor = iMajorTickColor;
			MinorTickCount = iMinorTickCount;
			MinorTickColor = iMinorTickColor;
			TickLabelColor = iTickLabelColor;
			TickLabelsVisible = iTickLabelsVisible;
			TickLabelFont = iTickLabelFont;
			LabelPrecision = iLabelPrecision;
			this.BackgroundGradientColor = iBackgroundGradientColor;
			this.BackgroundGradient = iBackgroundGradient;
		}
		#endregion

		#region Properties
        /// <summary>
        /// Gets or sets the scale's background color.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("The background color of the scale")]
        public Color BackColor
        {
            set{this.myBackColor = value;}
        }

        /// <summary>
        /// Gets or sets the scale's background gradient color.
        /// </summary>
        [NotifyParentProperty(true)]
        [BrowsableAttribute(true)]
        [Description("The gradient background color of the control")]
        public Color BackgroundGradientColor
        {
            set{this.myBackgroundGradientColor = value;}
        }

        /// <summary>
        /// Gets or sets the scale's background gradient type.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("Determines the type, if any, of gradient to be used in painting the background")]
        public Gradient BackgroundGradient
        {
            set{this.myBackgroundGradient = value;}
        }

        /// <summary>
        /// Gets or sets the value increment of each major tick.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("The value increment of each major tick mark")]
        public double MajorTickIncrement
        {
            // Value distance between neighboring major ticks; with MinValue 0, increment 25 and 5
            // major ticks the labels run 0, 25, 50, 75, 100.
            set{this.myMajorTickIncrement = value;}
        }

        /// <summary>
        /// Gets or sets the number of major ticks that are to be shown, including the endpoints.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("The number of major tick marks that are visible")]
        public int MajorTickCount
        {
            // The field is written only when the value changes, so setting the same count again
            // leaves it alone.
            set
            {
                if(value != this.myMajorTickCount)
                {
                    this.myMajorTickCount = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the color to be used for the major ticks.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("The color used for the major ticks")]
        public Color MajorTickColor
        {
            set{this.myMajorTickColor = value;}
        }

        /// <summary>
        /// Gets or sets the number of minor ticks that are to be shown between two neighboring major ticks.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("The number of minor ticks between each major tick")]
        public int MinorTickCount
        {
            // Same write-on-change rule as MajorTickCount.
            set
            {
                if(value != this.myMinorTickCount)
                {
                    this.myMinorTickCount = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the color to be used for the minor ticks.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("The color used for the minor ticks")]
        public Color MinorTickColor
        {
            set{this.myMinorTickColor = value;}
        }

        /// <summary>
        /// Gets or sets the color to be used for tick labels.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("The color of the major tick labels")]
        public Color TickLabelColor
        {
            set{this.myTickLabelColor = value;}
        }

        /// <summary>
        /// Gets or sets the visibility of tick labels.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("Determines the visibity of the major tick labels")]
        public bool TickLabelsVisible
        {
            set{this.myTickLabelsVisible = value;}
        }

        /// <summary>
        /// Gets or sets the the label font.
        /// </summary>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("The font of the major tick labels")]
        public Font TickLabelFont
        {
            set{this.myTickLabelFont = value;}
        }

        /// <summary>
        /// Gets or sets the label precision.
        /// </summary>
        /// <remarks>
        /// This value is used in determining the number of decimal places to be displayed with each tick label.
        /// </remarks>
        [BrowsableAttribute(true)]
        [NotifyParentProperty(true)]
        [Description("The precision (number of decimal places) of the major tick labels")]
        public int LabelPrecision
        {
            // Used as the number of decimal places in each tick label.
            set{myLabelPrecision = value;}
        }
		#endregion

		/// <summary>
		/// Horizontal: a half dial over the bottom edge, 0 at the left; Vertical: a half dial beside the
		/// right edge, 0 at the bottom; the meter's readout sits between the pivot and that edge.
		/// Orientation.Origin is the angle of 0.
		/// </summary>
		[BrowsableAttribute(true)]
		[NotifyParentProperty(true)]
		[Description("The orientation of the scale")]
		public Orientation Orientation
		{
			get{return this.myOrientation;}
			set{this.myOrientation = value;}
		}

		/// <summary>
		/// The sweep the meter's pointer turns over; shared with the pointer.
		/// </summary>
		[Browsable(false)]
		public ScaleRange Sweep
		{
			get{return this.mySweep ?? (this.mySweep = new ScaleRange(this));}
		}

		/// <summary>
		/// The value at the last major tick.
		/// </summary>
		internal double Max
		{
			get{return this.myMajorTickIncrement * (this.myMajorTickCount - 1);}
		}

		#region Drawing
		/// <summary>
		/// Draws the scale and the meter's pointer into outline.
		/// </summary>
		public void Draw(Graphics g, Rectangle outline)
		{
			if(this.myOrientation == Orientation.Vertical)
			{
				this.DrawVertical(g, outline, this.Sweep.Length, this.RotaryMeter.Pointer);
			}
			else
			{
				this.DrawHorizontal(g, outline, this.Sweep.Length, this.RotaryMeter.Pointer);
			}
		}

		/// <summary>
		/// Draws the face, ticks and labels over ticksweep degrees from the origin about center, then
		/// the pointer from center.
		/// </summary>
		private void DrawDial(Graphics g, Point center, int radius, double ticksweep, Pointer pointer)
		{
			radius = Math.Max(1, radius);
			Rectangle dial = new Rectangle(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
			GraphicsPath face = new GraphicsPath();
			face.AddPie(dial, (float)this.myOrientation.Origin, (float)ticksweep);
			GraphicsState state = g.Save();
			g.SetClip(face, CombineMode.Intersect);
			new Gradient(this.myBackColor, this.myBackgroundGradientColor, this.myBackgroundGradient.Direction).DrawGradient(g, dial);
			g.Restore(state);
			face.Dispose();
			using(Pen arc = new Pen(this.myMajorTickColor))
				g.DrawArc(arc, dial, (float)this.myOrientation.Origin, (float)ticksweep);
			int count = (this.myMajorTickCount - 1) * (this.myMinorTickCount + 1);
			Brush brush = new SolidBrush(this.myTickLabelColor);
			for(int i = 0; i <= count; i++)
			{
				bool major = i % (this.myMinorTickCount + 1) == 0;
				double a = (this.myOrientation.Origin + ticksweep * i / count) * Math.PI / 180;
				float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a), inner = radius - (major ? 10 : 5);
				using(Pen tick = new Pen(major ? this.myMajorTickColor : this.myMinorTickColor))
					g.DrawLine(tick, center.X + cos * inner, center.Y + sin * inner, center.X + cos * radius, center.Y + sin * radius);
				if(major && this.myTickLabelsVisible)
				{
					string text = (this.myMajorTickIncrement * (i / (this.myMinorTickCount + 1))).ToString("F" + this.myLabelPrecision);
					SizeF size = g.MeasureString(text, this.myTickLabelFont);
					float at = radius - 12 - Math.Max(size.Width, size.Height) / 2;
					g.DrawString(text, this.myTickLabelFont, brush, center.X + cos * at - size.Width / 2, center.Y + sin * at - size.Height / 2);
				}
			}
			brush.Dispose();
			pointer.Transformator.Anchor = center;
			pointer.Draw(g, radius - 12);
		}

		/// <summary>
		/// Sets up a vertical scale to draw itself.
		/// </summary>
		/// <param name="g">The Graphics to draw to.</param>
		/// <param name="outline">The control's outline rectangle</param>
		protected void DrawVertical(Graphics g, Rectangle outline, double ticksweep, Pointer pointer)
		{
			Size room = this.RotaryMeter.ReadoutRoom;
			this.DrawDial(g, new Point(outline.Right - 10 - room.Width, outline.Y + outline.Height / 2), Math.Min(outline.Height / 2, outline.Width - 6 - room.Width) - 6, ticksweep, pointer);
		}

		/// <summary>
		/// Sets up a horizontal meter to draw itself.
		/// </summary>
		/// <param name="g">The Graphics to draw to.</param>
		/// <param name="outline">The control's outline rectangle.</param>		
		protected void DrawHorizontal(Graphics g, Rectangle outline, double ticksweep, Pointer pointer)
		{
			Size room = this.RotaryMeter.ReadoutRoom;
			this.DrawDial(g, new Point(outline.X + outline.Width / 2, outline.Bottom - 10 - room.Height), Math.Min(outline.Width / 2, outline.Height - 6 - room.Height) - 6, ticksweep, pointer);
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// The angle (Length, degrees) a rotary scale spans for the values 0..Max, and the value
	/// (ValuePosition) its pointer shows.
	/// </summary>
	public class ScaleRange
	{
		private RotaryScale scale;
		public double Length = 180;
		public double ValuePosition;

		public ScaleRange(RotaryScale scale)
		{
			this.scale = scale;
		}

		public double Max
		{
			get{return this.scale.Max;}
		}
	}
}
