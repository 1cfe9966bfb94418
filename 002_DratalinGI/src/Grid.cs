using System;
using System.Drawing;

namespace Dratalin.GI 
{
    /// <summary>
    /// The converter is named by an assembly-qualified string, so it resolves only where that
    /// assembly can be loaded.
    /// </summary>
    [System.ComponentModel.TypeConverter("\r\n\t\t\tDratalin.GI.GridTypeConverter, CyvaLioEditor, Version=6.0.0.0, Culture=neutral, PublicKeyToken=15EF1E3443EA1F6B\r\n\t\t"), 
	Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
    public class Grid : ViComponent 
	{
        /// <summary>
        /// Parameterless constructor for the designer.
        /// </summary>
        public Grid() 
		{
        }//ctor

		/// <summary>
		/// This overload omits LineThickness.
		/// </summary>
		public Grid(bool HVisible, bool VVisible, Color Color) 
		{
		}//Grid

		/// <summary>
		/// The only constructor that sets LineThickness.
		/// </summary>
		public Grid(bool HVisible, bool VVisible, Color Color, int LineThickness) 
		{
		}//Grid

        /// <summary>
        /// Determines the visibility of the horizontal grids in the control
        /// </summary>
        [
        System.ComponentModel.Browsable(true),
		System.ComponentModel.NotifyParentProperty(true),
        System.ComponentModel.Description("Determines whether the horizontal grid is visible or hidden")
		]
        public bool HorizontalVisible 
		{
            // Set independently of VerticalVisible, so either direction can be shown alone.
            set
            {
            }
        }//GridHorzVisible

        /// <summary>
        /// Determines the visibility of the vertical grids in the control
        /// </summary>
        [
        System.ComponentModel.Browsable(true),
        System.ComponentModel.NotifyParentProperty(true),
        System.ComponentModel.Description("Determines whether the vertical grid is visible or hidden")
		]
        public bool VerticalVisible 
		{
            // Set independently of HorizontalVisible.
            set
            {
            }
        }//GridVertVisible

        /// <summary>
        /// Determines the grid color in the control
        /// </summary>
        [
        System.ComponentModel.Browsable(true),
        System.ComponentModel.NotifyParentProperty(true),
        System.ComponentModel.Description("The color of the grid")
		]
        public Color Color 
		{
            // One color serves both the horizontal and the vertical lines.
            set
            {
            }
        }//GridColor

		/// <summary>
		/// Carries no designer attributes, unlike the other Grid properties.
		/// </summary>
		public Int32 LineThickness {
			// Set-only. It is typed Int32.
			set {
			}
		}
    }
}
