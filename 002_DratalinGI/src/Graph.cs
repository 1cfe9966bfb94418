using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;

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
	#region Fields
		private Border m_Border;
		private Title m_Title;
		private Legend m_Legend;
		private Grid m_MajorGrid;
		private Grid m_MinorGrid;
		private XAxis m_XAxis;
		private YAxis m_YLeftAxis;
		private YAxis m_YRightAxis;
		private AxisScrollbar m_XAxisScrollbar;
		private AxisScrollbar m_YLeftAxisScrollbar;
		private AxisScrollbar m_YRightAxisScrollbar;
		private Plot[] m_Plots;
		private Marker[] m_Markers;
		private double[] m_MarkerValues;	// the X value at each marker
		private int[] m_MarkerPositions;	// the pixel where each marker was drawn last
		private int m_MarkerSize = 8;
		private Color m_BackgroundGradientColor = Color.White;
		private Gradient m_BackgroundGradient;
		private Color m_PlotBackgroundColor = Color.White;
		private Color m_PlotBackgroundGradientColor = Color.White;
		private Gradient m_PlotBackgroundGradient;
		private Image m_BackgroundImage;
		private Image m_PlotBackgroundImage;
		private bool m_XAxisAutoScale = true;
		private bool m_YLeftAxisAutoScale = true;
		private bool m_YRightAxisAutoScale = true;
		private bool m_AllowZoom = true;
		private bool m_AllowZoomMenu;
		private string m_ZoomNormalMenu = "Zoom Normal";
		private string m_ZoomOutMenu = "Zoom Out";
		// The data, one record per X: its X value (one for all plots, or one per plot) and one Y value per plot.
		private List<double[]> m_X = new List<double[]>();
		private List<double[]> m_Y = new List<double[]>();
		private bool m_Suspended;
		private Rectangle m_PlotRect, m_TitleRect, m_LegendRect, m_XAxisRect, m_LeftYAxisRect, m_RightYAxisRect;
		private Rectangle m_AxesArea;	// the plot and axes area inside the scrollbars
		private Stack<double[]> m_ZoomStack = new Stack<double[]>();	// the axis ranges before each zoom in
		private bool m_Zooming;
		private Point m_ZoomStart;
		private Rectangle m_ZoomRect;
		private ContextMenu m_ZoomMenu;	// the zoom menu the graph gave itself, taken away again once AllowZoomMenu is off
		private int m_DragMarker = -1;
		private int m_CursorIndex = -1;
		private ScrollBar m_XScroll = new HScrollBar();
		private ScrollBar m_LeftYScroll = new VScrollBar();
		private ScrollBar m_RightYScroll = new VScrollBar();
		private const int ScrollResolution = 1000;	// thumb positions over the room a scrollbar gives
		private EventHandler m_CursorChanged, m_ZoomedIn, m_ZoomedOut, m_ZoomedNormal;
		private PaintEventHandler m_BeforePlotPaint;

		public Graph()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
			foreach (ScrollBar bar in new ScrollBar[] { m_XScroll, m_LeftYScroll, m_RightYScroll })
			{
				bar.Visible = false;
				bar.Scroll += new ScrollEventHandler(OnScrollBarScroll);
				Controls.Add(bar);
			}
			Plots = new Plot[] { new Plot() };
			Markers = new Marker[0];
			XAxis = new XAxis();
			YLeftAxis = new YAxis(AxisPlacement.Left);
			YRightAxis = new YAxis(AxisPlacement.Right);
			m_YRightAxis.Visible = false;
			Border = new Border();
			Title = new Title();
			Legend = new Legend();
			MajorGrid = new Grid();
			MinorGrid = new Grid();
			XAxisScrollbar = new AxisScrollbar();
			YLeftAxisScrollbar = new AxisScrollbar();
			YRightAxisScrollbar = new AxisScrollbar();
		}
	#endregion Fields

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
			// Designer code assigns a border and the property dialog reads it back. The
			// TypeConverter named above is resolved by its assembly-qualified name, so that
			// assembly must be present where the designer loads this control.
			get { return m_Border; }
			set
			{
				m_Border = value;
				Own(value);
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
				base.Font = value;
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
			// Like the other appearance properties, the property dialog reads it. The designer writes a Title instance
			// here through the converter named above.
			get { return m_Title; }
			set
			{
				m_Title = value;
				Own(value);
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
			get { return m_BackgroundGradientColor; }
			set
			{
				m_BackgroundGradientColor = value;
				Invalidate();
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
			get { return m_BackgroundGradient; }
			set
			{
				m_BackgroundGradient = value;
				Invalidate();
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
			get { return m_PlotBackgroundColor; }
			set
			{
				m_PlotBackgroundColor = value;
				Invalidate();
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
			get { return m_PlotBackgroundGradientColor; }
			set
			{
				m_PlotBackgroundGradientColor = value;
				Invalidate();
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
			get { return m_PlotBackgroundGradient; }
			set
			{
				m_PlotBackgroundGradient = value;
				Invalidate();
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
			get { return m_XAxisAutoScale; }
			set
			{
				m_XAxisAutoScale = value;
				Rescale();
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
			get { return m_YLeftAxisAutoScale; }
			set
			{
				m_YLeftAxisAutoScale = value;
				Rescale();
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
			get { return m_YRightAxisAutoScale; }
			set
			{
				m_YRightAxisAutoScale = value;
				Rescale();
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
			get { return m_MajorGrid; }
			set
			{
				m_MajorGrid = value;
				Own(value);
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
			get { return m_MinorGrid; }
			set
			{
				m_MinorGrid = value;
				Own(value);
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
			get { return m_Legend; }
			set
			{
				m_Legend = value;
				Own(value);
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
			// The designer assigns a whole AxisScrollbar object here rather than editing
			// single fields.
			get { return m_XAxisScrollbar; }
			set
			{
				m_XAxisScrollbar = value;
				Own(value);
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
			// Like the other scrollbar properties.
			get { return m_YLeftAxisScrollbar; }
			set
			{
				m_YLeftAxisScrollbar = value;
				Own(value);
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
			// Like the other scrollbar properties.
			get { return m_YRightAxisScrollbar; }
			set
			{
				m_YRightAxisScrollbar = value;
				Own(value);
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
				// Label i belongs to record i; the X axis shows them as its custom labels.
				ArrayList labels = new ArrayList();
				for (int i = 0; value != null && i < value.Length; i++)
					labels.Add(new TickLabel(i, value[i]));
				m_XAxis.Labels = labels;
				if (value != null)
					m_XAxis.LabelFormat = LabelFormat.Custom;
				else if (m_XAxis.LabelFormat == LabelFormat.Custom)
					m_XAxis.LabelFormat = LabelFormat.Default;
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
				m_X = new List<double[]>();
				foreach (double x in value)
					m_X.Add(new double[] { x });
				Rescale();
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
				double[] x = new double[value.Length];
				for (int i = 0; i < value.Length; i++)
					x[i] = value[i].ToOADate();
				XValues = x;
				SetDateAxis();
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
				// One row per plot.
				m_X = Records(value, 0, value.GetLength(0));
				Rescale();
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
				double[,] x = new double[value.GetLength(0), value.GetLength(1)];
				for (int p = 0; p < value.GetLength(0); p++)
					for (int i = 0; i < value.GetLength(1); i++)
						x[p, i] = value[p, i].ToOADate();
				XSeriesValues = x;
				SetDateAxis();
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
				// One row per plot; without X values of the same length the X values are generated.
				m_Y = Records(value, 0, value.GetLength(0));
				if (m_X.Count != m_Y.Count)
					GenerateXValues();
				Rescale();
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
				// Row 0 holds the X values, each further row the Y values of one plot.
				m_X = Records(value, 0, 1);
				m_Y = Records(value, 1, value.GetLength(0) - 1);
				Rescale();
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
			// Like the other axis properties.
			get { return m_XAxis; }
			set
			{
				m_XAxis = value;
				Own(value);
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
			// Like the other axis properties.
			get { return m_YLeftAxis; }
			set
			{
				m_YLeftAxis = value;
				Own(value);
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
			// Like the other axis properties.
			get { return m_YRightAxis; }
			set
			{
				m_YRightAxis = value;
				Own(value);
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
			get { return m_Plots; }
			set
			{
				m_Plots = value;
				Rescale();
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
			get { return m_AllowZoom; }
			set
			{
				m_AllowZoom = value;
			}
		}//AllowZoom

		/// <summary>
		/// Carries no designer attributes, so it appears with default property-grid behavior. The
		/// zoom menu texts below state that they apply only while the zoom menu is enabled.
		/// </summary>
		public bool AllowZoomMenu
		{
			// Read back by the property dialog.
			get { return m_AllowZoomMenu; }
			set
			{
				m_AllowZoomMenu = value;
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
			get { return m_ZoomNormalMenu; }
			set
			{
				m_ZoomNormalMenu = value;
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
			get { return m_ZoomOutMenu; }
			set
			{
				m_ZoomOutMenu = value;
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
			// The image is assigned here as an Image reference.
			get { return m_BackgroundImage; }
			set
			{
				m_BackgroundImage = value;
				Invalidate();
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
			// The image is assigned here as an Image reference.
			get { return m_PlotBackgroundImage; }
			set
			{
				m_PlotBackgroundImage = value;
				Invalidate();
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
			get { return m_Markers; }
			set
			{
				m_Markers = value;
				m_MarkerValues = new double[value.Length];
				m_MarkerPositions = new int[value.Length];
				foreach (Marker marker in value)
					Own(marker);
				Invalidate();
			}
		}//Markers

		/// <summary>
		/// Sets all the markers to be of the same size
		/// </summary> 
		public int MarkerSize
		{
			// Carries no designer attributes. Per its summary, it gives every marker the same size
			// in one assignment.
			get { return m_MarkerSize; }
			set
			{
				m_MarkerSize = value;
				Invalidate();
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
			get { return m_PlotRect; }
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
			get { return m_TitleRect; }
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
			get { return m_LegendRect; }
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
			get { return m_XAxisRect; }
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
			get { return m_LeftYAxisRect; }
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
			get { return m_RightYAxisRect; }
		}//RightYAxisRectangle
        
		#endregion Properties


		#region Events
		/// <summary>
		/// Event fired when cursor has changed after mouse down.
		/// </summary>
		/// <remarks>The sender is an object[] of the Y values (one per plot) of the record at the cursor.</remarks>
		public event System.EventHandler CursorChanged
		{
			// Explicit add and remove accessors. Handler storage is decided here rather than by a
			// compiler-generated field.
			add
			{
				m_CursorChanged += value;
			}
			// This should mirror add, so that a handler added there can be removed again.
			remove
			{
				m_CursorChanged -= value;
			}
		}
	
		/// <summary>
		/// Uses the plain EventHandler signature. No zoom details are passed to subscribers.
		/// </summary>
		public event System.EventHandler ZoomedIn
		{
			add
			{
				m_ZoomedIn += value;
			}
			remove
			{
				m_ZoomedIn -= value;
			}
		}

		/// <summary>
		/// Uses the plain EventHandler signature, like ZoomedIn.
		/// </summary>
		public event System.EventHandler ZoomedOut
		{
			add
			{
				m_ZoomedOut += value;
			}
			remove
			{
				m_ZoomedOut -= value;
			}
		}

		/// <summary>
		/// Uses the plain EventHandler signature, like ZoomedIn.
		/// </summary>
		public event System.EventHandler ZoomedNormal
		{
			add
			{
				m_ZoomedNormal += value;
			}
			remove
			{
				m_ZoomedNormal -= value;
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
				m_BeforePlotPaint += value;
			}
			remove
			{
				m_BeforePlotPaint -= value;
			}
		}
		#endregion Events

		#region Public Methods
        
		/// <summary>
		/// Operate method is implemented to allow events to be triggered from the control
		/// </summary>
		public void Operate()
		{
			// Raises MarkerChanged of each visible marker and CursorChanged, each with the Y values where it stands.
			int cursor = m_CursorIndex;
			for (int i = 0; i < m_Markers.Length; i++)
				if (m_Markers[i].Visible)
					m_Markers[i].RaiseMarkerChanged(ValuesAt(m_MarkerValues[i]));
			CalculateCursorValues(cursor);
			object[] values = null;
			GetYValues(ref values);
			RaiseEvent(m_CursorChanged, values);
		}//Operate

		/// <summary>
		/// Adds a Y set at a given X
		/// </summary>
		/// <param name="XValue">X point to add</param>
		/// <param name="YValues">Y value to add</param>
		public void AddPoint(double XValue, double[] YValues)
		{
			AddPoint(new double[] { XValue }, YValues);
		}//AddPoint
		
		/// <summary>
		/// Adds a Y set at a given X
		/// </summary>
		/// <param name="XValues">X points to add</param>
		/// <param name="YValues">Y values to add</param>
		public void AddPoint(double[] XValues, double[] YValues)
		{
			m_X.Add((double[])XValues.Clone());
			m_Y.Add((double[])YValues.Clone());
			Rescale();
		}//AddPoint

		/// <summary>
		/// Adds a point at a given time
		/// </summary>
		/// <param name="XValue">X at DateTime to add</param>
		/// <param name="YValues">Y value to add</param>
		public void AddPoint(System.DateTime XValue, double[] YValues)
		{
			AddPoint(new System.DateTime[] { XValue }, YValues);
		}//AddPoint
		
		/// <summary>
		/// Adds a point at given times
		/// </summary>
		/// <param name="XValues">X point to add</param>
		/// <param name="YValues">Y values to add</param>
		public void AddPoint(System.DateTime[] XValues, double[] YValues)
		{
			double[] x = new double[XValues.Length];
			for (int i = 0; i < XValues.Length; i++)
				x[i] = XValues[i].ToOADate();
			AddPoint(x, YValues);
			SetDateAxis();
		}//AddPoint

		/// <summary>
		/// Use before adding points to or removing points from a graph.
		/// </summary>
		public void SuspendLayout()
		{
			m_Suspended = true;
			base.SuspendLayout();
		}//SuspendLayout

		/// <summary>
		/// Counterpart of SuspendLayout. Per that method's summary, the two calls bracket adding or
		/// removing points.
		/// </summary>
		public void ResumeLayout()
		{
			m_Suspended = false;
			base.ResumeLayout();
			Rescale();
		}//ResumeLayout
        
		/// <summary>
		/// Saves the records displayed in the graph to a text file.
		/// </summary>
		/// <param name="FileName">The output file name including path.</param>
		/// <param name="Brief">If true, a line holds only the Y values; else the record's X value (one per plot
		/// for XSeriesValues; dates in the X axis's DateTimeFormat) comes first.</param>
		/// <param name="DecPlaces">Number of decimals of each number.</param>
		/// <param name="DelimStart">Written before each value.</param>
		/// <param name="DelimEnd">Written after each value.</param>
		/// <remarks>A record is displayed when one of its X values lies in the X axis's range; the Y values
		/// are those of the visible plots.</remarks>
		public void SaveToTextFile(string FileName, bool Brief, int DecPlaces, string DelimStart, string DelimEnd)
		{
			string format = "F" + DecPlaces;
			using (StreamWriter writer = new StreamWriter(FileName))
				for (int i = 0; i < Count; i++)
				{
					bool displayed = false;
					StringBuilder line = new StringBuilder();
					foreach (double x in m_X[i])
					{
						displayed |= x >= m_XAxis.Min && x <= m_XAxis.Max;
						if (!Brief)
							line.Append(DelimStart + (m_XAxis.LabelFormat == LabelFormat.DateTime ? m_XAxis.FormatValue(x) : x.ToString(format)) + DelimEnd);
					}
					for (int p = 0; p < m_Plots.Length && p < m_Y[i].Length; p++)
						if (m_Plots[p].Visible)
							line.Append(DelimStart + m_Y[i][p].ToString(format) + DelimEnd);
					if (displayed)
						writer.WriteLine(line);
				}
		}//SaveToTextFile
        
		/// <summary>
		/// Saves the graph as an image.
		/// </summary>
		/// <param name="FileName">The output file name including path.</param>
		/// <param name="ImageFormat">The System.Drawing.Imaging.ImageFormat, counted in this order: 0 Bmp,
		/// 1 Emf, 2 Exif, 3 Gif, 4 Icon, 5 Jpeg, 6 MemoryBmp, 7 Png, 8 Tiff, 9 Wmf.</param>
		public void SaveToImageFile(string FileName, short ImageFormat)
		{
			System.Drawing.Imaging.ImageFormat[] formats = { System.Drawing.Imaging.ImageFormat.Bmp, System.Drawing.Imaging.ImageFormat.Emf,
				System.Drawing.Imaging.ImageFormat.Exif, System.Drawing.Imaging.ImageFormat.Gif, System.Drawing.Imaging.ImageFormat.Icon,
				System.Drawing.Imaging.ImageFormat.Jpeg, System.Drawing.Imaging.ImageFormat.MemoryBmp, System.Drawing.Imaging.ImageFormat.Png,
				System.Drawing.Imaging.ImageFormat.Tiff, System.Drawing.Imaging.ImageFormat.Wmf };
			using (Bitmap bitmap = new Bitmap(Width, Height))
			{
				DrawToBitmap(bitmap, new Rectangle(0, 0, Width, Height));
				bitmap.Save(FileName, formats[ImageFormat]);
			}
		}//SaveToImageFile

		/// <summary>
		/// ZoomOut and ZoomNormal share their names with the ZoomedOut and ZoomedNormal events and
		/// with the zoom menu texts.
		/// </summary>
		public void ZoomOut()
		{
			if (m_ZoomStack.Count == 0)
				return;
			SetRanges(m_ZoomStack.Pop());
			RaiseZoomEvent(m_ZoomedOut);
			Rescale();
		}//ZoomOut

		/// <summary>
		/// Shares its name with the ZoomedNormal event and the ZoomNormalMenu text.
		/// </summary>
		public void ZoomNormal()
		{
			if (m_ZoomStack.Count == 0)
				return;
			while (m_ZoomStack.Count > 1)
				m_ZoomStack.Pop();
			SetRanges(m_ZoomStack.Pop());
			RaiseZoomEvent(m_ZoomedNormal);
			Rescale();
		}//ZoomNormal

		/// <summary>
		/// Clears all points in the graph. 
		/// </summary>
		public void Clear()
		{
			m_X.Clear();
			m_Y.Clear();
			Rescale();
		}//Clear

		/// <summary>
		/// Overloads take a double or a DateTime position, matching the numeric and date forms of
		/// the X data.
		/// </summary>
		public void SetMarkerPosition(int MarkerIndex, double NewPosition)
		{
			m_MarkerValues[MarkerIndex] = NewPosition;
			Invalidate();
		}//SetMarkerPosition
		
		/// <summary>
		/// DateTime overload for date-based X data.
		/// </summary>
		public void SetMarkerPosition(int MarkerIndex, System.DateTime NewPosition)
		{
			SetMarkerPosition(MarkerIndex, NewPosition.ToOADate());
		}//SetMarkerPosition

		/// <summary>
		/// Takes a Type, so callers name the kind of sub-component that changed rather than passing
		/// the instance.
		/// </summary>
		public void SubComponentChanged(System.Type ComponentType)
		{
			Rescale();
		}//SubComponentChanged
		#endregion Public Methods

		#region Protected Methods
		/// <summary>
		/// Calculates the auto scaling for the graph, after data has changed.
		/// </summary>
		protected void ApplyAutoScaling()
		{
			// A zoomed or scrolled graph keeps its ranges until ZoomNormal or the last ZoomOut.
			if (Count == 0 || m_ZoomStack.Count > 0)
				return;
			if (m_XAxisAutoScale)
				ApplyXAxisAutoScaling();
			for (int a = 0; a < 2; a++)
			{
				Axis axis = a == 0 ? m_YLeftAxis : m_YRightAxis;
				double min = double.MaxValue, max = double.MinValue;
				for (int p = 0; p < m_Plots.Length; p++)
					if (m_Plots[p].Visible && (m_Plots[p].YAxisIndex == 1) == (a == 1))
					{
						GetYMinMax(p, ref min, ref max);
						// a bar stands on 0 (DrawPlotSet), so a linear axis under bars reaches 0
						if (m_Plots[p].PlotType == PlotType.Bar && min <= max && axis.AxisType != AxisType.Logarithmic)
						{
							min = Math.Min(min, 0);
							max = Math.Max(max, 0);
						}
					}
				if (min <= max && (a == 0 ? m_YLeftAxisAutoScale : m_YRightAxisAutoScale))
					ApplyYAxisAutoScaling(axis, min, max);
			}
		}//ApplyAutoScaling
		
		/// <summary>
		/// Return the minimum and maximum values along a Y-axis.
		/// </summary>
		/// <param name="YIndex">Index of Y series</param>
		/// <param name="YMin">Minimum value</param>
		/// <param name="YMax">Maximum value</param>
		protected void GetYMinMax(int YIndex, ref double YMin, ref double YMax)
		{
			// Widens YMin..YMax to the values of series YIndex.
			for (int i = 0; i < Count; i++)
				if (YIndex < m_Y[i].Length)
				{
					YMin = Math.Min(YMin, m_Y[i][YIndex]);
					YMax = Math.Max(YMax, m_Y[i][YIndex]);
				}
		}//GetYMinMax
		
		/// <summary>
		/// Finds optimal minimum and maximum scaling for a Y-axis
		/// </summary>
		/// <param name="YAxis">the YAxis the scaling applies to</param>
		/// <param name="MinY">Minimum Y value to consider in scaling</param>
		/// <param name="MaxY">Maximum Y value to consider in scaling</param>
		protected void ApplyYAxisAutoScaling(Axis YAxis, double MinY, double MaxY)
		{
			if (YAxis.AxisType == AxisType.Logarithmic)
			{
				// whole decades
				double low = Math.Floor(Math.Log10(MinY)), high = Math.Ceiling(Math.Log10(MaxY));
				YAxis.SetRange(Math.Pow(10, low), Math.Pow(10, Math.Max(high, low + 1)));
				return;
			}
			if (MinY == MaxY)
			{
				MinY -= 1;
				MaxY += 1;
			}
			// MajorTickCount intervals of a step of 1, 2 or 5 times a power of ten that hold the data
			double step = NiceStep((MaxY - MinY) / YAxis.MajorTickCount), min = Math.Floor(MinY / step) * step;
			while (min + step * YAxis.MajorTickCount < MaxY)
			{
				step = NiceStep(step * 1.5);
				min = Math.Floor(MinY / step) * step;
			}
			YAxis.SetRange(min, min + step * YAxis.MajorTickCount);
		}//ApplyYAxisAutoScaling
		
		/// <summary>
		/// Finds optimal minimum and maximum scaling for X-axis
		/// </summary> 
		protected void ApplyXAxisAutoScaling()
		{
			double min = double.MaxValue, max = double.MinValue;
			for (int i = 0; i < Count; i++)
				foreach (double x in m_X[i])
				{
					min = Math.Min(min, x);
					max = Math.Max(max, x);
				}
			bool bars = false;
			foreach (Plot plot in m_Plots)
				bars |= plot.Visible && plot.PlotType == PlotType.Bar;
			// bars get half the space between two records beyond the first and the last record
			double pad = min == max ? 1 : bars && Count > 1 ? (max - min) / (Count - 1) / 2 : 0;
			m_XAxis.SetRange(min - pad, max + pad);
		}//ApplyXAxisAutoScaling

		/// <summary>
		/// Determines which orientation is the best fit for drawing the graph and scrollbars
		/// </summary>
		protected void SetScrollBars()
		{
			// The X scrollbar lies under the X axis, the Y scrollbars outside their axes, each as long as
			// the side of the plot area it scrolls; ScrollMode.Hide hides a scrollbar.
			int width = SystemInformation.VerticalScrollBarWidth;
			m_XScroll.Visible = m_XAxisScrollbar.ScrollMode == ScrollMode.Show;
			m_XScroll.Bounds = new Rectangle(m_PlotRect.Left, m_AxesArea.Bottom, m_PlotRect.Width, SystemInformation.HorizontalScrollBarHeight);
			m_LeftYScroll.Visible = m_YLeftAxisScrollbar.ScrollMode == ScrollMode.Show;
			m_LeftYScroll.Bounds = new Rectangle(m_AxesArea.Left - width, m_PlotRect.Top, width, m_PlotRect.Height);
			m_RightYScroll.Visible = m_YRightAxisScrollbar.ScrollMode == ScrollMode.Show;
			m_RightYScroll.Bounds = new Rectangle(m_AxesArea.Right, m_PlotRect.Top, width, m_PlotRect.Height);
			SetScrollLimits();
		}//SetScrollBars

		/// <summary>
		/// Sets the minimum and maximum visible portion of the axis for a graph dimension.
		/// </summary>
		/// <param name="ScrollBarRect">Scrollbar rectangle to set</param>
		protected void SetScrollRect(ref System.Drawing.Rectangle ScrollBarRect)
		{
			// The shown scrollbars take their strips off the bottom, left and right of the area left for the
			// axes and the plot; the rest is that area.
			if (m_XAxisScrollbar.ScrollMode == ScrollMode.Show)
				ScrollBarRect.Height -= SystemInformation.HorizontalScrollBarHeight;
			if (m_YLeftAxisScrollbar.ScrollMode == ScrollMode.Show)
			{
				ScrollBarRect.X += SystemInformation.VerticalScrollBarWidth;
				ScrollBarRect.Width -= SystemInformation.VerticalScrollBarWidth;
			}
			if (m_YRightAxisScrollbar.ScrollMode == ScrollMode.Show)
				ScrollBarRect.Width -= SystemInformation.VerticalScrollBarWidth;
			m_AxesArea = ScrollBarRect;
		}//Graph_SetScrollRect
		
		/// <summary>
		/// Sets the minimum and maximum scrollbar thumb movement
		/// </summary>
		protected void SetScrollLimits()
		{
			SetScrollLimit(m_XScroll, m_XAxisScrollbar, m_XAxis);
			SetScrollLimit(m_LeftYScroll, m_YLeftAxisScrollbar, m_YLeftAxis);
			SetScrollLimit(m_RightYScroll, m_YRightAxisScrollbar, m_YRightAxis);
			InitXScrollValue();
			InitLeftYScrollValue();
			InitRightYScrollValue();
		}//SetScrollLimits

		/// <summary>
		/// Calculates and initializes scrollbar thumb position after the scrollbar
		/// has been dragged and from within after the SetScrollLimits.
		/// </summary>
		protected void InitXScrollValue()
		{
			InitScrollValue(m_XScroll, m_XAxisScrollbar, m_XAxis, false);
		}//InitXScrollValue

		/// <summary>
		/// Left-Y counterpart of InitXScrollValue.
		/// </summary>
		protected void InitLeftYScrollValue()
		{
			InitScrollValue(m_LeftYScroll, m_YLeftAxisScrollbar, m_YLeftAxis, true);
		}//InitLeftYScrollValue

		/// <summary>
		/// Right-Y counterpart of InitXScrollValue.
		/// </summary>
		protected void InitRightYScrollValue()
		{
			InitScrollValue(m_RightYScroll, m_YRightAxisScrollbar, m_YRightAxis, true);
		}//InitRightYScrollValue

		/// <summary>
		/// Draws the graph's Y axis
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw on</param>
		protected virtual void DrawYAxis(System.Drawing.Graphics pPaintGraphics)
		{
			m_YLeftAxis.Draw(pPaintGraphics, m_LeftYAxisRect);
			m_YRightAxis.Draw(pPaintGraphics, m_RightYAxisRect);
		}//DrawYAxis
		
		/// <summary>
		/// Draws the graph's X axis
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw x axis</param>
		protected virtual void DrawXAxis(System.Drawing.Graphics pPaintGraphics)
		{
			m_XAxis.DrawBottom(pPaintGraphics, m_XAxisRect, Count);
		}//DrawXAxis

		/// <summary>
		/// Draws the graph's grid
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw on</param>
		protected virtual void DrawGrids(System.Drawing.Graphics pPaintGraphics)
		{
			m_MinorGrid.Draw(pPaintGraphics, m_PlotRect, m_XAxis, m_YLeftAxis, true);
			m_MajorGrid.Draw(pPaintGraphics, m_PlotRect, m_XAxis, m_YLeftAxis, false);
		}//DrawGrids

		
		/// <summary>
		/// Sets the labels on the legend based on the displayed data
		/// </summary>
		protected virtual void SetLegendLabels()
		{
			// one entry per visible plot, labelled with the plot's Name
			List<Plot> plots = new List<Plot>();
			foreach (Plot plot in m_Plots)
				if (plot.Visible)
					plots.Add(plot);
			m_Legend.Plots = plots.ToArray();
		}//SetLegendLabels

		
		/// <summary>
		/// Takes only a Graphics. The plot-specific Draw methods below also take a drawing
		/// rectangle, a magnification and extents.
		/// </summary>
		protected void DrawPlots(System.Drawing.Graphics pPaintGraphics)
		{
			// Extents: the first and the last record drawn. Areas go first, lines and symbols on top.
			float[] extents = new float[] { 0, Count - 1 };
			if (CustomX)
			{
				DrawCustomAreaPlots(pPaintGraphics, m_PlotRect, 1f, extents, true);
				DrawCustomBarPlots(pPaintGraphics, m_PlotRect, 1f, extents);
				DrawCustomLinePlots(pPaintGraphics, m_PlotRect, 1f, extents, true);
			}
			else
			{
				DrawAreaPlots(pPaintGraphics, m_PlotRect, 1f, extents, true);
				DrawBarPlots(pPaintGraphics, m_PlotRect, 1f, extents);
				DrawLinePlots(pPaintGraphics, m_PlotRect, 1f, extents, true);
			}
		}//DrawPlots

		/// <summary>
		/// Lines are drawn as if a cursor were moved across a trace on a piece of graph paper
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw into</param>
		/// <param name="GraphDrawingRect">Rectangle corresponding to the image's logical coordinates</param>
		/// <param name="Magnification">Current magnification of the image</param>
		protected void DrawLinePlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents, bool Clipped)
		{
			DrawPlotSet(pPaintGraphics, GraphDrawingRect, Magnification, Extents, Clipped, false, PlotType.Line);
		}//DrawLinePlots

		/// <summary>
		/// Same parameters as DrawLinePlots.
		/// </summary>
		protected void DrawCustomLinePlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents, bool Clipped)
		{
			DrawPlotSet(pPaintGraphics, GraphDrawingRect, Magnification, Extents, Clipped, true, PlotType.Line);
		}//DrawCustomLinePlots

		/// <summary>
		/// Areas are drawn as if a cursor were moved across a trace on a piece of graph paper
		/// </summary>
		/// <param name="pPaintGraphics">Graphics object to draw into</param>
		/// <param name="GraphDrawingRect">Rectangle corresponding to the image's logical coordinates</param>
		/// <param name="Magnification">Current magnification of the image</param>
		protected void DrawAreaPlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents, bool Clipped)
		{
			DrawPlotSet(pPaintGraphics, GraphDrawingRect, Magnification, Extents, Clipped, false, PlotType.Area);
		}//DrawAreaPlots

		/// <summary>
		/// Same parameters as DrawAreaPlots.
		/// </summary>
		protected void DrawCustomAreaPlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents, bool Clipped)
		{
			DrawPlotSet(pPaintGraphics, GraphDrawingRect, Magnification, Extents, Clipped, true, PlotType.Area);
		}//DrawCustomAreaPlots

		/// <summary>
		/// Unlike the line and area methods, the bar methods take no Clipped flag.
		/// </summary>
		protected void DrawBarPlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents)
		{
			// bars are always clipped to GraphDrawingRect
			DrawPlotSet(pPaintGraphics, GraphDrawingRect, Magnification, Extents, true, false, PlotType.Bar);
		}//DrawBarPlots

		/// <summary>
		/// Same parameters as DrawBarPlots. There is no Clipped flag.
		/// </summary>
		protected void DrawCustomBarPlots(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, float Magnification, float[] Extents)
		{
			DrawPlotSet(pPaintGraphics, GraphDrawingRect, Magnification, Extents, true, true, PlotType.Bar);
		}//DrawCustomBarPlots

		/// <summary>
		/// Takes three pens: one for the alarm line and one each for upper and lower. AxisSide
		/// selects which Y axis the line belongs to.
		/// </summary>
		protected void DrawAlarmLine(System.Drawing.Graphics pPaintGraphics, System.Drawing.Pen AlarmPen, System.Drawing.Pen UpperPen, System.Drawing.Pen LowerPen, System.Drawing.Point StartPoint, System.Drawing.Point EndPoint, int Width, int Height, Dratalin.GI.AxisType AxisSide)
		{
			// Width and Height carry the pixel rows of the high and the low alarm level. The line is cut where
			// it crosses them: a piece beyond the high level (above it, below it on an inverted axis) is drawn
			// with UpperPen, a piece beyond the low level with LowerPen, the rest with AlarmPen; a null pen is an
			// alarm that is off.
			float dy = EndPoint.Y - StartPoint.Y, dx = EndPoint.X - StartPoint.X;
			float[] cuts = { 0, dy == 0 ? 0 : (Width - StartPoint.Y) / dy, dy == 0 ? 0 : (Height - StartPoint.Y) / dy, 1 };
			Array.Sort(cuts);
			int sign = AxisSide == AxisType.Inverted ? -1 : 1;
			for (int c = 0; c < 3; c++)
			{
				float t0 = Math.Max(0, cuts[c]), t1 = Math.Min(1, cuts[c + 1]), y = StartPoint.Y + (t0 + t1) / 2 * dy;
				if (t1 <= t0)
					continue;
				Pen pen = UpperPen != null && sign * (y - Width) < 0 ? UpperPen : LowerPen != null && sign * (y - Height) > 0 ? LowerPen : AlarmPen;
				pPaintGraphics.DrawLine(pen, StartPoint.X + t0 * dx, StartPoint.Y + t0 * dy, StartPoint.X + t1 * dx, StartPoint.Y + t1 * dy);
			}
		}//DrawAlarmLine
		
		/// <summary>
		/// Position is passed by ref, so the caller's value may be updated.
		/// </summary>
		protected void DrawMarker(System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle GraphDrawingRect, ref int Position, int MarkerIndex, System.Drawing.Color MarkerColor)
		{
			// Position is kept inside the plot area and remembered, so the mouse grabs the marker there;
			// the handle at the top is MarkerSize wide.
			Position = Math.Max(GraphDrawingRect.Left, Math.Min(GraphDrawingRect.Right, Position));
			m_MarkerPositions[MarkerIndex] = Position;
			using (Pen pen = new Pen(MarkerColor))
				pPaintGraphics.DrawLine(pen, Position, GraphDrawingRect.Top, Position, GraphDrawingRect.Bottom);
			using (SolidBrush brush = new SolidBrush(MarkerColor))
				pPaintGraphics.FillPolygon(brush, new Point[] { new Point(Position - m_MarkerSize / 2, GraphDrawingRect.Top), new Point(Position + m_MarkerSize / 2, GraphDrawingRect.Top), new Point(Position, GraphDrawingRect.Top + m_MarkerSize) });
		}//DrawMarker

		/// <summary>
		/// Same as the overload above, but without a Graphics argument.
		/// </summary>
		protected void DrawMarker(System.Drawing.Rectangle GraphDrawingRect, ref int Position, int MarkerIndex, System.Drawing.Color MarkerColor)
		{
			using (Graphics graphics = CreateGraphics())
				DrawMarker(graphics, GraphDrawingRect, ref Position, MarkerIndex, MarkerColor);
		}//DrawMarker


		/// <summary>
		/// Generates x data.
		/// </summary>
		protected void GenerateXValues()
		{
			// X = the record's index
			m_X = new List<double[]>();
			for (int i = 0; i < m_Y.Count; i++)
				m_X.Add(new double[] { i });
		}//GenerateXValues

		/// <summary>
		/// Finds the data which corresponds with the current left cursor.
		/// </summary>
		/// <param name="Index">index of the current data value in the x and y arrays</param>
		protected virtual void CalculateCursorValues(int Index)
		{
			// GetYValues returns the values of this record
			m_CursorIndex = Index;
		}//CalculateCursorValues

		/// <summary>
		/// Return the Y values of the current record.
		/// </summary>
		/// <param name="YValues">Array of length number of lines containing Y values for current record</param>
		protected void GetYValues(ref object[] YValues)
		{
			YValues = new object[m_Plots.Length];
			for (int p = 0; m_CursorIndex >= 0 && m_CursorIndex < Count && p < YValues.Length && p < m_Y[m_CursorIndex].Length; p++)
				YValues[p] = m_Y[m_CursorIndex][p];
		}//GetYValues
		#endregion Protected Methods

		#region Overrides

		/// <summary>
		/// Overridden from UserControl. Any override should call base.Dispose(disposing).
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Paint the background of the control.
		/// </summary>
		/// <param name="e">Paint event parameters</param>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
			Utils.FillBackground(e.Graphics, ClientRectangle, BackColor, m_BackgroundGradientColor, m_BackgroundGradient);
			if (m_BackgroundImage != null)
				e.Graphics.DrawImage(m_BackgroundImage, ClientRectangle);
		}//OnPaintBackground


		/// <summary>
		/// Paint the control.
		/// </summary>
		/// <param name="e">Paint event parameters</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle area = ClientRectangle;
			area.Inflate(-m_Border.Width, -m_Border.Width);
			m_TitleRect = m_Title.Place(g, ref area);
			SetLegendLabels();
			m_LegendRect = m_Legend.Place(g, ref area);
			SetScrollRect(ref area);
			// The axes lie beside the plot area. Some room stays above it for the top tick label and right
			// of it for the last X tick label.
			int left = m_YLeftAxis.GetSize(g), right = m_YRightAxis.GetSize(g), bottom = m_XAxis.GetSize(g);
			int margin = (int)g.MeasureString(m_XAxis.FormatValue(m_XAxis.Max), m_XAxis.TickLabelFont).Width / 2;
			m_PlotRect = Rectangle.FromLTRB(area.Left + left, area.Top + m_YLeftAxis.TickLabelFont.Height / 2 + 2, area.Right - Math.Max(right, margin), area.Bottom - bottom);
			m_XAxisRect = new Rectangle(m_PlotRect.Left, m_PlotRect.Bottom, m_PlotRect.Width, bottom);
			m_LeftYAxisRect = new Rectangle(area.Left, m_PlotRect.Top, left, m_PlotRect.Height);
			m_RightYAxisRect = new Rectangle(m_PlotRect.Right, m_PlotRect.Top, right, m_PlotRect.Height);
			SetScrollBars();
			m_Title.Draw(g, m_TitleRect);
			m_Legend.Draw(g, m_LegendRect);
			Utils.FillBackground(g, m_PlotRect, m_PlotBackgroundColor, m_PlotBackgroundGradientColor, m_PlotBackgroundGradient);
			if (m_PlotBackgroundImage != null)
				g.DrawImage(m_PlotBackgroundImage, m_PlotRect);
			DrawGrids(g);
			DrawXAxis(g);
			DrawYAxis(g);
			RaiseEvent(m_BeforePlotPaint, g, m_PlotRect);
			DrawPlots(g);
			for (int i = 0; i < m_Markers.Length; i++)
				if (m_Markers[i].Visible)
				{
					int position = (int)m_XAxis.ValueToPixel(m_MarkerValues[i], m_PlotRect.Left, m_PlotRect.Width);
					DrawMarker(g, m_PlotRect, ref position, i, m_Markers[i].Color);
				}
			if (m_Zooming)
				using (Pen pen = new Pen(Color.Black))
				{
					pen.DashStyle = DashStyle.Dash;
					g.DrawRectangle(pen, m_ZoomRect);
				}
			m_Border.Draw(g, ClientRectangle);
			base.OnPaint(e);
		}//OnPaint
	

		/// <summary>
		/// Mouse down event.
		/// </summary>
		/// <param name="e">Mouse events</param>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Right && (m_AllowZoomMenu || ContextMenu == m_ZoomMenu))
				ContextMenu = m_ZoomMenu = !m_AllowZoomMenu ? null : new ContextMenu(new MenuItem[] { new MenuItem(m_ZoomNormalMenu, delegate { ZoomNormal(); }), new MenuItem(m_ZoomOutMenu, delegate { ZoomOut(); }) });
			if (e.Button != MouseButtons.Left || !m_PlotRect.Contains(e.X, e.Y))
				return;
			// A press on a marker drags it, elsewhere it starts the zoom rectangle.
			for (int i = 0; i < m_Markers.Length; i++)
				if (m_Markers[i].Visible && Math.Abs(e.X - m_MarkerPositions[i]) <= m_MarkerSize / 2)
					m_DragMarker = i;
			m_Zooming = m_DragMarker < 0 && m_AllowZoom;
			m_ZoomStart = new Point(e.X, e.Y);
			m_ZoomRect = Rectangle.Empty;
			RaiseEvent(m_CursorChanged, ValuesAt(m_XAxis.PixelToValue(e.X, m_PlotRect.Left, m_PlotRect.Width)));
		}//OnMouseDown


		/// <summary>
		/// Mouse move event.
		/// </summary>
		/// <param name="e">Mouse event arguments</param>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_DragMarker >= 0)
			{
				m_MarkerValues[m_DragMarker] = m_XAxis.PixelToValue(Math.Max(m_PlotRect.Left, Math.Min(m_PlotRect.Right, e.X)), m_PlotRect.Left, m_PlotRect.Width);
				Invalidate();
			}
			else if (m_Zooming)
			{
				GetZoomRect(e.X, e.Y, (ModifierKeys & Keys.Control) != 0);
				Invalidate();
			}
		}//OnMouseMove

		/// <summary>
		/// Mouse up event.
		/// </summary>
		/// <param name="e">Mouse events</param>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (m_DragMarker >= 0)
			{
				m_Markers[m_DragMarker].RaiseMarkerChanged(ValuesAt(m_MarkerValues[m_DragMarker]));
				m_DragMarker = -1;
			}
			if (!m_Zooming)
				return;
			m_Zooming = false;
			GetZoomRect(e.X, e.Y, (ModifierKeys & Keys.Control) != 0);
			if (m_ZoomRect.Width > 2 && m_ZoomRect.Height > 2)
			{
				Rectangle p = m_PlotRect, z = m_ZoomRect;
				m_ZoomStack.Push(GetRanges());
				SetRanges(new double[] { m_XAxis.PixelToValue(z.Left, p.Left, p.Width), m_XAxis.PixelToValue(z.Right, p.Left, p.Width),
					m_YLeftAxis.PixelToValue(z.Bottom, p.Bottom, -p.Height), m_YLeftAxis.PixelToValue(z.Top, p.Bottom, -p.Height),
					m_YRightAxis.PixelToValue(z.Bottom, p.Bottom, -p.Height), m_YRightAxis.PixelToValue(z.Top, p.Bottom, -p.Height) });
				RaiseZoomEvent(m_ZoomedIn);
			}
			Invalidate();
		}//OnMouseUp

		/// <summary>
		/// CtrlKey is passed in explicitly rather than read inside, so the modifier state is the
		/// caller's.
		/// </summary>
		protected void GetZoomRect(int xCoord, int yCoord, bool CtrlKey)
		{
			// The rectangle from the press to (xCoord, yCoord) within the plot area; with CtrlKey it takes the
			// plot's full height, so that only the X axis is zoomed.
			m_ZoomRect = Rectangle.Intersect(m_PlotRect, Rectangle.FromLTRB(Math.Min(m_ZoomStart.X, xCoord), Math.Min(m_ZoomStart.Y, yCoord), Math.Max(m_ZoomStart.X, xCoord), Math.Max(m_ZoomStart.Y, yCoord)));
			if (CtrlKey)
			{
				m_ZoomRect.Y = m_PlotRect.Y;
				m_ZoomRect.Height = m_PlotRect.Height;
			}
		}//GetZoomRect

		/// <summary>
		/// Resize event.
		/// </summary>
		/// <param name="e">Resize events.</param>
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}//OnResize
		#endregion Overrides

		#region Helpers
        
		/// <summary>
		/// Takes the arguments as an object array rather than as EventArgs.
		/// </summary>
		protected void RaiseEvent(System.EventHandler Handler, object[] Args)
		{
			// Args come as the sender, as Marker.RaiseMarkerChanged passes its values.
			if (Handler != null)
				Handler(Args, EventArgs.Empty);
		}//RaiseEvent

		/// <summary>
		/// Takes only the handler, matching the plain EventHandler zoom events.
		/// </summary>
		protected void RaiseZoomEvent(System.EventHandler Handler)
		{
			if (Handler != null)
				Handler(this, EventArgs.Empty);
		}//RaiseZoomEvent

		/// <summary>
		/// Overload for PaintEventHandler events such as BeforePlotPaint.
		/// </summary>
		protected void RaiseEvent(System.Windows.Forms.PaintEventHandler Handler, System.Drawing.Graphics pPaintGraphics, System.Drawing.Rectangle ClipRect)
		{
			if (Handler != null)
				Handler(this, new PaintEventArgs(pPaintGraphics, ClipRect));
		}//RaiseEvent

		/// <summary>
		/// Hands a part the graph, so that its changes repaint the graph.
		/// </summary>
		private void Own(ViComponent Part)
		{
			Part.ControlRef = this;
			SubComponentChanged(Part.GetType());
		}

		/// <summary>
		/// Fits the axes to the data again and repaints, unless SuspendLayout holds the changes back.
		/// </summary>
		private void Rescale()
		{
			if (m_Suspended)
				return;
			ApplyAutoScaling();
			Invalidate();
		}

		/// <summary>
		/// Once X values come as dates, the X axis becomes a date axis.
		/// </summary>
		private void SetDateAxis()
		{
			if (m_XAxis.LabelFormat != LabelFormat.DateTime)
				m_XAxis.LabelFormat = LabelFormat.DateTime;
		}

		/// <summary>
		/// One record per column of Values, holding rows First to First + Rows - 1.
		/// </summary>
		private static List<double[]> Records(double[,] Values, int First, int Rows)
		{
			List<double[]> records = new List<double[]>();
			for (int i = 0; i < Values.GetLength(1); i++)
			{
				double[] record = new double[Rows];
				for (int r = 0; r < Rows; r++)
					record[r] = Values[First + r, i];
				records.Add(record);
			}
			return records;
		}

		/// <summary>
		/// The number of records that have X and Y values.
		/// </summary>
		private int Count
		{
			get { return Math.Min(m_X.Count, m_Y.Count); }
		}

		/// <summary>
		/// The X value of record Index for plot Plot.
		/// </summary>
		private double XOf(int Index, int Plot)
		{
			double[] x = m_X[Index];
			return x[x.Length == 1 ? 0 : Plot];
		}

		/// <summary>
		/// True while the X axis shows custom labels centred in one slot per record; the plots then put
		/// record i in the middle of slot i (the Custom drawing methods).
		/// </summary>
		private bool CustomX
		{
			get { return m_XAxis.LabelFormat == LabelFormat.Custom && m_XAxis.CenterLabels; }
		}

		/// <summary>
		/// Makes the record nearest to X the cursor's record and returns its Y values.
		/// </summary>
		private object[] ValuesAt(double X)
		{
			int index = -1;
			for (int i = 0; i < Count; i++)
				if (index < 0 || Math.Abs(XOf(i, 0) - X) < Math.Abs(XOf(index, 0) - X))
					index = i;
			CalculateCursorValues(index);
			object[] values = null;
			GetYValues(ref values);
			return values;
		}

		private static double NiceStep(double Step)
		{
			double power = Math.Pow(10, Math.Floor(Math.Log10(Step))), f = Step / power;
			return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * power;
		}

		/// <summary>
		/// The ranges of the X, left Y and right Y axes, as pairs.
		/// </summary>
		private double[] GetRanges()
		{
			return new double[] { m_XAxis.Min, m_XAxis.Max, m_YLeftAxis.Min, m_YLeftAxis.Max, m_YRightAxis.Min, m_YRightAxis.Max };
		}

		private void SetRanges(double[] Ranges)
		{
			Axis[] axes = { m_XAxis, m_YLeftAxis, m_YRightAxis };
			for (int a = 0; a < 3; a++)
				axes[a].SetRange(Math.Min(Ranges[2 * a], Ranges[2 * a + 1]), Math.Max(Ranges[2 * a], Ranges[2 * a + 1]));
		}

		/// <summary>
		/// Draws the visible plots that DrawLinePlots (Type Line: Line, Symbols, LineAndSymbols),
		/// DrawAreaPlots (Area) or DrawBarPlots (Bar) take, each against the Y axis of its YAxisIndex.
		/// </summary>
		private void DrawPlotSet(Graphics g, Rectangle Rect, float Magnification, float[] Extents, bool Clipped, bool Custom, PlotType Type)
		{
			GraphicsState state = g.Save();
			if (Clipped)
				g.SetClip(Rect, CombineMode.Intersect);
			int bars = 0, bar = 0;
			foreach (Plot plot in m_Plots)
				if (plot.Visible && plot.PlotType == PlotType.Bar)
					bars++;
			for (int p = 0; p < m_Plots.Length; p++)
			{
				Plot plot = m_Plots[p];
				PlotType type = plot.PlotType;
				if (!plot.Visible || (Type == PlotType.Line ? type == PlotType.Bar || type == PlotType.Area : type != Type))
					continue;
				Axis axis = plot.YAxisIndex == 1 ? m_YRightAxis : m_YLeftAxis;
				List<PointF> points = new List<PointF>();
				List<double> values = new List<double>();
				for (int i = (int)Extents[0]; i <= (int)Extents[1]; i++)
					if (p < m_Y[i].Length)
					{
						values.Add(m_Y[i][p]);
						points.Add(new PointF(Custom ? Rect.Left + (i + 0.5f) * Rect.Width / Count : m_XAxis.ValueToPixel(XOf(i, p), Rect.Left, Rect.Width),
							axis.ValueToPixel(m_Y[i][p], Rect.Bottom, -Rect.Height)));
					}
				if (points.Count == 0)
					continue;
				float baseY = axis.ValueToPixel(Math.Max(axis.Min, Math.Min(0, axis.Max)), Rect.Bottom, -Rect.Height);
				if (type == PlotType.Bar)
				{
					// the bars of a record stand side by side on 80% of the space between two records
					float slot = points.Count > 1 ? Math.Abs(points[1].X - points[0].X) : Rect.Width, width = slot * 0.8f / bars;
					for (int k = 0; k < points.Count; k++)
						using (SolidBrush brush = new SolidBrush(AlarmColor(plot, values[k])))
							g.FillRectangle(brush, points[k].X - slot * 0.4f + bar * width, Math.Min(points[k].Y, baseY), width, Math.Abs(points[k].Y - baseY));
					bar++;
					continue;
				}
				if (type == PlotType.Area)
					using (SolidBrush brush = new SolidBrush(plot.Color))
					{
						points.Add(new PointF(points[points.Count - 1].X, baseY));
						points.Add(new PointF(points[0].X, baseY));
						g.FillPolygon(brush, points.ToArray());
						points.RemoveRange(points.Count - 2, 2);
					}
				if (type != PlotType.Symbols)
					using (Pen pen = new Pen(plot.Color, plot.LineWidth * Magnification), high = new Pen(plot.HighAlarmColor, plot.LineWidth * Magnification), low = new Pen(plot.LowAlarmColor, plot.LineWidth * Magnification))
						for (int k = 1; k < points.Count; k++)
							DrawAlarmLine(g, pen, plot.HighAlarmEnable ? high : null, plot.LowAlarmEnable ? low : null, Point.Round(points[k - 1]), Point.Round(points[k]),
								(int)axis.ValueToPixel(plot.HighAlarmValue, Rect.Bottom, -Rect.Height), (int)axis.ValueToPixel(plot.LowAlarmValue, Rect.Bottom, -Rect.Height), axis.AxisType);
				if (type == PlotType.Symbols || type == PlotType.LineAndSymbols)
					for (int k = 0; k < points.Count; k++)
						plot.DrawSymbol(g, points[k].X, points[k].Y, (int)((5 + 2 * plot.LineWidth) * Magnification), AlarmColor(plot, values[k]));
			}
			g.Restore(state);
		}

		/// <summary>
		/// The colour of a plot's value: HighAlarmColor or LowAlarmColor where an enabled alarm is crossed.
		/// </summary>
		private static Color AlarmColor(Plot Plot, double Value)
		{
			if (Plot.HighAlarmEnable && Value > Plot.HighAlarmValue)
				return Plot.HighAlarmColor;
			if (Plot.LowAlarmEnable && Value < Plot.LowAlarmValue)
				return Plot.LowAlarmColor;
			return Plot.Color;
		}

		/// <summary>
		/// The thumb is as long as the axis's range is of the scrollbar's MinValue..MaxValue.
		/// </summary>
		private void SetScrollLimit(ScrollBar Bar, AxisScrollbar Scrollbar, Axis Axis)
		{
			Scrollbar.TimeAbsisMode = Axis.LabelFormat == LabelFormat.DateTime;
			Scrollbar.XAxis.RulerRange = Axis.Max - Axis.Min;
			Bar.LargeChange = (int)Math.Max(1, Math.Min(ScrollResolution, ScrollResolution * Scrollbar.XAxis.RulerRange / (Scrollbar.MaxValue - Scrollbar.MinValue)));
			Bar.Maximum = ScrollResolution + Bar.LargeChange - 1;
		}

		/// <summary>
		/// Puts the thumb where the axis's range starts within the scrollbar's MinValue..MaxValue; a
		/// vertical scrollbar has the high values at the top.
		/// </summary>
		private void InitScrollValue(ScrollBar Bar, AxisScrollbar Scrollbar, Axis Axis, bool Vertical)
		{
			Scrollbar.XAxis.Value = Axis.Min;
			double room = Scrollbar.MaxValue - Scrollbar.MinValue - Scrollbar.XAxis.RulerRange;
			int value = room > 0 ? (int)Math.Max(0, Math.Min(ScrollResolution, Math.Round((Axis.Min - Scrollbar.MinValue) / room * ScrollResolution))) : 0;
			Bar.Value = Vertical ? ScrollResolution - value : value;
		}

		/// <summary>
		/// Moving a scrollbar pans its axis: the range keeps its width and starts where the thumb is.
		/// </summary>
		private void OnScrollBarScroll(object sender, ScrollEventArgs e)
		{
			AxisScrollbar scrollbar = sender == m_XScroll ? m_XAxisScrollbar : sender == m_LeftYScroll ? m_YLeftAxisScrollbar : m_YRightAxisScrollbar;
			Axis axis = sender == m_XScroll ? (Axis)m_XAxis : sender == m_LeftYScroll ? m_YLeftAxis : m_YRightAxis;
			double f = (double)(sender == m_XScroll ? e.NewValue : ScrollResolution - e.NewValue) / ScrollResolution;
			if (m_ZoomStack.Count == 0)
				m_ZoomStack.Push(GetRanges());	// the pan holds like a zoom: new data does not autoscale it away
			scrollbar.XAxis.Value = scrollbar.MinValue + f * (scrollbar.MaxValue - scrollbar.MinValue - scrollbar.XAxis.RulerRange);
			axis.SetRange(scrollbar.XAxis.Value, scrollbar.XAxis.Value + scrollbar.XAxis.RulerRange);
			Invalidate();
		}
		#endregion Helpers

	}//Graph
	
}
