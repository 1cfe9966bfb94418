/*
 * Lets a Y axis expand in the property grid and be recreated by designer code serialization
 * through a nineteen-argument constructor. ConvertTo reads ranges, tick settings, label fonts,
 * colors and texts, formats, axis type, visibility and placement by reflection. It orders them to
 * match the constructor and builds the parameter type array with runtime types for the
 * LabelFormat, AxisType and Placement slots. Apart from the last argument, the layout matches the
 * X axis converter's, so changes to one usually apply to the other.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Dratalin.GI
{
	public class YAxisTypeConverter : TypeConverter
	{
		#region Type Conversion

		/// <summary>
		/// A public parameterless constructor through which TypeDescriptor can instantiate the
		/// converter.
		/// </summary>
		public YAxisTypeConverter()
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
		/// Child rows in the property grid come from the axis object's own properties, filtered by
		/// the attributes the grid passes in.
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

				// Unboxing casts require exact declared types: MinValue and MaxValue must be
				// double, tick counts and precision int, and the date bounds DateTime.
				double minValue = (double)valueType.GetProperty("MinValue").GetValue(value, null);
				double maxValue = (double)valueType.GetProperty("MaxValue").GetValue(value, null);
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
				// Placement is read as object, and its runtime type fills the last constructor
				// slot, so it must not be null.
				var placement = valueType.GetProperty("Placement").GetValue(value, null);

				// Values follow the constructor's parameter order rather than the order read:
				// minor before major tick color, tick label font before label font, and format
				// string before label. Same-typed neighbours like these still pass the signature
				// lookup if swapped.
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
					placement
				};


				Type[] types = new Type[] {
					typeof(double), typeof(double), typeof(DateTime),typeof(DateTime),
					typeof(int), typeof(int), typeof(Color), typeof(Color),
					typeof(Color), typeof(Color), typeof(Font), typeof(Font),
					typeof(int), typeof(string), typeof(string), labelFormat.GetType(), axisType.GetType(),
					typeof(bool), placement.GetType()
				};

				System.Reflection.ConstructorInfo ci = valueType.GetConstructor(types);

				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, args);
			}

			return base.ConvertTo(context, cInfo, value, destinationType);
		}
		#endregion

	}
}
