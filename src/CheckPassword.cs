/*
 * Asks for the current password and reports whether it matched. The OK button and the Enter key
 * both run OK_Click_Action, which checks the text with PasswordManager. A match sets the public
 * isPasswordCorrect flag and DialogResult OK, while a miss shows a Retry or Cancel dialog. The
 * prompt text depends on the Brand value of ETFRegistryConfig.HKLM. The Shown and VisibleChanged
 * handlers pull the window forward and focus the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Framework.UIComponent;
using Framework.Utility;
using Framework.Library;
using Framework.Library.Enum;
using Framework.PasswordCenter.Dialog.Resources;

namespace Framework.PasswordCenter.Dialog 
{
	/// <summary>
	/// Summary description for CheckPassword.
	/// </summary>
	public class CheckPassword : DialogTemplate
	{
		#region

		private Framework.UIComponent.Label EnterPasswordLabel;
		private Framework.UIComponent.TextBox PasswordTextBox;
		private Framework.UIComponent.Label PasswordLabel;


		/// <summary>
		/// Set to true only after a successful check; it stays false after Cancel or disposal, so
		/// callers can read it once the dialog closes.
		/// </summary>
		public bool isPasswordCorrect = false;

		private System.ComponentModel.IContainer components = null;
		#endregion
		public CheckPassword()
		{
			InitializeComponent();
			// Places the box 10 pixels right of the label's right edge on the same row; a label at
			// X 20 with width 80 puts the box at X 110.
			PasswordTextBox.Location = new Point(
				PasswordLabel.Location.X +
				PasswordLabel.Size.Width + 10,
				PasswordLabel.Location.Y);

			PasswordTextBox.Focus();

			ExtendedButtonVisible = false;
			OnLeftButtonClick += new EventHandler(OK_Click);
			OnRightButtonClick += new EventHandler(Cancel_Click);

			LeftButtonEnable = false;

			LeftButtonText = DialogStrings.OK;
			RightButtonText = DialogStrings.Cancel;

			// Brands not listed here keep the label text loaded from the resources.
			if(ETFRegistryConfig.HKLM.Brand == ACERBRANDENUM.ALRIRIO)
				EnterPasswordLabel.Text = DialogStrings.CheckPasswordLabel;
			else if(ETFRegistryConfig.HKLM.Brand == ACERBRANDENUM.GATEWAY)
				EnterPasswordLabel.Text = DialogStrings.CheckPasswordLabel1;
			else if(ETFRegistryConfig.HKLM.Brand == ACERBRANDENUM.QUADELIO)
				EnterPasswordLabel.Text = DialogStrings.CheckPasswordLabel2;

		}	
		
		private void OK_Click(object sender, EventArgs e)
		{
			OK_Click_Action();
		}

		private void OK_Click_Action()
		{
			InformationDialog mdlg;
			string errorMsg;
			System.Windows.Forms.DialogResult res;

			if (!PasswordManager.IsPasswordCorrect(PasswordTextBox.Text))
			{
				// TopMost is dropped so the error dialog can appear above this one; it is restored
				// only on Retry.
				this.TopMost = false;
				errorMsg = DialogStrings.PasswordIsIncorrect;
				mdlg = new InformationDialog(DialogStrings.PasswordIncorrect, errorMsg, ImageEnum.ERROR, ButtonEnum.RetryCancel, true);
				res = mdlg.ShowDialog();

				if (res == DialogResult.Cancel)
				{
					// Cancel disposes the dialog with isPasswordCorrect still false.
					this.Dispose();
				}
				else if (res == DialogResult.Retry)
				{
					this.TopMost = true;
					PasswordTextBox.Text = "";
					PasswordTextBox.Focus();
				}
			}
			else
			{
				isPasswordCorrect = true;
				// Setting DialogResult closes a modal ShowDialog and returns OK to its caller.
				this.DialogResult = DialogResult.OK;
			}
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			this.Dispose();
		}
		
		private void PasswordTextBox_TextChanged(object sender, EventArgs e)
		{
			if (PasswordTextBox.Text.Length >= 4)
				this.LeftButtonEnable = true;
			else
				this.LeftButtonEnable = false;
		}

		private void CheckPassword_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{				
				this.TopLevel = true;
				PasswordTextBox.Focus();
			}
		}

		private void PasswordTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter acts only once the text reaches four characters, the same rule that enables
			// OK, so Enter cannot get past a disabled button.
			if (e.KeyValue == '\r')
				if (PasswordTextBox.Text.Length >= 4)
				{
					OK_Click_Action();
				}
		}

		private void CheckPassword_Shown(object sender, EventArgs e)
		{
            // Looks up a top-level window by this dialog's caption and, if one is found, shows it
            // and makes it the foreground window before the box takes focus.
            IntPtr hMainWindow = Win32Lib.FindWindow(null, this.Text);
            if (hMainWindow != IntPtr.Zero)
            {
                Win32Lib.ShowWindow(hMainWindow, 9);
                Win32Lib.SetForegroundWindow(hMainWindow);
            }

            this.TopLevel = true;
            PasswordTextBox.Focus();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckPassword));
			this.EnterPasswordLabel = new Framework.UIComponent.Label();
			this.PasswordTextBox = new Framework.UIComponent.TextBox();
			this.PasswordLabel = new Framework.UIComponent.Label();
			this.SuspendLayout();
			// 
			// EnterPasswordLabel
			// 
			this.EnterPasswordLabel.AccessibleDescription = null;
			this.EnterPasswordLabel.AccessibleName = null;
			resources.ApplyResources(this.EnterPasswordLabel, "EnterPasswordLabel");
			this.EnterPasswordLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.EnterPasswordLabel.DrawLine = false;
			this.EnterPasswordLabel.EllipsisWord = false;
			this.EnterPasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.EnterPasswordLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.EnterPasswordLabel.Image = null;
			this.EnterPasswordLabel.ImageCount = -1;
			this.EnterPasswordLabel.Name = "EnterPasswordLabel";
			this.EnterPasswordLabel.SecondImage = null;
			this.EnterPasswordLabel.SetTransparency = false;
			this.EnterPasswordLabel.Sizable = false;
			this.EnterPasswordLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
			this.EnterPasswordLabel.ThirdImage = null;
			this.EnterPasswordLabel.ToolTipEnabled = true;
			// 
			// PasswordTextBox
			// 
			this.PasswordTextBox.AccessibleDescription = null;
			this.PasswordTextBox.AccessibleName = null;
			resources.ApplyResources(this.PasswordTextBox, "PasswordTextBox");
			this.PasswordTextBox.BackgroundImage = null;
			this.PasswordTextBox.ForeColor = System.Drawing.Color.Black;
			this.PasswordTextBox.Name = "PasswordTextBox";
			this.PasswordTextBox.TextChanged += new System.EventHandler(this.PasswordTextBox_TextChanged);
			this.PasswordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PasswordTextBox_KeyDown);
			// 
			// PasswordLabel
			// 
			this.PasswordLabel.AccessibleDescription = null;
			this.PasswordLabel.AccessibleName = null;
			resources.ApplyResources(this.PasswordLabel, "PasswordLabel");
			this.PasswordLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.PasswordLabel.DrawLine = false;
			this.PasswordLabel.EllipsisWord = false;
			this.PasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.PasswordLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.PasswordLabel.Image = null;
			this.PasswordLabel.ImageCount = -1;
			this.PasswordLabel.Name = "PasswordLabel";
			this.PasswordLabel.SecondImage = null;
			this.PasswordLabel.SetTransparency = false;
			this.PasswordLabel.Sizable = false;
			this.PasswordLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
			this.PasswordLabel.ThirdImage = null;
			this.PasswordLabel.ToolTipEnabled = true;
			// 
			// CheckPassword
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackgroundImage = null;
			this.Controls.Add(this.PasswordLabel);
			this.Controls.Add(this.EnterPasswordLabel);
			this.Controls.Add(this.PasswordTextBox);
			this.ExtendedButtonVisible = true;
			this.Icon = null;
			this.LeftButtonVisible = true;
			this.Name = "CheckPassword";
			this.RightButtonVisible = true;
			this.Shown += new System.EventHandler(this.CheckPassword_Shown);
			this.VisibleChanged += new System.EventHandler(this.CheckPassword_VisibleChanged);
			this.Controls.SetChildIndex(this.PasswordTextBox, 0);
			this.Controls.SetChildIndex(this.EnterPasswordLabel, 0);
			this.Controls.SetChildIndex(this.PasswordLabel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
