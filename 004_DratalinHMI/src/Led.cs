using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.CompactFramework.Design;

namespace Dratalin.HMI
{
	/// <summary>
	/// Design-time description of an on/off lamp whose colour and text follow the boolean Value.
	/// </summary>
	[DesignTimeVisible(true), DefaultProperty("Value")]
	[DesktopCompatible(true)]
	public class Led : System.Windows.Forms.Control
	{

		// Constructor
		public Led()
        {
		}

		// Properties
		[Category("Appearance"), Description("The control's border style")]
		[Browsable(true)]
		public BorderStyle BorderStyle
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The color of the control's border, if any. The default is Black")]
		[Browsable(true)]
		public Color BorderColor
        {
			set
            {
			}
		}

		[Browsable(true)]
		[Category("Appearance"), Description("The color of the control's border shadow, if border style is Fixed3D. The default is LightGray")]
		public Color BorderShadowColor
        {
			set
            {
			}
		}

		/// <summary>
		/// Same default width of 1 as the slider; the radio group uses 2.
		/// </summary>
		[DefaultValue((short)1), Description("The control's border width")]
		[Browsable(true)]
		[Category("Appearance")]
		public short BorderSize
        {
			set
            {
			}
		}

		[Browsable(false)]
		public override Font Font
        {
			set
            {
			}
		}
		[Category("Appearance"), Description("The control caption's color. The default is black.")]
		[Browsable(true)]
		public Color CaptionColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The control caption's font.")]
		[Browsable(true)]
		public Font CaptionFont
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The control caption's placement. The default is Top")]
		[Browsable(true)]
		public CaptionPlacement CaptionPlacement
        {
			set
            {
			}
		}

		[DefaultValue(""), Category("Appearance"), Description("The control caption's text")]
		[Browsable(true)]
		public string CaptionText
        {
			set
            {
			}
		}

		[DefaultValue(false), Category("Appearance"), Description("The control caption's visibility. The default is false")]
		[Browsable(true)]
		public bool CaptionVisible
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The shape of the LED. It can be circular or rectangular. The default is rectangular")]
		[Browsable(true)]
		public Shape Shape
        {
			set
            {
			}
		}

		/// <summary>
		/// False means off, in which case OffColor and OffText apply; true selects OnColor and
		/// OnText.
		/// </summary>
		[DefaultValue(false), Category("Value"), Description("On/Off state of the LED. The default is false (off)")]
		[Browsable(true)]
		public bool Value
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("Color of LED when Value is true. The default is red")]
		[Browsable(true)]
		public Color OnColor
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("Color of LED when Value is false. The default is dark red")]
		[Browsable(true)]
		public Color OffColor
        {
			set
            {
			}
		}

		/// <summary>
		/// The converter is named by assembly-qualified string so that the design-time editor
		/// assembly is loaded only by the designer, never by the device build.
		/// </summary>
		[Category("Appearance"), Description("The text used when the LED is on")]
		[Browsable(true)]
        [TypeConverter(@"
				Dratalin.HMI.TextDisplayConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			")]
		public TextDisplay OnText
        {
			set
            {
			}
		}

		[Category("Appearance"), Description("The text used when the LED is off")]
		[Browsable(true)]
        [TypeConverter(@"
				Dratalin.HMI.TextDisplayConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			")]
		public TextDisplay OffText
        {
			set
            {
			}
		}

		// Overridden member functions
        protected override void Dispose(bool Disposing) {}
		protected override void OnPaintBackground(PaintEventArgs Args) {}
		protected override void OnPaint(PaintEventArgs Args) {}
		protected override void OnResize(EventArgs Args) {}

		protected void DrawText(Graphics G, Rectangle ControlRect)
        {
		}
	}
}
