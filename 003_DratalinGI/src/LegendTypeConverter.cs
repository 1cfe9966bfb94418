/*
 * Lets a chart legend expand in the property grid and be written out by designer code
 * serialization as one constructor call. ConvertTo gathers eight legend properties by reflection
 * and orders them to match the constructor. It pairs them with a signature in which the location,
 * symbol and gradient slots take the runtime types of the values read. The resulting
 * InstanceDescriptor carries both the constructor and its arguments.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;

namespace Dratalin.GI
{
	public class LegendTypeConverter : TypeConverter
	{

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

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

				bool visible = (bool)valueType.GetProperty("Visible").GetValue(value, null);
				Font font = (Font)valueType.GetProperty("Font").GetValue(value, null);
				Color foreColor = (Color)valueType.GetProperty("ForeColor").GetValue(value, null);
				Color backColor = (Color)valueType.GetProperty("BackColor").GetValue(value, null);
				var location = valueType.GetProperty("Location").GetValue(value, null);
				var legendSymbol = valueType.GetProperty("LegendSymbol").GetValue(value, null);
				Color backgroundGradient = (Color)valueType.GetProperty("BackgroundGradientColor").GetValue(value, null);
				// BackgroundGradientColor supplies the seventh argument and BackgroundGradient the
				// eighth; the two names differ only by suffix, so keep them apart when editing.
				var showBackgroundGradient = valueType.GetProperty("BackgroundGradient").GetValue(value, null);
				Object[] args = new Object[] { visible, font, foreColor, backColor, location, legendSymbol, backgroundGradient, showBackgroundGradient};

				// GetType is called on location, legendSymbol and showBackgroundGradient, so none
				// of those properties may return null, or a NullReferenceException is thrown here.
				Type[] types = new Type[] { 
					typeof(bool), typeof(Font), typeof(Color), typeof(Color), 
					location.GetType(), legendSymbol.GetType(), typeof(Color), showBackgroundGradient.GetType() };

				System.Reflection.ConstructorInfo ci = valueType.GetConstructor(types);

				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, args);
			}

			return base.ConvertTo(context, cInfo, value, destinationType);
		}

	}
}
