/*
 * Makes a border object expandable in the property grid and lets designer code serialization
 * recreate it through its constructor. ConvertTo reads Style, Color, ShadowColor and Size by
 * reflection. It finds a constructor whose parameters are the style's runtime type, two Colors and
 * a short, and returns that constructor with the values as an InstanceDescriptor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Dratalin.GI
{
	public class BorderConverter : TypeConverter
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
				System.Drawing.Color shadowColor = (System.Drawing.Color)valueType.GetProperty("ShadowColor").GetValue(value, null);
				// Unboxing needs an exact match, so Size must be declared short; a property
				// returning int would make this cast throw.
				short size = (short)valueType.GetProperty("Size").GetValue(value, null);
				var borderStyle = valueType.GetProperty("Style").GetValue(value, null);

				Object[] args = new Object[] { borderStyle, color, shadowColor, size};

				// Each type must sit at the same index as its value in args, or GetConstructor
				// matches a different overload or none at all.
				Type[] types = new Type[] { 
				borderStyle.GetType(), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(short) };

				System.Reflection.ConstructorInfo ci = valueType.GetConstructor(types);

				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, args);
			}

			return base.ConvertTo(context, cInfo, value, destinationType);
		}
	}
}
