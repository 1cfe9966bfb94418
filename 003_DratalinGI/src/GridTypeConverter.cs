/*
 * Gives grid settings an expandable property-grid entry and a constructor-based form for designer
 * code serialization. ConvertTo reads Color, HorizontalVisible, VerticalVisible and LineThickness
 * by reflection. It pairs them with a constructor taking (bool, bool, Color, int), so generated
 * code rebuilds the grid with one constructor call.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Dratalin.GI
{
	public class GridTypeConverter : TypeConverter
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

				System.Drawing.Color color = (System.Drawing.Color)valueType.GetProperty("Color").GetValue(value, null);
				bool horizontalVisible = (bool)valueType.GetProperty("HorizontalVisible").GetValue(value, null);
				bool verticalVisible = (bool)valueType.GetProperty("VerticalVisible").GetValue(value, null);
				int LineThickness = (int)valueType.GetProperty("LineThickness").GetValue(value, null);

				// Values are ordered as the constructor expects, not as they were read: both
				// visibility flags come before the color.
				Object[] args = new Object[] { horizontalVisible, verticalVisible, color, LineThickness };

				// All four types are fixed here, so the grid type needs a public constructor with
				// exactly this signature; no runtime types are used in the lookup.
				Type[] types = new Type[] { typeof(bool), typeof(bool), typeof(System.Drawing.Color), typeof(int) };

				System.Reflection.ConstructorInfo ci = valueType.GetConstructor(types);

				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, args);
			}

			return base.ConvertTo(context, cInfo, value, destinationType);
		}

	}
}
