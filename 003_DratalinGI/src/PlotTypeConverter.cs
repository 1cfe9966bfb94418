/*
 * Lets a plot series expand in the property grid and be written by designer code serialization as
 * a single constructor call. ConvertTo reads fourteen properties by reflection, covering
 * appearance, axis assignment, symbol and the low and high alarm settings. It lines them up with a
 * matching constructor signature and returns both as an InstanceDescriptor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;

namespace Dratalin.GI
{
	public class PlotTypeConverter : TypeConverter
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

				var color = (Color)valueType.GetProperty("Color").GetValue(value, null);
				bool visible = (bool)valueType.GetProperty("Visible").GetValue(value, null);
				// ToString is called on the result, so Name must not be null here; its text
				// becomes the fourth constructor argument.
				string plotName = valueType.GetProperty("Name").GetValue(value, null).ToString();
				int yAxisIndex = (int)valueType.GetProperty("YAxisIndex").GetValue(value, null);
				var plotType = valueType.GetProperty("PlotType").GetValue(value, null);
				var plotSymbol = valueType.GetProperty("Symbol").GetValue(value, null);
				Image symbolBitmap = (Image)valueType.GetProperty("SymbolBitmap").GetValue(value, null);
				int lineWidth = (int)valueType.GetProperty("LineWidth").GetValue(value, null);
				double lowAlarmValue = (double)valueType.GetProperty("LowAlarmValue").GetValue(value, null);
				double highAlarmValue = (double)valueType.GetProperty("HighAlarmValue").GetValue(value, null);
				Color lowAlarmColor = (Color)valueType.GetProperty("LowAlarmColor").GetValue(value, null);
				Color highAlarmColor = (Color)valueType.GetProperty("HighAlarmColor").GetValue(value, null);
				bool lowAlarmEnable = (bool)valueType.GetProperty("LowAlarmEnable").GetValue(value, null);
				bool highAlarmEnable = (bool)valueType.GetProperty("HighAlarmEnable").GetValue(value, null);

				// Argument order follows the constructor, not the reads above: PlotType comes
				// third and the name fourth, while the alarm values, colors and flags stay in
				// low/high pairs.
				Object[] args = new Object[] { color, visible, plotType, plotName, yAxisIndex, plotSymbol, symbolBitmap, lineWidth, 
				lowAlarmValue, highAlarmValue, lowAlarmColor, highAlarmColor, lowAlarmEnable, highAlarmEnable };

				Type[] types = new Type[] { 
				typeof(System.Drawing.Color), typeof(bool), plotType.GetType(), typeof(string), typeof(int), plotSymbol.GetType(), typeof(object),
				typeof(int), typeof(double), typeof(double), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(bool), typeof(bool) };

				System.Reflection.ConstructorInfo ci = valueType.GetConstructor(types);

				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, args);
			}

			return base.ConvertTo(context, cInfo, value, destinationType);
		}

	}
}
