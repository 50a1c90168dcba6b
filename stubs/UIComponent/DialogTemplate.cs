// Stand-in for the framework's dialog base (Framework.UIComponent.DialogTemplate): a fixed dialog whose
// bottom row holds three buttons, extendedButton, leftButton and rightButton, from left to right.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Framework.UIComponent
{
	public class DialogTemplate : Form
	{
		private readonly System.Windows.Forms.Button extendedButton = NewButton("extendedButton", "");
		private readonly System.Windows.Forms.Button leftButton = NewButton("leftButton", "OK");
		private readonly System.Windows.Forms.Button rightButton = NewButton("rightButton", "Cancel");

		public event EventHandler OnExtendedButtonClick;
		public event EventHandler OnLeftButtonClick;
		public event EventHandler OnRightButtonClick;

		public DialogTemplate()
		{
			FlowLayoutPanel buttonRow = new FlowLayoutPanel();
			buttonRow.Name = "buttonRow";
			buttonRow.Dock = DockStyle.Bottom;
			buttonRow.Height = 40;
			// Right to left, so the row reads extended, left, right and hidden buttons leave no gap.
			buttonRow.FlowDirection = FlowDirection.RightToLeft;
			buttonRow.Controls.AddRange(new Control[] { rightButton, leftButton, extendedButton });
			Controls.Add(buttonRow);

			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;

			extendedButton.Click += delegate(object sender, EventArgs e) { if (OnExtendedButtonClick != null) OnExtendedButtonClick(this, e); };
			leftButton.Click += delegate(object sender, EventArgs e) { if (OnLeftButtonClick != null) OnLeftButtonClick(this, e); };
			rightButton.Click += delegate(object sender, EventArgs e) { if (OnRightButtonClick != null) OnRightButtonClick(this, e); };
		}

		private static System.Windows.Forms.Button NewButton(string name, string text)
		{
			System.Windows.Forms.Button button = new System.Windows.Forms.Button();
			button.Name = name;
			button.Text = text;
			button.AutoSize = true;
			button.MinimumSize = new Size(88, 26);
			return button;
		}

		public bool ExtendedButtonVisible
		{
			set { extendedButton.Visible = value; }
		}

		public bool LeftButtonVisible
		{
			set { leftButton.Visible = value; }
		}

		public bool RightButtonVisible
		{
			set { rightButton.Visible = value; }
		}

		public bool LeftButtonEnable
		{
			set { leftButton.Enabled = value; }
		}

		public string ExtendedButtonText
		{
			set { extendedButton.Text = value; }
		}

		public string LeftButtonText
		{
			get { return leftButton.Text; }
			set { leftButton.Text = value; }
		}

		public string RightButtonText
		{
			get { return rightButton.Text; }
			set { rightButton.Text = value; }
		}
	}
}
