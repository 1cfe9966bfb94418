using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dratalin.HMI
{
	/// <summary>
	/// The state of the NumericTextBox: the two inner edit boxes, the back buffer and the stored
	/// property values.
	/// </summary>
	public partial class NumericTextBox
	{
		private MwBaseTextBox editWindow = new MwBaseTextBox();
		private MwBaseTextBox readOnlyEditWindow = new MwBaseTextBox();

		private string text = "0.00";
		private string numericText = "0.00";
		private double minLimit = int.MinValue;
		private double maxLimit = int.MaxValue;

		private Bitmap backBuffer;
		private Graphics backGraphics;
		private SolidBrush backBrush = new SolidBrush(Color.White);

		private MwBorderStyle borderStyle = MwBorderStyle.Fixed3d;
		private short borderSize = 3;
		private Color borderColor = Color.Black;
		private Color borderShadowColor = Color.LightGray;
		private int textLeft = 4;
		private bool autoSize;
		private Font font = Control.DefaultFont;
		private int width;
		private int height;

		private int maxLength = 32767;
		private bool readOnlyText;
		private bool selectAll;
		private bool allowHex;
		private EventHandler textChangedEvent;

		/// <summary>
		/// The parent chain that Focused walks starts at the control's parent.
		/// </summary>
		private Control parent
		{
			get { return Parent; }
		}

		/// <summary>
		/// The edit box keeps the shaded colour the BackColor setter gives it.
		/// </summary>
		private Color backColor
		{
			get { return editWindow.BackColor; }
		}

		/// <summary>
		/// The lighter shade of a colour used as the Fixed3d shadow.
		/// </summary>
		private static Color LightShadeBox(Color c)
		{
			return ControlPaint.Light(c);
		}

		/// <summary>
		/// Text typed into the edit box goes through the Text setter; text outside the limits is
		/// put back as it was, with the caret where the user was typing.
		/// </summary>
		private void EditWindowTextChanged(object sender, EventArgs e)
		{
			Text = editWindow.Text;
			if (editWindow.Text != text)
			{
				int caret = Math.Max(0, editWindow.SelectionStart - (editWindow.Text.Length - text.Length));
				editWindow.Text = text;
				editWindow.SelectionStart = caret;
			}
		}

		/// <summary>
		/// Shows the accepted text in both edit boxes and raises TextChanged.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			numericText = text;
			editWindow.Text = text;
			readOnlyEditWindow.Text = text;
			if (textChangedEvent != null)
				textChangedEvent(this, e);
		}
	}
}
