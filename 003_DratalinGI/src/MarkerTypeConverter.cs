/*
 * Makes a marker setting expandable in the property grid and serializable by the designer as a
 * constructor call. ConvertTo reads Color and Visible by reflection and returns an
 * InstanceDescriptor for the marker type's (Color, bool) constructor together with those two
 * values.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Dratalin.GI
{
	public class MarkerTypeConverter : TypeConverter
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

				// Both reads unbox directly, so Color must be declared System.Drawing.Color and
				// Visible must be declared bool on the marker type.
				System.Drawing.Color color = (System.Drawing.Color)valueType.GetProperty("Color").GetValue(value, null);
				bool visible = (bool)valueType.GetProperty("Visible").GetValue(value, null);

				Object[] args = new Object[] { color, visible };

				Type[] types = new Type[] { 
				typeof(System.Drawing.Color), typeof(bool) };

				// GetConstructor searches only public instance constructors; if none matches
				// (Color, bool), it returns null.
				System.Reflection.ConstructorInfo ci = valueType.GetConstructor(types);

				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, args);
			}

			return base.ConvertTo(context, cInfo, value, destinationType);
		}

	}
}
