/*
 * Checks that each chart part's type converter turns a configured part into an InstanceDescriptor
 * whose member call rebuilds an equal part. The facts also check that the graph editor opens its
 * property dialog only for a Graph. RoundTrip does the shared work: it asks the converter for the
 * descriptor, invokes it, and compares every readable property of the copy with the original and
 * with a default-constructed instance. Each fact first sets its part's properties away from their
 * defaults, so an argument that lands in the wrong slot breaks an equality.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dratalin.GI;
using Xunit;

public class ConverterTests
{
	/// <summary>
	/// Two different fonts let the axis facts give TickLabelFont and LabelFont distinct values, so
	/// a swap between those two arguments fails the comparison.
	/// </summary>
	static readonly Font F1 = new Font("Arial", 11, FontStyle.Bold), F2 = new Font("Courier New", 7);

	// Converts the part to an InstanceDescriptor, rebuilds it, and checks every readable property
	// comes back equal and was set away from its default (so a swapped argument shows).
	static void RoundTrip(TypeConverter converter, object part)
	{
		// The converters are called with a null context and culture, so they must work without
		// either.
		Assert.True(converter.CanConvertTo(null, typeof(InstanceDescriptor)));
		InstanceDescriptor id = (InstanceDescriptor)converter.ConvertTo(null, null, part, typeof(InstanceDescriptor));
		Assert.NotNull(id.MemberInfo);
		// Invoke calls the descriptor's member with its stored arguments, so the copy holds only
		// what the descriptor carried.
		object copy = id.Invoke();
		// The parameterless instance supplies each property's default value, so every part type
		// checked here needs a public parameterless constructor.
		object fresh = Activator.CreateInstance(part.GetType());
		foreach (PropertyInfo pi in part.GetType().GetProperties())
		{
			if (!pi.CanRead)
				continue;
			object v = pi.GetValue(part, null);
			Assert.Equal(v, pi.GetValue(copy, null));
			// This fails if a fact left a property at its default, because a dropped or swapped
			// argument could then go unnoticed.
			Assert.NotEqual(pi.GetValue(fresh, null), v);
		}
	}

	[Fact]
	public void BorderRoundTrips()
	{
		Border b = new Border();
		b.Style = BorderStyle.Fixed3D; b.Color = Color.Navy; b.ShadowColor = Color.Pink; b.Size = 4;
		RoundTrip(new BorderConverter(), b);
	}

	[Fact]
	public void TitleRoundTrips()
	{
		Title t = new Title();
		t.Visible = true; t.Text = "Flow"; t.Font = F1; t.Color = Color.Green;
		RoundTrip(new TitleConverter(), t);
	}

	[Fact]
	public void LegendRoundTrips()
	{
		Legend l = new Legend();
		l.Visible = true; l.Font = F1; l.ForeColor = Color.Red; l.BackColor = Color.Yellow; l.Location = LegendPlacement.Bottom;
		l.LegendSymbol = LegendSymbol.Symbol; l.BackgroundGradientColor = Color.Blue; l.BackgroundGradient = Gradient.Vertical;
		RoundTrip(new LegendTypeConverter(), l);
	}

	[Fact]
	public void GridRoundTrips()
	{
		// RoundTrip cannot be used here, because one flag equals its default and the NotEqual
		// check would fail, so each property is compared by hand.
		Dratalin.GI.Grid g = new Dratalin.GI.Grid();
		g.HorizontalVisible = true; g.VerticalVisible = false; g.Color = Color.Olive; g.LineThickness = 3;
		// VerticalVisible stays at its default here; the other flag shows the order.
		InstanceDescriptor id = (InstanceDescriptor)new GridTypeConverter().ConvertTo(null, null, g, typeof(InstanceDescriptor));
		Dratalin.GI.Grid copy = (Dratalin.GI.Grid)id.Invoke();
		Assert.True(copy.HorizontalVisible);
		Assert.False(copy.VerticalVisible);
		Assert.Equal(Color.Olive, copy.Color);
		Assert.Equal(3, copy.LineThickness);
	}

	[Fact]
	public void MarkerRoundTrips()
	{
		Marker m = new Marker();
		m.Color = Color.Teal; m.Visible = true;
		RoundTrip(new MarkerTypeConverter(), m);
	}

	[Fact]
	public void PlotRoundTrips()
	{
		Plot p = new Plot();
		p.Color = Color.Orange; p.Visible = false; p.PlotType = PlotType.Area; p.Name = "Pressure"; p.YAxisIndex = 1;
		// Bitmap does not override Equals, so the copy passes only if the descriptor hands back
		// this same bitmap instance.
		p.Symbol = Symbol.Diamond; p.SymbolBitmap = new Bitmap(4, 4); p.LineWidth = 3; p.LowAlarmValue = -2; p.HighAlarmValue = 9;
		p.LowAlarmColor = Color.Cyan; p.HighAlarmColor = Color.Magenta; p.LowAlarmEnable = true; p.HighAlarmEnable = true;
		RoundTrip(new PlotTypeConverter(), p);
	}

	[Fact]
	public void AxisScrollbarRoundTrips()
	{
		RoundTrip(new AxisScrollbarConverter(), new AxisScrollbar(ScrollMode.Show, -5, 50));
	}

	static void SetAxis(Axis a)
	{
		// Every value here differs from the axis defaults, so XAxis and YAxis can both reuse this
		// setter before RoundTrip.
		a.MinValue = -10; a.MaxValue = 30; a.MinDateValue = new DateTime(2020, 1, 2); a.MaxDateValue = new DateTime(2020, 3, 4);
		a.MajorTickCount = 7; a.MinorTickCount = 2; a.MinorTickColor = Color.Red; a.MajorTickColor = Color.Blue;
		a.TickLabelColor = Color.Green; a.LabelColor = Color.Purple; a.TickLabelFont = F1; a.LabelFont = F2; a.LabelPrecision = 3;
		a.DateTimeFormat = "dd.MM"; a.Label = "Time"; a.LabelFormat = LabelFormat.DateTime; a.AxisType = AxisType.Inverted; a.Visible = false;
	}

	[Fact]
	public void XAxisRoundTrips()
	{
		XAxis x = new XAxis();
		SetAxis(x);
		x.CenterLabels = true;
		RoundTrip(new XAxisTypeConverter(), x);
	}

	[Fact]
	public void YAxisRoundTrips()
	{
		YAxis y = new YAxis();
		SetAxis(y);
		y.Placement = AxisPlacement.Right;
		RoundTrip(new YAxisTypeConverter(), y);
	}

	[Fact]
	public void GraphEditorDeclinesOtherComponents()
	{
		// No dialog is expected here: a component that is not a Graph makes EditComponent return
		// false.
		Assert.False(new GraphEditor().EditComponent(null, new Button()));
	}

	[Fact]
	public void GraphEditorOpensThePropertyDialogOnAGraph()
	{
		Graph graph = new Graph();
		object selected = null;
		// EditComponent blocks while the dialog is shown modally, and this timer ticks on the same
		// message loop meanwhile. Every 50 ms it looks for the GraphPpg form, records what its
		// PropertyGrid shows, and closes the form so the call can return.
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form f in Application.OpenForms)
				if (f is GraphPpg)
				{
					// The timer is stopped first, so a later tick cannot act on another form.
					timer.Stop();
					foreach (Control c in f.Controls)
						if (c is PropertyGrid)
							selected = ((PropertyGrid)c).SelectedObject;
					f.Close();
					return;
				}
		};
		timer.Start();
		Assert.True(new GraphEditor().EditComponent(null, graph));
		Assert.Same(graph, selected);
		Assert.IsType<TitleConverter>(TypeDescriptor.GetProperties(graph)["Title"].Converter);   // the parts expand in the dialog
		Assert.IsType<PlotTypeConverter>(TypeDescriptor.GetConverter(graph.Plots[0]));
	}
}
