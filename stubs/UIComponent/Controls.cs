// Stand-ins for the framework's controls (Framework.UIComponent Label, TextBox, CheckBox, PictureBox
// and Button): the Windows Forms controls, with the look properties that the designer code sets kept
// as plain values. The Button gets a dark face of its own, as the framework's does, so that the
// white text the designer gives it can be read.
using System.Drawing;
using System.Drawing.Text;

namespace Framework.UIComponent
{
	public class Label : System.Windows.Forms.Label
	{
		public enum AlignmentLevel
		{
			Default,
			Left
		}

		public bool DrawLine { get; set; }
		public bool EllipsisWord { get; set; }
		public Color EnabledTextColor { get; set; }
		public int ImageCount { get; set; }
		public Image SecondImage { get; set; }
		public Image ThirdImage { get; set; }
		public bool SetTransparency { get; set; }
		public bool Sizable { get; set; }
		public AlignmentLevel TextAlignmentLevel { get; set; }
		public bool ToolTipEnabled { get; set; }
	}

	public class TextBox : System.Windows.Forms.TextBox
	{
	}

	public class CheckBox : System.Windows.Forms.CheckBox
	{
		public bool AutoResize { get; set; }
		public Color EnabledTextColor { get; set; }
	}

	public class PictureBox : System.Windows.Forms.PictureBox
	{
		public bool SetTransparency { get; set; }
	}

	public class Button : System.Windows.Forms.Button
	{
		public Button()
		{
			BackColor = Color.FromArgb(2, 41, 68);
		}

		public bool AutoResizeWithText { get; set; }
		public Image ButtonIcon { get; set; }
		public Color DisableTextColor { get; set; }
		public bool DocksOnTranslucentParent { get; set; }
		public Color EnabledTextColor { get; set; }
		public bool SetTransparency { get; set; }
		public TextRenderingHint TextRendering { get; set; }
	}
}
