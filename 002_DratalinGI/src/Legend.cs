using System;
using System.Drawing;
using System.ComponentModel;

namespace Dratalin.GI 
{
    /// <summary>
    /// Summary description for Legend.
    /// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true), TypeConverter("\r\n\t\t\tDratalin.GI.LegendTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t")]
    public class Legend : ViComponent 
	{
        /// <summary>
        /// Parameterless constructor for the designer.
        /// </summary>
        public Legend() 
		{
        }

		/// <summary>
		/// Each longer overload adds parameters: Symbol first, then the gradient color and gradient
		/// type.
		/// </summary>
		public Legend(bool Visible, Font Font, Color TextColor, Color BackColor, LegendPlacement Location) 
		{
		}

		/// <summary>
		/// Adds the Symbol parameter to the shorter overload.
		/// </summary>
		public Legend(bool Visible, Font Font, Color TextColor, Color BackColor, LegendPlacement Location, LegendSymbol Symbol) 
		{
		}

		/// <summary>
		/// The only overload that sets the background gradient.
		/// </summary>
		public Legend(bool Visible, Font Font, Color TextColor, Color BackColor, LegendPlacement Location, LegendSymbol Symbol, Color BackgroundGradientColor, Gradient BackgroundGradient) 
		{
		}
        /// <summary>
        /// Determines the visibility of the legend in the control
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Determines whether the legend is visible or hidden")
		]
        public bool Visible 
		{
            // Set-only. Visibility cannot be read back through this property.
            set
            {
            }
        }//LegendVisible

        /// <summary>
        ///  Determines the legend placement in the graph
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("The placement of the graph legend. The choices are Left, Right and Bottom.")
		]
        public LegendPlacement Location 
		{
            // Per its description, the choices are Left, Right and Bottom.
            set
            {
            }
        }//Placement

        /// <summary>
        /// Determines the legend font
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("The legend's font")
		]
        public Font Font 
		{
            // This font is the legend's own, separate from the title font.
            set
            {
            }
        }//LegendFont

        /// <summary>
        /// Determines the legend text color
        /// </summary>
        [
        System.ComponentModel.Browsable(true),
        System.ComponentModel.NotifyParentProperty(true),
        System.ComponentModel.Description("The legend's text color")
		]
        public Color ForeColor 
		{
            // Named ForeColor, although the constructors call the same setting TextColor.
            set
            {
            }
        }//LegendTextColor

        /// <summary>
        /// Determines the legend background color
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("The legend's background color")
		]
        public Color BackColor 
		{
            // Plain background color, used alongside BackgroundGradientColor and
            // BackgroundGradient.
            set
            {
            }
        }//LegendBackColor

		/// <summary>
        /// The gradient background color of the legend.
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
        System.ComponentModel.Description("The gradient background color of the legend"),
        System.ComponentModel.Category("Appearance")
		]
        public Color BackgroundGradientColor 
		{
            // Paired with BackgroundGradient.
            set
            {
            }
        }//BackgroundGradientColor

        /// <summary>
        /// Determines the type, if any, of gradient to be used in painting the background.
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
        System.ComponentModel.Description("Determines the type, if any, of gradient to be used in painting the background"),
        System.ComponentModel.Category("Appearance")
		]
        public Gradient BackgroundGradient 
		{
            // Unlike most Legend properties, this one also has Category and serialization
            // attributes.
            set
            {
            }
        }//BackgroundGradient

        /// <summary>
        /// Determines symbol type used to represent each plot in the legend.
        /// </summary>
        [
		NotifyParentProperty(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("The symbol that will be drawn for each data series")
		]
        public LegendSymbol LegendSymbol 
		{
            // The property has the same name as its type, LegendSymbol.
            set
            {
            }
        }//PlotSymbol
    }
}
