using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dratalin.GI
{
	/// <summary>
	/// The graph's property dialog: a property grid on the graph, so each change shows on the graph
	/// at once; OK closes it.
	/// </summary>
	public class GraphPpg : Form
	{
		PropertyGrid m_Grid = new PropertyGrid();
		ReflectionObject m_Graph;

		public GraphPpg()
		{
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Dock = DockStyle.Bottom;
			m_Grid.Dock = DockStyle.Fill;
			m_Grid.PropertyValueChanged += delegate { m_Graph.RunMethod("Refresh"); };
			Controls.Add(m_Grid);
			Controls.Add(ok);
			AcceptButton = ok;
			Text = "Graph Properties";
			Size = new System.Drawing.Size(400, 500);
		}

		/// <summary>
		/// The graph to edit; typed object, as this assembly does not reference the chart library.
		/// </summary>
		public object Graph
		{
			set
			{
				m_Graph = new ReflectionObject(value);
				// The parts name their converters with padded type names that Mono cannot resolve; hand the
				// grid this assembly's converters under the trimmed names, so that the parts expand.
				foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
				{
					Type part = property.PropertyType.IsArray ? property.PropertyType.GetElementType() : property.PropertyType;
					Type converter = Type.GetType(((TypeConverterAttribute)TypeDescriptor.GetAttributes(part)[typeof(TypeConverterAttribute)]).ConverterTypeName.Trim(), false);
					if (converter != null && converter.Assembly == GetType().Assembly)
						TypeDescriptor.AddAttributes(part, new TypeConverterAttribute(converter));
				}
				m_Grid.SelectedObject = value;
			}
		}
	}
}
