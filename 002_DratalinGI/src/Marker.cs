/*
 * A component for a marker that holds a color, a visibility flag and a MarkerChanged event. Each
 * property setter calls NotifyControl so the owning graph hears of the change, and
 * RaiseMarkerChanged is the only place that fires the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dratalin.GI
{
	/// <summary>
	/// Summary description for Marker.
	/// </summary>
	[TypeConverter("\r\n\t\t\tDratalin.GI.MarkerTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t"), Microsoft.CompactFramework.Design.DesktopCompatible(true)]
	public class Marker : ViComponent
	{
		Color m_Color = Color.Red;
		/// <summary>
		/// False by default, so a marker built with the parameterless constructor stays hidden
		/// until Visible is set.
		/// </summary>
		bool m_Visible;
		EventHandler m_MarkerChanged;

		public Marker(){}
		/// <summary>
		/// Goes through the properties; with no ControlRef assigned yet, NotifyControl does
		/// nothing.
		/// </summary>
		public Marker(Color color, bool visible){Color = color; Visible = visible;}

		
		[
		Description("The color of the marker"),
		NotifyParentProperty(true),
		Browsable(true)]
		public Color Color{get{return m_Color;}set{m_Color = value; NotifyControl();}}


		[
		Browsable(true),
		NotifyParentProperty(true),
		Description("\r\n\t\t\t\tIf true, a vertical marker will be displayed. The user will be able to drag it to a desired point. When moved, a MarkerChanged event will be fired.\r\n\t\t\t")
		]
		public bool Visible{get{return m_Visible;}set{m_Visible = value; NotifyControl();}}

		/// <summary>
		/// Subscribers receive the standard EventHandler arguments; the values passed to
		/// RaiseMarkerChanged come as the sender.
		/// </summary>
		public event EventHandler MarkerChanged{add{m_MarkerChanged += value;}remove{m_MarkerChanged -= value;}}
		public void RaiseMarkerChanged(object[] values)
		{
			// With no subscribers the call is skipped, so raising the event before anyone
			// subscribes does nothing.
			if (m_MarkerChanged != null)
				m_MarkerChanged(values, EventArgs.Empty);
		}
	}
}
