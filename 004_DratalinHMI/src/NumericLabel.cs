/*
 * A label whose Text is always rebuilt from a stored double using the "F" format with Precision
 * decimal places. Setting Value or Precision rewrites Text, and OnTextChanged then resizes the
 * control when AutoSize is on and repaints it. Painting draws the border first and hands the inner
 * rectangle to MwLabel.DrawText, passing the three left, centre and right drawing methods as
 * callbacks. MaxLimit and MinLimit are only stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;



namespace Dratalin.HMI
{
	/// <summary>
	/// A label that shows a double with Precision decimal places.
	/// </summary>
	[
	DefaultProperty("Value"),
	DesignTimeVisibleAttribute(true),
	Microsoft.CompactFramework.Design.DesktopCompatible(true)
	]

	public class NumericLabel : Control
	{		
		private double value;
		private short precision = 2;
		private ContentAlignment textAlign = ContentAlignment.TopLeft;
		private BorderStyle borderStyle = BorderStyle.Fixed3D;
		private Color borderColor = Color.Black;
		private Color borderShadowColor = Color.LightGray;
		private short borderSize = 1;
		private bool autoSize;
		private double maxLimit;
		private double minLimit;

		public NumericLabel()
		{
			// value starts at 0 and precision at 2, so Text starts as "0.00", using the current
			// culture's decimal separator.
			Text = value.ToString("F" + precision);
		}

		
		[
		Browsable(true),
		DescriptionAttribute("The input number to display"),
		CategoryAttribute("Appearance"),
		DefaultValue(typeof(double), "0.0")
		]

		public double Value
		{
			set
			{
				this.value = value;
				// Example: 3.14159 with Precision 2 becomes "3.14"; the stored double keeps full
				// precision, so a later Precision change reformats it.
				Text = value.ToString("F" + precision);
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The number of decimal places to display. The default is 2"),
		CategoryAttribute("Appearance"),
		DefaultValue(typeof(short), "2"),
		]

		public short Precision
		{
			set
			{
				precision = value;
				// Reformats the stored value, so Precision 0 turns 3.14159 into "3".
				Text = this.value.ToString("F" + precision);
			}
		}

		[
		Browsable(true),
		DescriptionAttribute("The alignment used for the text. The default is TopLeft"),
		CategoryAttribute("Appearance")
		]
		
		public ContentAlignment TextAlign
		{
			set
			{
				textAlign = value;
				Invalidate();
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The control's border style. The choices are none, FixedSingle, or Fixed3d. Fixed3d is the default"),
		CategoryAttribute("Appearance")
		]

		public BorderStyle BorderStyle
		{
			set
			{
				borderStyle = value;
				Invalidate();
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The color of the control's border. The default is Black."),
		CategoryAttribute("Appearance")
		]

		public Color BorderColor
		{
			set
			{
				borderColor = value;
				Invalidate();
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The color of the control's border shadow. The default is LightGray"),
		CategoryAttribute("Appearance")
		]

		public Color BorderShadowColor
		{
			set
			{
				borderShadowColor = value;
				Invalidate();
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The control's border width"),
		DefaultValue(typeof(short), "1"),
		CategoryAttribute("Appearance")
		]
		public short BorderSize
		{
			set
			{
				borderSize = value;
				Invalidate();
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("If true, the control will be sized based on the font size and text. The default is false"),
		DefaultValue(typeof(bool), "false"),
		CategoryAttribute("Appearance")
		]
		public bool AutoSize
		{
			set
			{
				autoSize = value;
				// Resizes at once when turned on; turning it off leaves the current size.
				SizeControl();
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("The Tag property can be used to store An object that contains data about the control. A common use for the Tag property is to store data that is closely associated with the control."),
		TypeConverter
		(
			@"
				Dratalin.HMI.SimpleObjectConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A
			"
		),
		CategoryAttribute("Storage"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		]

		public object Tag
		{
			set
			{
				// Stores into the base Control.Tag.
				base.Tag = value;
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code."),
		CategoryAttribute("Storage"),
		]

		public double MaxLimit
		{
			set
			{
				// Only stored; nothing here reads it or checks Text against it.
				maxLimit = value;
			}
		}


		[
		Browsable(true),
		DescriptionAttribute("A value that can be used for validation of the text. The control does not apply the limit to the text. That must be done through user code."),
		CategoryAttribute("Storage"),
		]

		public double MinLimit
		{
			set
			{
				minLimit = value;
			}
		}

		#region Contol Methods

		protected override void Dispose(bool All) { base.Dispose(All); }
		/// <summary>
		/// Resizes, then invalidates, then raises TextChanged, so handlers see the new size.
		/// </summary>
		protected override void OnTextChanged(EventArgs e) { SizeControl(); Invalidate(); base.OnTextChanged(e); }
		/// <summary>
		/// Unlike the chart controls, this one clears with BackColor here, because OnPaint draws
		/// only the border and the text.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) { e.Graphics.Clear(BackColor); }
		protected override void OnPaint(PaintEventArgs e)
		{
			MwLabel.DrawText(e.Graphics, this, textAlign, DrawPanel.DrawBorder(e.Graphics, ClientRectangle, borderStyle, borderColor, borderShadowColor, borderSize), DrawStringLeft, DrawStringCenter, DrawStringRight);
		}
		/// <summary>
		/// Repaints on every resize, since the border and the aligned text depend on the size.
		/// </summary>
		protected override void OnResize(EventArgs e) { Invalidate(); }

		#endregion

		#region Public methods

		/// <summary>
		/// Does nothing unless AutoSize is on; the size comes from MwLabel.LabelSize, allowing for
		/// the border width.
		/// </summary>
		protected void SizeControl() { if (autoSize) Size = MwLabel.LabelSize(this, borderSize); }
		protected void DrawStringLeft(Graphics g, SolidBrush brush, Rectangle rect, string s, Font font) { g.DrawString(s, font, brush, rect.X, rect.Y); }
		/// <summary>
		/// Example: rect.Right 100 and text 30 wide puts x at 70; all three methods draw at rect.Y.
		/// </summary>
		protected void DrawStringRight(Graphics g, SolidBrush brush, Rectangle rect, string s, Font font) { g.DrawString(s, font, brush, rect.Right - g.MeasureString(s, font).Width, rect.Y); }
		/// <summary>
		/// Example: rect.X 0, width 100 and text 30 wide gives x = 35.
		/// </summary>
		protected void DrawStringCenter(Graphics g, SolidBrush brush, Rectangle rect, string s, Font font) { g.DrawString(s, font, brush, rect.X + (rect.Width - g.MeasureString(s, font).Width) / 2, rect.Y); }
		#endregion
	}
}
