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
            set{this.minValue = value;}
        }

        /// <summary>
        /// Gets or sets the maximum value of the scale.
        /// </summary>
        [Category("Appearance")]
        [Description("The scale's ending value")]
        [Browsable(true)]
        public decimal MaxValue
        {
            set{this.maxValue = value;}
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
            set{this.majorTickCount = value;}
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
            set{labelPrecision = value;}
        }
        #endregion
        #region Drawing Functions
        /// <summary>
        /// Draws the scale's value.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="ticksweep">The pre-calculated total sweep of the inner edge of the scale along which the ticks are drawn.</param>
        /// <param name="r">The scale's outline rectangle.</param>
        /// <param name="color">The color to be used.</param>
        public virtual void DrawValue(Graphics g, int ticksweep, Rectangle r, Color color)
        {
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
        }
        
        /// <summary>
        /// Draw the scale's minor ticks.
        /// </summary>
        /// <param name="g">The Graphics to draw to.</param>
        /// <param name="ticksweep">The pre-calculated total sweep of the inner edge of the scale along which the ticks are drawn.</param>
        /// <param name="r">The scale's outline rectangle.</param>
        protected virtual void DrawMinorTicks(Graphics g, int ticksweep, Rectangle r)
        {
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
        }
        #region Graphics Helpers
        /// <summary>
        /// Helper for rebuilding the tick labels once range, tick count or precision has changed.
        /// </summary>
        protected void UpdateLabels()
        {
        }
        #endregion
        #endregion
	}
	#endregion
}
