/*
 * Lets a designer expand an axis scrollbar object in the property grid and write it out as a
 * constructor call. ConvertTo reads the object's ScrollMode, MinValue and MaxValue by reflection.
 * It then looks up a constructor taking those three values in that order and wraps both in an
 * InstanceDescriptor, which code serialization can replay.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Dratalin.GI
{
	public class AxisScrollbarConverter : TypeConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Returns the value's own properties, filtered by the given attributes, so each one
			// shows as a child row under the expandable entry.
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

		public override object ConvertTo(ITypeDescriptorContext context,
			System.Globalization.CultureInfo cInfo,
			Object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				Type valueType = value.GetType();

				// These casts unbox, so MinValue and MaxValue must be declared double; a boxed int
				// or float would throw InvalidCastException.
				double minValue = (double)valueType.GetProperty("MinValue").GetValue(value, null);
				double maxValue = (double)valueType.GetProperty("MaxValue").GetValue(value, null);

				var scrollMode = valueType.GetProperty("ScrollMode").GetValue(value, null);

				object[] args = new object[] { scrollMode, minValue, maxValue };

				// The first slot uses ScrollMode's runtime type, so the lookup needs no
				// compile-time reference to that type; the order must match args.
				Type[] types = new Type[] { 
                  
                  scrollMode.GetType(), typeof(double), typeof(double)
                };

				System.Reflection.ConstructorInfo ci = valueType.GetConstructor(types);

				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, args);
			}

			return base.ConvertTo(context, cInfo, value, destinationType);
		}
	}
}
