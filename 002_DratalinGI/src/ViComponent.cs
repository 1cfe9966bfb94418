/*
 * Base for chart parts that report their own property changes to the control set in ControlRef.
 */
using Microsoft.WindowsCE.Forms;
using Microsoft.CompactFramework.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dratalin.GI
{
	public class ViComponent
	{
		Control m_ControlRef;

		[	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)]
		public Control ControlRef {set{m_ControlRef = value;}}

		public void NotifyControl()
		{
			// A null or non-Graph ControlRef makes this a no-op; GetType passes the runtime
			// subclass, such as XAxis.
			if (m_ControlRef is Graph)
				((Graph)m_ControlRef).SubComponentChanged(GetType());
		}
	}
}
