using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;

namespace Dratalin.HMI
{
    #region CircularScale

    /// <summary>
    /// Summary description for CircularScale.cs.
    /// </summary>
    [TypeConverter("\r\n\t\t\tDratalin.HMI.CircularScaleTypeConverter, MwInstrumentationEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [Microsoft.CompactFramework.Design.DesktopCompatible(true)]
    public partial class CircularScale : object
    {
        #region Fields
        protected decimal minValue = 0, maxValue = 10;
        protected int majorTickCount = 9, minorTickCount = 4, labelPrecision;
        /// <summary>
        /// The angle of MinValue (degrees clockwise from 3 o'clock), the sweep to MaxValue, the value
        /// the arrow points at and its colour; the owning meter sets them.
        /// </summary>
        protected internal int startAngle = 150, sweepAngle = 240;
        protected internal double value;
        protected internal Color arrowColor = Color.Black;
        protected internal bool majorTicksVisible = true;
        protected Font labelFont = new Font("Arial", 8F);
        protected Color majorTickColor = Color.Red, minorTickColor = Color.Black, labelColor = Color.Black;
        protected bool circleEnable, arrowEnable = true;
        protected string[] labels;
        #endregion

        public CircularScale()
        {
            UpdateLabels();
        }

        #region Properties
        /// <summary>
        /// Gets or sets the minimum value of the scale.
        /// </summary>
        [Category("Appearance")]
        [Description("The scale's starting value")]
        [Browsable(true)]
        public decimal MinValue
        {
            // No range check here: nothing in this setter stops MinValue from exceeding MaxValue.
            set{this.minValue = value; UpdateLabels();}
        }

        /// <summary>
        /// Gets or sets the maximum value of the scale.
        /// </summary>
        [Category("Appearance")]
        [Description("The scale's ending value")]
        [Browsable(true)]
        public decimal MaxValue
        {
            set{this.maxValue = value; UpdateLabels();}
        }

        /// <summary>
        /// Gets or sets the number of major ticks that are to be shown, including the endpoints.
        /// </summary>
        [Category("Appearance")]
        [Description("Number of major ticks between the two end points")]
        [Browsable(true)]
        public int MajorTickCount
        {
            // Per the property summary, this count includes both end points, so 5 major ticks give
            // 4 intervals.
            set{this.majorTickCount = value; UpdateLabels();}
        }

        /// <summary>
        /// Gets or sets the number of minor ticks that are to be shown between two neighboring major ticks.
        /// </summary>
        [Category("Appearance")]
        [Description("Number of minor ticks between each major tick")]
        [Browsable(true)]
        public virtual int MinorTickCount
        {
            // Per the property summary, counted between each pair of neighboring major ticks, not
            // over the whole scale.
            set{this.minorTickCount = value;}
        }

        /// <summary>
        /// Gets or sets the label font.
        /// </summary>
        [Category("Appearance")]
        [Description("Font used for the scale's labels")]
        [Browsable(true)]
        public Font LabelFont
        {  
            set{this.labelFont = value;}
        }

        /// <summary>
        /// Gets or sets the label precision.
        /// </summary>
        /// <remarks>
        /// This value is used in determining the number of decimal places to be displayed with each tick label.
        /// </remarks>
        [Category("Appearance")]
        [Description("Number of decimal places displayed by tick labels")]
        [Browsable(true)]
        public int LabelPrecision
        {
            // Number of decimal places used in each tick label.
            set{labelPrecision = value; UpdateLabels();}
        }
        #endregion
        #region Drawing Functions
        /// <summary>
        /// Draws the circle (if enabled), ticks sized to the dial, labels and the arrow (if enabled)
        /// into the dial rectangle r.
        /// </summary>
        public void Draw(Graphics g, Rectangle r)
        {
            Point center = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
            if(this.circleEnable)
                g.DrawEllipse(new Pen(this.majorTickColor), r);
            DrawMinorTicks(g, this.sweepAngle, r, center, this.minorTickColor);
            if(this.majorTicksVisible)
            {
                if(Radius(r) >= 75)
                    DrawMajorTicks(g, this.sweepAngle, r, center, this.majorTickColor);
                else if(Radius(r) >= 40)
                    DrawMediumMajorTicks(g, this.sweepAngle, r, center, this.majorTickColor);
                else
                    DrawSmallMajorTicks(g, this.sweepAngle, r, center, this.majorTickColor);
            }
            DrawLabels(g, this.sweepAngle, center, r);
            if(this.arrowEnable)
                DrawValue(g, this.sweepAngle, r, this.arrowColor);
        }

        /// <summary>
        /// Draws the scale's value.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="ticksweep">The pre-calculated total sweep of the inner edge of the scale along which the ticks are drawn.</param>
        /// <param name="r">The scale's outline rectangle.</param>
        /// <param name="color">The color to be used.</param>
        public virtual void DrawValue(Graphics g, int ticksweep, Rectangle r, Color color)
        {
            Point center = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
            Pointer.DrawNeedle(g, center, AngleOf(this.value, ticksweep), Radius(r) - TickLength(r, 8), PointerStyle.Arrow, color, color, 1);
            g.FillEllipse(new SolidBrush(color), center.X - 4, center.Y - 4, 8, 8);
        }

        /// <summary>
        /// Draws the scale's major ticks.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="ticksweep">The pre-calculated total sweep of the inner edge of the scale along which the ticks are drawn.</param>
        /// <param name="r">The scale's outline rectangle.</param>
        /// <param name="center">The center point of the scale.</param>
        /// <param name="color">The color to be used for the ticks.</param>
        protected virtual void DrawMajorTicks(Graphics g, int ticksweep, Rectangle r, Point center, Color color)
        {
            DrawTicks(g, ticksweep, r, center, color, this.majorTickCount - 1, TickLength(r, 8));
        }
        
        /// <summary>
        /// Draws the scale's medium-sized major ticks.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="ticksweep">The pre-calculated total sweep of the inner edge of the scale along which the ticks are drawn.</param>
        /// <param name="r">The scale's outline rectangle.</param>
        /// <param name="center">The center point of the scale.</param>
        /// <param name="color">The color to be used for the ticks.</param>
        protected virtual void DrawMediumMajorTicks(Graphics g, int ticksweep, Rectangle r, Point center, Color color)
        {
            DrawTicks(g, ticksweep, r, center, color, this.majorTickCount - 1, TickLength(r, 10));
        }

        /// <summary>
        /// Draws the scale's small major ticks.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="ticksweep">The pre-calculated total sweep of the inner edge of the scale along which the ticks are drawn.</param>
        /// <param name="r">The scale's outline rectangle.</param>
        /// <param name="center">The center point of the scale.</param>
        /// <param name="color">The color to be used for the ticks.</param>
        protected virtual void DrawSmallMajorTicks(Graphics g, int ticksweep, Rectangle r, Point center, Color color)
        {
            DrawTicks(g, ticksweep, r, center, color, this.majorTickCount - 1, TickLength(r, 14));
        }

        /// <summary>
        /// Draws the scale's minor ticks.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="ticksweep">The pre-calculated total sweep of the inner edge of the scale along which the ticks are drawn.</param>
        /// <param name="r">The scale's outline rectangle.</param>
        /// <param name="center">The center point of the scale.</param>
        /// <param name="color">The color to be used for the ticks.</param>
        protected virtual void DrawMinorTicks(Graphics g, int ticksweep, Rectangle r, Point center, Color color)
        {
            DrawTicks(g, ticksweep, r, center, color, (this.majorTickCount - 1) * (this.minorTickCount + 1), TickLength(r, 16));
        }
        
        /// <summary>
        /// Draw the scale's minor ticks.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="ticksweep">The pre-calculated total sweep of the inner edge of the scale along which the ticks are drawn.</param>
        /// <param name="r">The scale's outline rectangle.</param>
        protected virtual void DrawMinorTicks(Graphics g, int ticksweep, Rectangle r)
        {
            DrawMinorTicks(g, ticksweep, r, new Point(r.X + r.Width / 2, r.Y + r.Height / 2), this.minorTickColor);
        }

        /// <summary>
        /// Draw the scale's labels.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="ticksweep">The pre-calculated total sweep of the inner edge of the scale along which the labels are drawn.</param>
        /// <param name="center">The center point of the scale.</param>
        /// <param name="r">The scale's outline rectangle.</param>
        protected virtual void DrawLabels(Graphics g, int ticksweep, Point center, Rectangle r)
        {
            Brush brush = new SolidBrush(this.labelColor);
            for(int i = 0; i < this.majorTickCount; i++)
            {
                SizeF size = g.MeasureString(this.labels[i], this.labelFont);
                PointF at = OnCircle(center, this.startAngle + (double)ticksweep * i / (this.majorTickCount - 1), Radius(r) - TickLength(r, 8) - 2 - Math.Max(size.Width, size.Height) / 2);
                g.DrawString(this.labels[i], this.labelFont, brush, at.X - size.Width / 2, at.Y - size.Height / 2);
            }
        }
        #region Graphics Helpers
        /// <summary>
        /// Helper for rebuilding the tick labels once range, tick count or precision has changed.
        /// </summary>
        protected void UpdateLabels()
        {
            this.labels = new string[Math.Max(0, this.majorTickCount)];
            for(int i = 0; i < this.labels.Length; i++)
                this.labels[i] = (this.minValue + (this.maxValue - this.minValue) * i / Math.Max(1, this.majorTickCount - 1)).ToString("F" + this.labelPrecision);
        }

        protected static float Radius(Rectangle r)
        {
            return Math.Min(r.Width, r.Height) / 2f;
        }

        /// <summary>
        /// Length of a tick on the dial r: its radius divided by part.
        /// </summary>
        protected static float TickLength(Rectangle r, int part)
        {
            return Math.Max(2, Radius(r) / part);
        }

        protected static PointF OnCircle(Point center, double angle, double radius)
        {
            return new PointF((float)(center.X + radius * Math.Cos(angle * Math.PI / 180)), (float)(center.Y + radius * Math.Sin(angle * Math.PI / 180)));
        }

        /// <summary>
        /// The angle of value v over ticksweep degrees from startAngle; values beyond the range stop at its ends.
        /// </summary>
        protected double AngleOf(double v, int ticksweep)
        {
            return this.startAngle + ticksweep * Math.Min(1, Math.Max(0, (v - (double)this.minValue) / (double)(this.maxValue - this.minValue)));
        }

        /// <summary>
        /// count + 1 ticks of the given length, evenly over ticksweep, inward from the dial's edge.
        /// </summary>
        private void DrawTicks(Graphics g, int ticksweep, Rectangle r, Point center, Color color, int count, float length)
        {
            for(int i = 0; i <= count; i++)
                DrawTick(g, this.startAngle + (double)ticksweep * i / count, r, center, length, color);
        }

        /// <summary>
        /// One tick of the given length at angle, inward from the edge of the dial r.
        /// </summary>
        protected static void DrawTick(Graphics g, double angle, Rectangle r, Point center, float length, Color color)
        {
            g.DrawLine(new Pen(color), OnCircle(center, angle, Radius(r) - length), OnCircle(center, angle, Radius(r)));
        }
        #endregion
        #endregion
	}
	#endregion
}
