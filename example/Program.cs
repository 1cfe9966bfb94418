/*
 * Builds one scrolling form, adds a sample of each control through Add, which sizes each control
 * and appends it to the flow panel in call order, and then starts a timer that feeds random values
 * to the live charts and meters. Main must assign panel before its first call to Add.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dratalin.HMI;
using GIGraph = Dratalin.GI.Graph;

// One window holding every public control of both libraries with a few sample values.
static class Program
{
	/// <summary>
	/// Shared by Add and Main; a call to Add before Main assigns it would throw
	/// NullReferenceException.
	/// </summary>
	static FlowLayoutPanel panel;

	/// <summary>
	/// Returns the control with its own type so that a caller can set a property in the same
	/// statement, as in Add(new Led(), 50, 50).Value = true.
	/// </summary>
	static T Add<T>(T control, int width, int height) where T : Control
	{
		control.Size = new Size(width, height);
		panel.Controls.Add(control);
		return control;
	}

	/// <summary>
	/// Windows Forms needs a single-threaded apartment for its dialogs and OLE features.
	/// </summary>
	[STAThread]
	static void Main()
	{
		Application.EnableVisualStyles();
		var form = new Form { Text = "Dratalin example", ClientSize = new Size(1100, 760) };
		panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
		form.Controls.Add(panel);

		var graph = Add(new GIGraph(), 420, 260);
		graph.YValues = new double[,] { { 1, 4, 2, 5, 3 } };
		graph.AllowZoomMenu = true;
		graph.XAxisScrollbar = new Dratalin.GI.AxisScrollbar(Dratalin.GI.ScrollMode.Show, 0, 100);
		graph.Markers = new[] { new Dratalin.GI.Marker(Color.Red, true) };
		var editor = Add(new Button { Text = "Edit graph..." }, 100, 30);
		editor.Click += (s, e) => new Dratalin.GI.GraphEditor().EditComponent(null, graph);

		var strip = Add(new StripChart(), 300, 200);
		var xy = Add(new XYGraph(), 250, 200);
		xy.XYValues = new double[,] { { 0, 1, 2, 3 }, { 1, 3, 2, 4 } };
		var bars = Add(new BarChart(), 250, 200);
		bars.Value = new double[,] { { 0, 1, 2 }, { 3, 5, 2 } };
		Add(new PercentBarChart(), 200, 200).Values = new double[] { 20, 30, 50 };
		Add(new PieChart(), 200, 200).Values = new double[] { 20, 30, 50 };

		Add(new VellaFen { Type = ButtonType.Switch }, 120, 40).Text = "Start,Stop";
		var keypad = Add(new Keypad { Columns = 3 }, 120, 120);
		foreach (string key in new[] { "1", "2", "3", "4", "5", "6" })
			keypad.Buttons.Insert(keypad.Buttons.Count, new KeypadButton { Text = key });
		Add(new RockerSwitch(), 60, 90).Value = true;
		Add(new LedSwitch(), 60, 90).Value = true;
		Add(new SliderSwitch(), 120, 90).TickLabels = new[] { "Off", "Low", "High" };
		Add(new MwCheckBox { Text = "Check" }, 100, 30).Checked = true;
		Add(new MwRadioButton(), 24, 24);
		var group = Add(new MwRadioGroup { NumberOfColumns = 2 }, 150, 60);
		group.Items.Insert(0, new MwListItem { Name = "A" });
		group.Items.Insert(1, new MwListItem { Name = "B" });
		Add(new Led(), 50, 50).Value = true;
		Add(new LedDisplay(), 160, 60).Value = 12.5;
		Add(new NumericLabel(), 80, 25).Value = 3.14;
		Add(new MwLabel { Text = "Label" }, 80, 25);
		Add(new NumericTextBox { Text = "42" }, 80, 25);
		Add(new MwTextBox { Text = "Text" }, 100, 25);
		var rotary = Add(new RotaryMeter(), 200, 80);
		var circular = Add(new CircularMeter { MaxValue = 100 }, 160, 160);
		var barMeter = Add(new BarMeter { MaxValue = 100 }, 60, 160);
		var tank = Add(new Tank { MaxValue = 100 }, 80, 160);
		var thermometer = Add(new Thermometer { MaxValue = 100 }, 60, 160);
		Add(new Slider { MaxValue = 100 }, 60, 160).Value = 40;

		// A fixed seed of 1 gives the same sequence on every run.
		var random = new Random(1);
		// Because of ++x in the tick, the first point added gets x = 5, then 6, 7 and so on.
		double x = 4;
		// A Windows Forms timer raises Tick on the UI thread every 500 ms, so the handler can set
		// control properties directly.
		var timer = new Timer { Interval = 500 };
		timer.Tick += (s, e) =>
		{
			// The value lies in 0..100, which matches the meters' MaxValue of 100; the graph gets
			// value / 20, so 60 becomes 3.
			double value = random.NextDouble() * 100;
			strip.Value = new double[] { value };
			graph.AddPoint(++x, new double[] { value / 20 });
			rotary.Value = value;
			circular.Value = value;
			barMeter.Value = value;
			tank.Value = value;
			thermometer.Value = value;
		};
		timer.Start();
		Application.Run(form);
	}
}
