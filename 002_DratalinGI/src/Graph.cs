using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dratalin.GI
{
	/// <summary>
	/// Summary description for Graph.
	/// </summary>
	[
	System.ComponentModel.Editor("Dratalin.GI.GraphEditor, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B", "System.ComponentModel.ComponentEditor, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=B77A5C561934E089")
	] 
	[System.ComponentModel.DesignTimeVisible(true)]
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class Graph : System.Windows.Forms.UserControl
	{
	#region Properties

		/// <summary>
		/// Determines the control's border
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's border"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.BorderConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.Border Border
		{
			// Set-only, so designer code can assign a border but no caller can read one back. The
			// TypeConverter named above is resolved by its assembly-qualified name, so that
			// assembly must be present where the designer loads this control.
			set
			{
			}
		}//Border
        
		/// <summary>
		/// Determines the fonts of the various graph components
		/// </summary>
		[
		System.ComponentModel.Browsable(false)
		] 
		public override System.Drawing.Font Font
		{
			// Browsable(false) hides this override from the property grid. Fonts are set per part
			// instead, for example through Title.Font and Legend.Font.
			set
			{
			}
		}//Font

		/// <summary>
		/// Determines the font, visibility, text and color of the graph title
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's title"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.TitleConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.Title Title
		{
			// Set-only like the other appearance properties. The designer writes a Title instance
			// here through the converter named above.
			set
			{
			}
		}//Title

		/// <summary>
		/// The gradient background color of the control.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The gradient background color of the control"),
		System.ComponentModel.Category("Appearance")
		] 
		public System.Drawing.Color BackgroundGradientColor
		{
			// This color is paired with BackgroundGradient. The paired enum decides whether and
			// how this second color takes part in the background.
			set
			{
			}
		}//BackgroundGradientColor

		/// <summary>
		/// Determines the type, if any, of gradient to be used in painting the background.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("Determines the type, if any, of gradient to be used in painting the background"),
		System.ComponentModel.Category("Appearance")
		] 
		public Dratalin.GI.Gradient BackgroundGradient
		{
			// Typed as Gradient. Only the values that enum declares can be chosen in the designer.
			set
			{
			}
		}//BackgroundGradient
        
		/// <summary>
		/// The background color of the plot area.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The background color of the plot area"),
		System.ComponentModel.Category("Appearance")
		] 
		public System.Drawing.Color PlotBackgroundColor
		{
			// Applies to the plot area only. The control's own background is set by
			// BackgroundGradientColor, BackgroundGradient and BackgroundImage.
			set
			{
			}
		}//PlotBackgroundColor

		/// <summary>
		/// The gradient background color of the plot area.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The gradient background color of the plot area"),
		System.ComponentModel.Category("Appearance")
		] 
		public System.Drawing.Color PlotBackgroundGradientColor
		{
			// Plot-area counterpart of BackgroundGradientColor. It is paired with
			// PlotBackgroundGradient.
			set
			{
			}
		}//PlotBackgroundGradientColor

		/// <summary>
		/// Determines the type, if any, of gradient to be used in painting the plot background.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("Determines the type, if any, of gradient to be used in painting the plot background"),
		System.ComponentModel.Category("Appearance")
		] 
		public Dratalin.GI.Gradient PlotBackgroundGradient
		{
			// Chooses the gradient for the plot area, separately from the control's own
			// BackgroundGradient.
			set
			{
			}
		}//PlotBackgroundGradient

		/// <summary>
		/// Determines whether the X Axis has auto scaling
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("X Axis auto scaling options"),
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.DefaultValue(true)
		] 
		public bool XAxisAutoScale
		{
			// DefaultValue(true) means the designer writes no code for this property while it
			// stays true. Only an explicit false is serialized.
			set
			{
			}
		}//Graph_XAxisAutoScale

		/// <summary>
		/// Determines whether the Left Y Axis has auto scaling
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("Left Y Axis auto scaling options"),
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.DefaultValue(true)
		] 
		public bool YLeftAxisAutoScale
		{
			// The default of true is not serialized, so generated code only ever sets this to
			// false.
			set
			{
			}
		}//Graph_YLeftAxisAutoScale
        
		/// <summary>
		/// Determines whether the Right Y Axis has auto scaling
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("Right Y Axis auto scaling options"),
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.DefaultValue(true)
		] 
		public bool YRightAxisAutoScale
		{
			// Same serialization rule as the other auto-scale flags: only a value of false reaches
			// the generated code.
			set
			{
			}
		}//Graph_YRightAxisAutoScale

		/// <summary>
		/// Determines the whether the major grid, if any, is to be displayed
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's major grid"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.GridTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.Grid MajorGrid
		{
			// MajorGrid and MinorGrid share one type and one converter. Each is still its own
			// property and is serialized separately.
			set
			{
			}
		}//MajorGrid

		/// <summary>
		/// Determines the whether the minor grid, if any, is to be displayed.
		/// </summary>
		[
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's minor grid"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.GridTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.Grid MinorGrid
		{
			// Typed as a separate Grid from MajorGrid, so it can differ in color, visibility and
			// line thickness.
			set
			{
			}
		}//MinorGrid

		/// <summary>
		/// Determines the placement, if any, of the graph legend and how to display the data series symbols
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's legend"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.LegendTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.Legend Legend
		{
			// Legend placement, font, colors and symbol all travel in this one object.
			set
			{
			}
		}//Legend

		/// <summary>
		/// One AxisScrollbar property exists per axis: X, left Y and right Y. All three share the
		/// same converter.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's X-axis scrollbar"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.AxisScrollbarConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.AxisScrollbar XAxisScrollbar
		{
			// Set-only. The designer assigns a whole AxisScrollbar object here rather than editing
			// single fields.
			set
			{
			}
		}//XAxisScrollbar

		/// <summary>
		/// Scrollbar for the left Y axis, separate from the one for the right Y axis.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's left Y-axis scrollbar"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.AxisScrollbarConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.AxisScrollbar YLeftAxisScrollbar
		{
			// Set-only, like the other scrollbar properties.
			set
			{
			}
		}//YLeftAxisScrollbar

		/// <summary>
		/// Scrollbar for the right Y axis. It uses the same type and converter as
		/// YLeftAxisScrollbar.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's right Y-axis scrollbar"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.AxisScrollbarConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.AxisScrollbar YRightAxisScrollbar
		{
			// Set-only, like the other scrollbar properties.
			set
			{
			}
		}//YRightAxisScrollbar

		/// <summary>
		/// Hidden from the property grid and never serialized, so labels can only be set from code
		/// at run time. Per its description, null here means labels are generated from the data.
		/// </summary>
		[	
		System.ComponentModel.Browsable(false),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("Labels for X axis data series. If null, labels will be generated automatically from data")
		]                
		public string[] XLabels
		{
			// Setting this replaces the whole label array. No indexer exists for changing a single
			// label.
			set
			{
			}
		}//XLabels

		/// <summary>
		/// The X values to be plotted
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("The data set containing an array of X values.")
		]
		public double[] XValues
		{
			// Run-time data only. Browsable(false) together with Hidden serialization keeps it out
			// of the designer.
			set
			{
			}
		}//XValues

		/// <summary>
		/// The X date/time values to be plotted
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("The data set containing an array of X date/time values.")
		]
		public System.DateTime[] XDateValues
		{
			// Date-based counterpart of XValues. It is also kept out of the designer.
			set
			{
			}
		}//XDateValues

		/// <summary>
		/// The multiple series of X values to be plotted
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("The data set containing multiple series of X values.")
		]
		public double[,] XSeriesValues
		{
			// A two-dimensional array, holding more than one X series in a single assignment.
			set
			{
			}
		}//XSeriesValues

		/// <summary>
		/// Two-dimensional date/time counterpart of XSeriesValues. It is run-time only.
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("The data set containing multiple series of X date/time values.")
		]
		public System.DateTime[,] XSeriesDateValues
		{
			// Set-only. The whole array is replaced on each assignment.
			set
			{
			}
		}//XSeriesDateValues

		/// <summary>
		/// Typed as a two-dimensional array, so several Y series can be passed at once, even though
		/// the description says "an array".
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("The data set containing an array of Y values.")
		]
		public double[,] YValues
		{
			// Set-only. The whole array is replaced on each assignment.
			set
			{
			}
		}//YValues
        
		/// <summary>
		/// One two-dimensional array carrying both X and Y values.
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("The data set containing an array of X and Y values.")
		]
		public double[,] XYValues
		{
			// Set-only. The whole array is replaced on each assignment.
			set
			{
			}
		}//XYValues

		/// <summary>
		/// X-axis settings as a single object, edited through the converter named above.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's X-axis object"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.XAxisTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.XAxis XAxis
		{
			// Set-only, like the other axis properties.
			set
			{
			}
		}//XAxis


		/// <summary>
		/// YLeftAxis and YRightAxis share the YAxis type and the YAxisTypeConverter.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's left Y-axis object"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.YAxisTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.YAxis YLeftAxis
		{
			// Set-only, like the other axis properties.
			set
			{
			}
		}//YLeftAxis

		/// <summary>
		/// Right-hand Y axis. It is configured independently of YLeftAxis.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's right Y-axis object"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tDratalin.GI.YAxisTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t\t")
		] 
		public Dratalin.GI.YAxis YRightAxis
		{
			// Set-only, like the other axis properties.
			set
			{
			}
		}//YRightAxis

		/// <summary>
		/// Collection of plots for the control
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's plot collection"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tSystem.ComponentModel.CollectionConverter, System,\r\n\t\t\t\tVersion=2.0.0.0, Culture=neutral,\r\n\t\t\t\tPublicKeyToken=b77a5c561934e089\r\n\t\t\t")
		] 
		public Dratalin.GI.Plot[] Plots
		{
			// Typed as an array, so the designer's CollectionConverter replaces the whole set of
			// plots on each assignment.
			set
			{
			}
		}//Plots

		/// <summary>
		/// Determines whether or not the Graph control will allow
		/// a user to zoom the graph
		/// </summary>
		[
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("If true, the ability to zoom the graph's data is enabled"),
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.DefaultValue(true)
		]
		public bool AllowZoom
		{
			// With DefaultValue(true), only a value of false is written to generated code.
			set
			{
			}
		}//AllowZoom

		/// <summary>
		/// Carries no designer attributes, so it appears with default property-grid behavior. The
		/// zoom menu texts below state that they apply only while the zoom menu is enabled.
		/// </summary>
		public bool AllowZoomMenu
		{
			// Set-only. No caller can read the current setting back.
			set
			{
			}
		}//AllowZoomMenu

		/// <summary>
		/// Gets / Sets the text for the zoom normal menu item if zoom menu is enabled
		/// </summary>
		[
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The string to be displayed on the zoom menu for the zoom normal menu item."),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.DefaultValue("Zoom Normal")
		]
		public string ZoomNormalMenu
		{
			// The default text "Zoom Normal" is not serialized. Only changed text appears in
			// generated code.
			set
			{
			}
		}//ZoomNormalMenu

		/// <summary>
		/// Gets / Sets the text for the zoom out menu item if zoom menu is enabled
		/// </summary>
		[
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The string to be displayed on the zoom menu for the zoom out menu item."),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.DefaultValue("Zoom Out")
		]
		public string ZoomOutMenu
		{
			// The default text "Zoom Out" is not serialized. Only changed text appears in
			// generated code.
			set
			{
			}
		}//ZoomOutMenu

		/// <summary>
		/// Declared without new or override, although UserControl has a BackgroundImage of its own.
		/// It carries its own attributes.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The background image displayed in the control."),
		System.ComponentModel.Category("Appearance")
		] 
		public System.Drawing.Image BackgroundImage
		{
			// Set-only. The image is assigned here as an Image reference.
			set
			{
			}
		}//BackgroundImage

		/// <summary>
		/// Image for the plot area, separate from BackgroundImage, which covers the whole control.
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The background image displayed in the plot area."),
		System.ComponentModel.Category("Appearance")
		] 
		public System.Drawing.Image PlotBackgroundImage
		{
			// Set-only. The image is assigned here as an Image reference.
			set
			{
			}
		}//PlotBackgroundImage

		

		/// <summary>
		/// Collection of markers for the control
		/// </summary>
		[	
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		System.ComponentModel.Description("The control's marker collection"),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.TypeConverter("\r\n\t\t\t\tSystem.ComponentModel.CollectionConverter, System,\r\n\t\t\t\tVersion=2.0.0.0, Culture=neutral,\r\n\t\t\t\tPublicKeyToken=b77a5c561934e089\r\n\t\t\t")
		] 
		public Dratalin.GI.Marker[] Markers
		{
			// The whole marker array is replaced when the designer edits the collection.
			set
			{
			}
		}//Markers

		/// <summary>
		/// Sets all the markers to be of the same size
		/// </summary> 
		public int MarkerSize
		{
			// Carries no designer attributes. Per its summary, it gives every marker the same size
			// in one assignment.
			set
			{
			}
		}//MarkerSize

		/// <summary>
		/// Get the plot rectangle
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("Rectangle defining plot area of graph")
		]
		public Rectangle PlotRectangle
		{
			// Read-only, hidden and not serialized, so it reports layout at run time and is never
			// set from the designer.
			get;
		}//PlotRectangle

		/// <summary>
		/// Get the title rectangle
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("Rectangle defining title area of graph")
		]
		public Rectangle TitleRectangle
		{
			// Read-only layout value, like PlotRectangle.
			get;
		}//TitleRectangle

		/// <summary>
		/// Get the legend rectangle
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("Rectangle defining legend area of graph")
		]
		public Rectangle LegendRectangle
		{
			// Read-only layout value, like PlotRectangle.
			get;
		}//LegendRectangle
        
		/// <summary>
		/// Get the x axis rectangle
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("Rectangle defining X-Axis area of graph")
		]
		public Rectangle XAxisRectangle
		{
			// Read-only layout value, like PlotRectangle.
			get;
		}//XAxisRectangle

		/// <summary>
		/// Get the y axis rectangle
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("Rectangle defining left Y-Axis area of graph")
		]
		public Rectangle LeftYAxisRectangle
		{
			// Read-only layout value, like PlotRectangle.
			get;
		}//LeftYAxisRectangle

		/// <summary>
		/// Get the right y-axis rectangle
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Description("Rectangle defining right Y-Axis area of graph.")
		]
		public Rectangle RightYAxisRectangle
		{
			// Read-only layout value, like PlotRectangle.
			get;
		}//RightYAxisRectangle
        
		#endregion Properties


		#region Events
		/// <summary>
		/// Event fired when cursor has changed after mouse down.
		/// </summary>
		public event System.EventHandler CursorChanged
		{
			// Explicit add and remove accessors. Handler storage is decided here rather than by a
			// compiler-generated field.
			add
			{
			}
			// This should mirror add, so that a handler added there can be removed again.
			remove
			{
			}
		}
	
		/// <summary>
		/// Uses the plain EventHandler signature. No zoom details are passed to subscribers.
		/// </summary>
		public event System.EventHandler ZoomedIn
		{
			add
			{
			}
			remove
			{
			}
		}

		/// <summary>
		/// Uses the plain EventHandler signature, like ZoomedIn.
		/// </summary>
		public event System.EventHandler ZoomedOut
		{
			add
			{
			}
			remove
			{
			}
		}

		/// <summary>
		/// Uses the plain EventHandler signature, like ZoomedIn.
		/// </summary>
		public event System.EventHandler ZoomedNormal
		{
			add
			{
			}
			remove
			{
			}
		}

		/// <summary>
		/// Uses PaintEventHandler, so subscribers receive a Graphics and a clip rectangle. The
		/// RaiseEvent overload that takes a Graphics and a clip rectangle matches this signature.
		/// </summary>
		public event System.Windows.Forms.PaintEventHandler BeforePlotPaint
		{
			add
			{
			}
			remove
			{
			}
		}
		#endregion Events

		#region Public Methods
        
		/// <summary>
		/// Operate method is implemented to allow events to be triggered from the control
		/// </summary>
		public void Operate()
		{
		}//Operate

		/// <summary>
		/// Adds a Y set at a given X
		/// </summary>
		/// <param name="XValue">X point to add</param>
		/// <param name="YValues">Y value to add</param>
		public void AddPoint(double XValue, double[] YValues)
		{
		}//AddPoint
		
		/// <summary>
		/// Adds a Y set at a given X
		/// </summary>
		/// <param name="XValues">X points to add</param>
		/// <param name="YValues">Y values to add</param>
		public void AddPoint(double[] XValues, double[] YValues)
		{
		}//AddPoint

		/// <summary>
		/// Adds a point at a given time
		/// </summary>
		/// <param name="XValue">X at DateTime to add</param>
		/// <param name="YValues">Y value to add</param>
		public void AddPoint(System.DateTime XValue, double[] YValues)
		{
		}//AddPoint
		
		/// <summary>
		/// Adds a point at given times
		/// </summary>
		/// <param name="XValues">X point to add</param>
		/// <param name="YValues">Y values to add</param>
		public void AddPoint(System.DateTime[] XValues, double[] YValues)
		{
		}//AddPoint

		/// <summary>
		/// Use before adding points to or removing points from a graph.
		/// </summary>
		public void SuspendLayout()
		{
		}//SuspendLayout

		/// <summary>
		/// Counterpart of SuspendLayout. Per that method's summary, the two calls bracket adding or
		/// removing points.
		/// </summary>
		public void ResumeLayout()
		{
		}//ResumeLayout
        
		/// <summary>
		/// Saves the records displayed in the graph to a text file.
		/// </summary>
		/// <param name="FileName">The output file name including path.</param>
		public void SaveToTextFile(string FileName, bool Brief, int DecPlaces, string DelimStart, string DelimEnd)
		{
		}//SaveToTextFile
        
		/// <summary>
		/// Saves the graph as an image.
		/// </summary>
		/// <param name="FileName">The output file name including path.</param>
		public void SaveToImageFile(string FileName, short ImageFormat)
		{
		}//SaveToImageFile

		/// <summary>
		/// ZoomOut and ZoomNormal share their names with the ZoomedOut and ZoomedNormal events and
		/// with the zoom menu texts.
		/// </summary>
		public void ZoomOut()
		{
		}//ZoomOut

		/// <summary>
		/// Shares its name with the ZoomedNormal event and the ZoomNormalMenu text.
		/// </summary>
		public void ZoomNormal()
		{
		}//ZoomNormal

		/// <summary>
		/// Clears all points in the graph. 
		/// </summary>
		public void Clear()
		{
		}//Clear

		/// <summary>
		/// Overloads take a double or a DateTime position, matching the numeric and date forms of
		/// the X data.
		/// </summary>
		public void SetMarkerPosition(int MarkerIndex, double NewPosition)
		{
		}//SetMarkerPosition
		
		/// <summary>
		/// DateTime overload for date-based X data.
		/// </summary>
		public void SetMarkerPosition(int MarkerIndex, System.DateTime NewPosition)
		{
		}//SetMarkerPosition

		/// <summary>
		/// Takes a Type, so callers name the kind of sub-component that changed rather than passing
		/// the instance.
		/// </summary>
		public void SubComponentChanged(System.Type ComponentType)
		{
		}//SubComponentChanged
		#endregion Public Methods

		#region Protected Methods
		/// <summary>
		/// Calculates the auto scaling for the graph, after data has changed.
		/// </summary>
		protected void ApplyAutoScaling()
		{
		}//ApplyAutoScaling
		
		/// <summary>
		/// Return the minimum and maximum values along a Y-axis.
		/// </summary>
		/// <param name="YIndex">Index of Y series</param>
		/// <param name="YMin">Minimum value</param>
		/// <param name="YMax">Maximum value</param>
		protected void GetYMinMax(int YIndex, ref double YMin, ref double YMax)
		{
		}//GetYMinMax
		
		/// <summary>
		/// Finds optimal minimum and maximum scaling for a Y-axis
		/// </summary>
		/// <param name="YAxis">the YAxis the scaling applies to</param>
		/// <param name="MinY">Minimum Y value to consider in scaling</param>
		/// <param name="MaxY">Maximum Y value to consider in scaling</param>
		protected void ApplyYAxisAutoScaling(Axis YAxis, double MinY, double MaxY)
		{
		}//ApplyYAxisAutoScaling
		
		/// <summary>
		/// Finds optimal minimum and maximum scaling for X-axis
		/// </summary> 
		protected void ApplyXAxisAutoScaling()
		{
		}//ApplyXAxisAutoScaling

		/// <summary>
		/// Determines which orientation is the best fit for drawing the graph and scrollbars
		/// </summary>
		protected void SetScrollBars()
		{
		}//SetScrollBars

		/// <summary>
		/// Sets the minimum and maximum visible portion of the axis for a graph dimension.
		/// </summary>
		/// <param name="ScrollBarRect">Scrollbar rectangle to set</param>
		protected void SetScrollRect(ref System.Drawing.Rectangle ScrollBarRect)
		{
		}//Graph_SetScrollRect
		
		/// <summary>
		/// Sets the minimum and maximum scrollbar thumb movement
		/// </summary>
		protected void SetScrollLimits()
		{
		}//SetScrollLimits

		/// <summary>
		/// Calculates and initializes scrollbar thumb position after the scrollbar
		/// has been dragged and from within after the SetScrollLimits.
		/// </summary>
		protected void InitXScrollValue()
		{
		}//InitXScrollValue

		/// <summary>
		/// Left-Y counterpart of InitXScrollValue.
		/// </summary>
		protected void InitLeftYScrollValue()
		{
		}//InitLeftYScrollValue

		/// <summary>
		/// Right-Y counterpart of InitXScrollValue.
		/// </summary>
		protected void InitRightYScrollValue()
		{
		}//InitRightYScrollValue

		/// <summary>
		/// Draws the graph's Y axis
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw on</param>
		protected virtual void DrawYAxis(System.Drawing.Graphics pPaintGraphics)
		{
		}//DrawYAxis
		
		/// <summary>
		/// Draws the graph's X axis
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw x axis</param>
		protected virtual void DrawXAxis(System.Drawing.Graphics pPaintGraphics)
		{
		}//DrawXAxis

		/// <summary>
		/// Draws the graph's grid
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw on</param>
		protected virtual void DrawGrids(System.Drawing.Graphics pPaintGraphics)
		{
		}//DrawGrids

		
		/// <summary>
		/// Sets the labels on the legend based on the displayed data
		/// </summary>
		protected virtual void SetLegendLabels()
		{
		}//SetLegendLabels

		
		/// <summary>
		/// Takes only a Graphics. The plot-specific Draw methods below also take a drawing
		/// rectangle, a magnification and extents.
		/// </summary>
		protected void DrawPlots(System.Drawing.Graphics pPaintGraphics)
		{
		}//DrawPlots

		/// <summary>
		/// Lines are drawn as if a cursor were moved across a trace on a piece of graph paper
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw into</param>
		/// <param name="GraphDrawingRect">Rectangle corresponding to the image's logical coordinates</param>
		/// <param name="Magnification">Current magnification of the image</param>
		protected void DrawLinePlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents, bool Clipped)
		{
		}//DrawLinePlots

		/// <summary>
		/// Same parameters as DrawLinePlots.
		/// </summary>
		protected void DrawCustomLinePlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents, bool Clipped)
		{
		}//DrawCustomLinePlots

		/// <summary>
		/// Areas are drawn as if a cursor were moved across a trace on a piece of graph paper
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw into</param>
		/// <param name="GraphDrawingRect">Rectangle corresponding to the image's logical coordinates</param>
		/// <param name="Magnification">Current magnification of the image</param>
		protected void DrawAreaPlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents, bool Clipped)
		{
		}//DrawAreaPlots

		/// <summary>
		/// Same parameters as DrawAreaPlots.
		/// </summary>
		protected void DrawCustomAreaPlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents, bool Clipped)
		{
		}//DrawCustomAreaPlots

		/// <summary>
		/// Unlike the line and area methods, the bar methods take no Clipped flag.
		/// </summary>
		protected void DrawBarPlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents)
		{
		}//DrawBarPlots

		/// <summary>
		/// Same parameters as DrawBarPlots. There is no Clipped flag.
		/// </summary>
		protected void DrawCustomBarPlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents)
		{
		}//DrawCustomBarPlots

		/// <summary>
		/// Takes three pens: one for the alarm line and one each for upper and lower. AxisSide
		/// selects which Y axis the line belongs to.
		/// </summary>
		protected void DrawAlarmLine(System.Drawing.Graphics pPaintGraphics, System.Drawing.Pen AlarmPen, System.Drawing.Pen UpperPen, System.Drawing.Pen LowerPen, System.Drawing.Point StartPoint, System.Drawing.Point EndPoint, int Width, int Height, Dratalin.GI.AxisType AxisSide)
		{
		}//DrawAlarmLine
		
		/// <summary>
		/// Position is passed by ref, so the caller's value may be updated.
		/// </summary>
		protected void DrawMarker(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, ref int Position, int MarkerIndex, System.Drawing.Color MarkerColor)
		{
		}//DrawMarker

		/// <summary>
		/// Same as the overload above, but without a Graphics argument.
		/// </summary>
		protected void DrawMarker(System.Drawing.Rectangle GraphDrawingRect, ref int Position, int MarkerIndex, System.Drawing.Color MarkerColor)
		{
		}//DrawMarker


		/// <summary>
		/// Generates x data.
		/// </summary>
		protected void GenerateXValues()
		{
		}//GenerateXValues

		/// <summary>
		/// Finds the data which corresponds with the current left cursor.
		/// </summary>
		/// <param name="Index">index of the current data value in the x and y arrays</param>
		protected virtual void CalculateCursorValues(int Index)
		{
		}//CalculateCursorValues

		/// <summary>
		/// Return the Y values of the current record.
		/// </summary>
		/// <param name="YValues">Array of length number of lines containing Y values for current record</param>
		protected void GetYValues(ref object[] YValues)
		{
		}//GetYValues
		#endregion Protected Methods

		#region Overrides

		/// <summary>
		/// Overridden from UserControl. Any override should call base.Dispose(disposing).
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		}
		
		/// <summary>
		/// Paint the background of the control.
		/// </summary>
		/// <param name="e">Paint event parameters</param>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}//OnPaintBackground


		/// <summary>
		/// Paint the control.
		/// </summary>
		/// <param name="e">Paint event parameters</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
		}//OnPaint
	

		/// <summary>
		/// Mouse down event.
		/// </summary>
		/// <param name="e">Mouse events</param>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
		}//OnMouseDown


		/// <summary>
		/// Mouse move event.
		/// </summary>
		/// <param name="e">Mouse event arguments</param>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
		}//OnMouseMove

		/// <summary>
		/// Mouse up event.
		/// </summary>
		/// <param name="e">Mouse events</param>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
		}//OnMouseUp

		/// <summary>
		/// CtrlKey is passed in explicitly rather than read inside, so the modifier state is the
		/// caller's.
		/// </summary>
		protected void GetZoomRect(int xCoord, int yCoord, bool CtrlKey)
		{
		}//GetZoomRect

		/// <summary>
		/// Resize event.
		/// </summary>
		/// <param name="e">Resize events.</param>
		protected override void OnResize(System.EventArgs e)
		{
		}//OnResize
		#endregion Overrides

		#region Helpers
        
		/// <summary>
		/// Takes the arguments as an object array rather than as EventArgs.
		/// </summary>
		protected void RaiseEvent(System.EventHandler Handler, object[] Args)
		{
		}//RaiseEvent

		/// <summary>
		/// Takes only the handler, matching the plain EventHandler zoom events.
		/// </summary>
		protected void RaiseZoomEvent(System.EventHandler Handler)
		{
		}//RaiseZoomEvent

		/// <summary>
		/// Overload for PaintEventHandler events such as BeforePlotPaint.
		/// </summary>
		protected void RaiseEvent(System.Windows.Forms.PaintEventHandler Handler, System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle ClipRect)
		{
		}//RaiseEvent
		#endregion Helpers

	}//Graph
	
}
