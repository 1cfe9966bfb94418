using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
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

		#region Drawing
		/// <summary>
		/// Sets up a vertical scale to draw itself.
		/// </summary>
		/// <param name="g">The Graphics to draw to.</param>
		/// <param name="outline">The control's outline rectangle</param>
		protected void DrawVertical(Graphics g, Rectangle outline, double ticksweep, Pointer pointer)
		{
		}

		/// <summary>
		/// Sets up a horizontal meter to draw itself.
		/// </summary>
		/// <param name="g">The Graphics to draw to.</param>
		/// <param name="outline">The control's outline rectangle.</param>		
		protected void DrawHorizontal(Graphics g, Rectangle outline, double ticksweep, Pointer pointer)
		{
		}
		#endregion
	}
	#endregion
}
