/*
 * Lets an X axis expand in the property grid and be recreated by designer code serialization
 * through one nineteen-argument constructor. ConvertTo reads the axis's numeric and date ranges,
 * tick settings, label fonts and texts, formats, type, visibility and label centering by
 * reflection. It places them in constructor order and builds a matching parameter type array, with
 * the LabelFormat and AxisType slots taken from the values' runtime types. It returns the
 * constructor and arguments as an InstanceDescriptor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Dratalin.GI
{
	public class XAxisTypeConverter : TypeConverter
	{
		#region Type Conversion

		/// <summary>
		/// A public parameterless constructor lets TypeDescriptor create this converter when it is
		/// named in a TypeConverter attribute.
		/// </summary>
		public XAxisTypeConverter()
			: base()
		{
		}

		/// <summary>
		/// Returns whether this object supports properties, using the specifed context
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Exposes the axis object's own properties, filtered by the supplied attributes, as child
		/// rows in the property grid.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value, attributes);
			return props;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo cInfo, Object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				Type valueType = value.GetType();

				double minValue = (double)valueType.GetProperty("MinValue").GetValue(value, null);
				double maxValue = (double)valueType.GetProperty("MaxValue").GetValue(value, null);
				// The numeric and the date ranges are both read and passed on, whatever AxisType
				// currently is.
				DateTime minDateValue = (DateTime)valueType.GetProperty("MinDateValue").GetValue(value, null);
				DateTime maxDateValue = (DateTime)valueType.GetProperty("MaxDateValue").GetValue(value, null);
				int majorTickCount = (int)valueType.GetProperty("MajorTickCount").GetValue(value, null);
				int minorTickCount = (int)valueType.GetProperty("MinorTickCount").GetValue(value, null);
				Color majorTickColor = (Color)valueType.GetProperty("MajorTickColor").GetValue(value, null);
				Color minorTickColor = (Color)valueType.GetProperty("MinorTickColor").GetValue(value, null);
				Color tickLabelColor = (Color)valueType.GetProperty("TickLabelColor").GetValue(value, null);
				Color labelColor = (Color)valueType.GetProperty("LabelColor").GetValue(value, null);
				Font labelFont = (Font)valueType.GetProperty("LabelFont").GetValue(value, null);
				Font tickLabelFont = (Font)valueType.GetProperty("TickLabelFont").GetValue(value, null);
				int labelPrecision = (int)valueType.GetProperty("LabelPrecision").GetValue(value, null);
				string label = valueType.GetProperty("Label").GetValue(value, null).ToString();
				string dateTimeFormat = valueType.GetProperty("DateTimeFormat").GetValue(value, null).ToString();
				var labelFormat = valueType.GetProperty("LabelFormat").GetValue(value, null);
				var axisType = valueType.GetProperty("AxisType").GetValue(value, null);
				bool visible = (bool)valueType.GetProperty("Visible").GetValue(value, null);
				bool centerLabels = (bool)valueType.GetProperty("CenterLabels").GetValue(value, null);

				// Several neighbours are swapped relative to the reads: minor tick color comes
				// before major, tick label font before label font, and date-time format before
				// label. Each pair shares a type, so GetConstructor cannot catch a misordering;
				// the order must follow what each constructor parameter means.
				object[] args = new object[] {
					minValue,
					maxValue,
					minDateValue,
					maxDateValue,
					majorTickCount,
					minorTickCount,
					minorTickColor,
					majorTickColor,
					tickLabelColor,
					labelColor,
					tickLabelFont,
					labelFont,
					labelPrecision,
					dateTimeFormat,
					label,
					labelFormat,
					axisType,
					visible,
					centerLabels
				};

				Type[] types = new Type[] {
					typeof(double), typeof(double), typeof(DateTime),typeof(DateTime),
					typeof(int), typeof(int), typeof(Color), typeof(Color),
					typeof(Color), typeof(Color), typeof(Font), typeof(Font),
					typeof(int), typeof(string), typeof(string), labelFormat.GetType(), axisType.GetType(),
					typeof(bool), typeof(bool)
				};


				System.Reflection.ConstructorInfo ci = valueType.GetConstructor(types);

				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, args);
			}

			return base.ConvertTo(context, cInfo, value, destinationType);
		}
		#endregion

	}
}
