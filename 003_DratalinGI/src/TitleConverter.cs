/*
 * Gives a chart title an expandable property-grid entry and a constructor-based form for designer
 * code serialization. ConvertTo reads Visible, Text, Font and Color by reflection. It returns an
 * InstanceDescriptor for the (bool, string, Font, Color) constructor with those values in that
 * order.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;

namespace Dratalin.GI
{
	public class TitleConverter : TypeConverter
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
				// Text is converted with ToString, so a null Text throws NullReferenceException
				// before any descriptor is built.
				string text = valueType.GetProperty("Text").GetValue(value, null).ToString();
				// A cast of null to Font succeeds, so an unset font passes through as a null
				// constructor argument.
				Font font = (Font)valueType.GetProperty("Font").GetValue(value, null);
				Color color = (Color)valueType.GetProperty("Color").GetValue(value, null);

				Object[] args = new Object[] { visible, text, font, color };

				Type[] types = new Type[] { 
				typeof(bool), typeof(string), typeof(Font), typeof(System.Drawing.Color) };

				System.Reflection.ConstructorInfo ci = valueType.GetConstructor(types);

				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, args);
			}

			return base.ConvertTo(context, cInfo, value, destinationType);
		}

	}
}
