using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Dratalin.HMI
{
	/// <summary>
	/// The state and layout helpers of SliderSwitch that its properties and handlers use.
	/// </summary>
	public partial class SliderSwitch
	{
		#region Private Variables
		private string myCaptionText;
		private Color myCaptionColor = Color.Black;
		private Font myCaptionFont = new Font("Arial", 8F);
		private CaptionPlacement myCaptionPlacement = CaptionPlacement.Top;
		private bool myCaptionVisible = false;
		private Color valueColor = Color.Black;
		private Font valueFont = new Font("Arial", 8F);
		private bool myDisplayValueVisible = true;
		private Color myLabelColor = Color.Black;
		private Font myLabelFont = new Font("Arial", 8F);
		private Color myMajorTickColor = Color.Red;
		private Color mySlotColor = Color.DimGray;
		private BorderStyle myBorderStyle = BorderStyle.Fixed3D;
		private Color myBorderColor = Color.Black;
		private Color myBorderShadowColor = Color.LightGray;
		private short myBorderSize = 1;
		private Orientation orientation = Orientation.Vertical;
		private string[] tickLabels = new string[0];
		/// <summary>
		/// One editable label control per tick label, by position.
		/// </summary>
		private EditableTickLabel[] LabelControls = new EditableTickLabel[0];
		/// <summary>
		/// The numeric value of each position; SelectedValue reports it.
		/// </summary>
		private PositionValues SliderValues = new PositionValues();
		/// <summary>
		/// The part of the control left for the scale, its labels and pointer once the caption and
		/// the value display are drawn; a click inside it moves the pointer.
		/// </summary>
		private Rectangle myCaptionRectangle;
		private PaintBuffer buffer = new PaintBuffer();
		#endregion

		/// <summary>
		/// Position i is worth i until a value is stored for it.
		/// </summary>
		private class PositionValues
		{
			private Hashtable values = new Hashtable();
			public double this[int index]
			{
				get{return this.values.ContainsKey(index) ? (double)this.values[index] : index;}
				set{this.values[index] = value;}
			}
		}

		private PositionValues Values
		{
			get{return this.SliderValues;}
		}

		/// <summary>
		/// The switch keeps its own positions: Orientation.Divisions is the number of steps from the
		/// first tick label to the last.
		/// </summary>
		private SliderSwitch Controller
		{
			get{return this;}
		}

		private Orientation Orientation
		{
			get
			{
				Orientation o = this.orientation;
				o.Divisions = this.tickLabels.Length - 1;
				return o;
			}
		}

		/// <summary>
		/// The scale owns the slider's pointer.
		/// </summary>
		private LinearScale Slider
		{
			get{return this.linearScale;}
		}

		/// <summary>
		/// The area inside the border.
		/// </summary>
		protected Rectangle ControlRectangle
		{
			get{return this.myBorderStyle == BorderStyle.None ? this.ClientRectangle : Rectangle.Inflate(this.ClientRectangle, -this.myBorderSize, -this.myBorderSize);}
		}

		/// <summary>
		/// The area the caption is placed in: the whole control for the outer placements, else the
		/// area inside the border.
		/// </summary>
		protected Rectangle CaptionRectangle
		{
			get{return this.myCaptionPlacement == CaptionPlacement.TopOuter || this.myCaptionPlacement == CaptionPlacement.LeftOuter ? this.ClientRectangle : this.ControlRectangle;}
		}

		private void OnBoundsChanged()
		{
			this.reformat = true;
		}

		/// <summary>
		/// Makes one scale step per tick label and puts the labels into their controls.
		/// </summary>
		private void Reformat()
		{
			this.LinearScale.MinValue = 0;
			this.LinearScale.MaxValue = this.tickLabels.Length - 1;
			this.LinearScale.MajorTickCount = this.tickLabels.Length - 2;
			for(int i = 0; i < this.tickLabels.Length; i++)
			{
				this.LabelControls[i].Text = this.tickLabels[i];
			}
			this.reformat = true;
			this.Refresh();
		}

		/// <summary>
		/// Draws background, caption, value display, scale with pointer and border.
		/// </summary>
		protected void DrawMeter(Graphics g, Rectangle caption, Rectangle outline)
		{
			this.UpdateColors();
			this.buffer.Init(g, this.ClientRectangle);
			g = this.buffer.Graphics;
			this.LinearScale.DrawBackground(g, this.ClientRectangle, this.BackColor);
			Rectangle rest = Rectangle.Intersect(new Caption(this.myCaptionVisible, this.myCaptionPlacement, this.myCaptionText, this.myCaptionFont, this.myCaptionColor).Draw(g, caption), outline);
			if(this.myDisplayValueVisible)
			{
				int index = this.LinearScale.SliderIndex;
				Rectangle band = new Rectangle(rest.X, rest.Bottom - this.valueFont.Height, rest.Width, this.valueFont.Height);
				new TextDisplay(true, index < this.tickLabels.Length ? this.LabelControls[index].Text : "", this.valueFont, this.valueColor).Draw(g, band.Size, band.Location);
				rest.Height -= band.Height;
			}
			this.reformat |= rest != this.myCaptionRectangle;
			this.myCaptionRectangle = rest;
			if(this.orientation == Orientation.Vertical)
			{
				this.DrawVerticalSlider(g, rest);
			}
			else
			{
				this.DrawHorizontalSlider(g, rest);
			}
			DrawPanel.DrawBorder(g, this.ClientRectangle, this.myBorderStyle, this.myBorderColor, this.myBorderShadowColor, this.myBorderSize);
			this.buffer.Flush();
		}

		/// <summary>
		/// Moves the pointer to the position nearest the given screen point; ValueChanged is raised
		/// when that is another position.
		/// </summary>
		protected void CalcDifference(Point location)
		{
			int index = (int)Math.Round(this.LinearScale.PixelToValue(this.myCaptionRectangle, this.PointToClient(location)));
			if(index != this.LinearScale.SliderIndex)
			{
				this.SelectedIndex = index;
				if(this.ValueChanged != null)
				{
					this.ValueChanged(this, EventArgs.Empty);
				}
			}
		}
	}
}
