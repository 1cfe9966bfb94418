namespace Dratalin.HMI {

using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Collections;
using Microsoft.CompactFramework.Design;

/// <summary>
/// A chart axis component; the placement decides which Draw method applies.
/// </summary>
[DesignTimeVisible(true)]
[TypeConverter("\r"+
	       "\n\t\t\tDratalin.HMI.AxisTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r"+
	       "\n\t\t")]
[DesktopCompatible(true)]
public class Axis: ViComponent
{
    #region Constructors

    public Axis()
    {
    }

    public Axis(AxisPlacement placement)
    {
    }

    /// <summary>
    /// The colour parameters come minor first and then major, which is the reverse of the property
    /// order below, so check argument order when calling.
    /// </summary>
    public Axis(double minValue, double maxValue, int majTicks, int minTicks,
		Color minTickColor, Color majTickColor, Color labelColor, 
		System.Drawing.Font labelFont,
		int labelPrecision,
		string units, AxisPlacement placement)
    {
    }
    #endregion // Constructors

    /// <summary>
    /// Takes effect only when autoscale is not applied; otherwise the range comes from the data.
    /// </summary>
    [Description("The minimum value for the axis if autoscale is not applied")]
    [Browsable(true)]
    public virtual double MinValue
    {
        set {}
    }

    [Description("The maximum value for the axis if autoscale is not applied")]
    [Browsable(true)]
    public virtual double MaxValue
    {
        set {}
    }

    /// <summary>
    /// The count is of intervals between min and max. For example, min 0, max 100 and 4 major ticks
    /// puts labels every 25.
    /// </summary>
    [Description("The number of major tick marks between the min and max values")]
    [Browsable(true)]
    public int MajorTickCount
    {
        set {}
    }

    [Description("The number of minor tick marks between each major tick mark")]
    [Browsable(true)]
    public int MinorTickCount
    {
        set {}
    }

    [Description("The color used for minor tick marks")]
    [Browsable(true)]
    public Color MinorTickColor
    {
        set {}
    }

    [Description("The color used for major tick marks")]
    [Browsable(true)]
    public Color MajorTickColor
    {
        set {}
    }

    [Description("The color used for tick labels")]
    [Browsable(true)]
    public Color TickLabelColor
    {
        set {}
    }

    [Description("The Font used for tick labels")]
    [Browsable(true)]
    public System.Drawing.Font LabelFont
    {
        set {}
    }

    /// <summary>
    /// Hidden and never serialized, so only code sets it.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public LabelFormat LabelFormat
    {
        set {}
    }

    /// <summary>
    /// Calculated from the range and precision by UpdateLabels rather than edited directly.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ArrayList Labels
    {
        set {}
    }

    [Description("Number of decimal places displayed by tick labels")]
    [Browsable(true)]
    public int LabelPrecision
    {
        set {}
    }

    /// <summary>
    /// Hidden from the grid; set it through the constructor instead.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AxisPlacement Placement
    {
        set {}
    }

    [Description("A label that describes the data type this axis represents")]
    [Browsable(true)]
    public string Units
    {
        set {}
    }

    #region Protected methods

    /// <summary>
    /// Called by the constructors so every overload starts from the same state.
    /// </summary>
    protected void SetDefaultValues()
    {
    }

    /// <summary>
    /// Update the dynamically calculated items when something changes.
    /// </summary>
    protected void UpdateLabels()
    {
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    /// <devdoc>
    /// Virtal methods don't have to be overriden, but probably should be if 
    /// the class needs custom rendering.
    /// </devdoc>
    protected virtual void DrawLeft( Graphics g, Rectangle r )
    {
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    /// <devdoc>
    /// Virtal methods don't have to be overriden, but probably should be if 
    /// the class needs custom rendering.
    /// </devdoc>
    protected virtual void DrawUnitsLeft(Graphics g, Rectangle r)
    {
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    /// <devdoc>
    /// Virtal methods don't have to be overriden, but probably should be if 
    /// the class needs custom rendering.
    /// </devdoc>
    protected virtual void DrawUnitsBottom( Graphics g, Rectangle r )
    {
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    protected virtual void DrawBottom(Graphics g, Rectangle r)
    {
    }

    /// <summary>
    /// This method should be overridden by child classes to provide location specific drawing functions.
    /// That is, by default use the base to make sure all labels are drawn appropriately.
    /// </summary>
    /// <param name="g">
    /// The Graphics to drawn on.
    /// </param>
    /// <param name="r">
    /// The Rectanglge to drawn within.
    /// </param>
    /// <devdoc>
    /// Virtal methods don't have to be overriden, but probably should be if
    /// the class needs custom rendering.
    /// </devdoc>
    protected virtual void DrawCustomBottom(Graphics g, Rectangle r)
    {
    }

    #endregion // Protected methods
};

}
