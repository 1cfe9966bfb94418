/*
 * Holds the value range and scroll mode of a graph axis scrollbar, and calls NotifyControl from
 * every setter. MaxValue and ScrollMode skip that call when the value is unchanged, while MinValue
 * always makes it. The date setters convert through DateTime.ToOADate, so a date range is stored
 * as the same doubles as a plain range. In time mode, a new minimum also moves the XAxis window.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;
using Dratalin.Collections;
using Microsoft.CompactFramework.Design;

namespace Dratalin.GI
{
	[TypeConverter("\r\n\t\t\tDratalin.GI.AxisScrollbarConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t")]
	[DesktopCompatible(true)]
	public partial class AxisScrollbar : ViComponent
	{
		/// <summary>
		/// The range defaults to 0..100 until it is set.
		/// </summary>
		double  _MaxValue = 100;
		double  _MinValue;
		ScrollMode m_ScrollMode;

		/// <summary>
		/// Set by the graph while the scrolled axis holds date/time values; XAxis is the axis's
		/// visible window that the scrollbar moves.
		/// </summary>
		internal bool TimeAbsisMode;
		internal AxisRuler XAxis = new AxisRuler();

		public AxisScrollbar()
		{
		}

		public AxisScrollbar(ScrollMode mode,
                             double min,
                             double max)
		{
			// Assigned through the properties, so each one runs its setter and its notification.
			ScrollMode = mode;
			MinValue = min;
			MaxValue = max;
		}

		// ********** Properties
		[Description("The minimum value for the scrollbar")]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		public virtual double MinValue
		{
			get { return _MinValue; }
			set
			{
				_MinValue = value;

				if(TimeAbsisMode) {
					// Places the window's start one ruler span below the new minimum: MinValue 50
					// with RulerRange 10 sets XAxis.Value to 40.
					XAxis.Value = value - XAxis.RulerRange;
				}
				NotifyControl();
			}
		}

		[Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DateTime MinDateValue
		{
			set
			{
				MinValue = value.ToOADate();
			}
		}
	
		[Description("The maximum value for the scrollbar")]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		public virtual double MaxValue
		{
			get { return _MaxValue; }
			set
			{
				if(value != _MaxValue)
				{
					_MaxValue = value;
					NotifyControl();
				}
			}
		}

		[Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DateTime MaxDateValue
		{
			set
			{
				MaxValue = value.ToOADate();
			}
		}

		[Description("Axis scrolling mode.")]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		public ScrollMode ScrollMode
		{
			get { return m_ScrollMode; }
			set
			{
				if (m_ScrollMode != value) {
					m_ScrollMode = value;
					NotifyControl();
				}
			}
		}
	}
}
