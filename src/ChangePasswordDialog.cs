/*
 * Lets the user change the stored password after proving the current one, and keeps only one such
 * dialog working at a time. The constructor asks PasswordFunctions whether another instance is
 * running, passing the shared wait handle by reference. The first instance builds its controls and
 * starts a background thread that waits on that handle. A later instance builds nothing, and its
 * Show and ShowDialog only signal the handle so the first instance's thread brings that window
 * forward. Closing or disposing sets isExiting and signals the handle so the thread leaves its
 * loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Framework.UIComponent;
using Framework.Library;
using Framework.Utility;
using Framework.PasswordCenter.Dialog.Resources;
using System.Threading;

namespace Framework.PasswordCenter.Dialog 
{
	/// <summary>
	/// Summary description for ChangePasswordDialog.
	/// </summary>
	public class ChangePasswordDialog : DialogTemplate
	{
		private bool isSingleInstance;

		private System.Threading.EventWaitHandle passwdMutex;

		private bool isExiting;

		private bool enableERProtection = false;

		private System.Threading.Thread waitEvent = null;

		#region
		private Framework.UIComponent.Label currentPasswordLabel;
		private Framework.UIComponent.Label newPasswordLabel;
		private Framework.UIComponent.Label confirmPasswordLabel;
		private Framework.UIComponent.Label hintLabel;
		private Framework.UIComponent.TextBox originalPasswordTextBox;
		private Framework.UIComponent.TextBox hintTextBox;
		private Framework.UIComponent.TextBox confirmPasswordTextBox;
		private Framework.UIComponent.TextBox newPasswordTextBox;
		private Framework.UIComponent.Label lengthLabel;


		private System.ComponentModel.IContainer components = null;
		#endregion

		public ChangePasswordDialog(bool protectER)
		{
			/* [3.0.3000.0] Single instance control.
			 * */
			try
			{
				isSingleInstance = !PasswordFunctions.isChangePasswordRunning(ref passwdMutex);
			}
			catch
			{
				// Any exception from the check makes this instance behave as a second launch: no
				// controls are built and the Show overloads only signal.
				isSingleInstance = false;
			}

			// Controls, handlers and the wait thread exist only on this path, so a second
			// instance's control fields stay null and it must never reach the base Show methods.
			if(isSingleInstance)
			{
				InitializeComponent();
				
				ExtendedButtonVisible = false;
				OnLeftButtonClick += new EventHandler(ChangePasswordDialog_OnLeftButtonClick);
				OnRightButtonClick += new EventHandler(ChangePasswordDialog_OnRightButtonClick);

				// OK stays disabled until newPasswordTextBox_TextChanged sees at least four
				// characters in each of the three password boxes.
				LeftButtonEnable = false;

				LeftButtonText = DialogStrings.OK;
				RightButtonText = DialogStrings.Cancel;
				
				enableERProtection = protectER;

				/* Release mutex after dispose
				 * */
				Disposed += new EventHandler(ChangePasswordDialog_Disposed);

				originalPasswordTextBox.Focus();

				/* Get ready to handle events.
				 * */
				waitEvent = new Thread(new ThreadStart(waitEventHandler));
				waitEvent.Name = "Password Center event wait thread";
				// The thread starts before the window handle exists; waitEventHandler ignores
				// signals until IsHandleCreated is true.
				waitEvent.Start();
			}
		}

		private void ChangePasswordDialog_Disposed(object sender, EventArgs e)
		{
			/* Trigger signal for event handler to exit. */
			isExiting = true;
			// The Cancel and OK paths call Dispose directly, so the exit signal is sent here as
			// well as from FormClosing.
			triggerPasswdMutex();
		}

		/// <summary>
		/// Runs on a background thread. Each signal brings the window, once it exists, to the front
		/// until isExiting is set. Afterwards the thread closes and clears the handle, so later
		/// triggers find it null.
		/// </summary>
		private void waitEventHandler()
		{
			if(passwdMutex != null)
			{	
				while(!isExiting)
				{
					// Blocks until a second launch or an exit request calls Set on the handle.
					passwdMutex.WaitOne();

					// Re-checked after waking because the signal may be the exit request from
					// Disposed or FormClosing. Before the window exists there is nothing to bring
					// forward, and goFront would create it on this thread.
					if(!isExiting && this.IsHandleCreated)
					{
						if(!this.InvokeRequired)
							this.goFront();
						else
						{
							try
							{
								// Marshals goFront to the UI thread; an ObjectDisposedException
								// means the form was disposed between the check and the call, and
								// is ignored.
								this.Invoke(new MethodInvoker(this.goFront));
							}
							catch (ObjectDisposedException) {}
						}
					}
				}
				
				passwdMutex.Close();
				passwdMutex = null;
			}
		}

		private void goFront()
		{
			Win32Lib.SetForegroundWindow(this.Handle);
		}

		public new void Show()
		{
			// A second instance never shows itself and only wakes the first instance's thread.
			if(isSingleInstance)
				base.Show();
			else
				triggerPasswdMutex();
		}

		public new DialogResult ShowDialog()
		{
			if(isSingleInstance)
				return base.ShowDialog();
			else
			{
				triggerPasswdMutex();
				// Callers of a second launch see the dialog as dismissed.
				return DialogResult.Cancel;
			}
		}

		public new DialogResult ShowDialog(IWin32Window w)
		{
			if(isSingleInstance)
				return base.ShowDialog(w);
			else
			{
				triggerPasswdMutex();
				return DialogResult.Cancel;
			}
		}	

		private void ChangePasswordDialog_OnRightButtonClick(object sender, EventArgs e)
		{
			this.Dispose();

		}

		private void ChangePasswordDialog_OnLeftButtonClick(object sender, EventArgs e)
		{
			InformationDialog mdlg;
			System.Windows.Forms.DialogResult res = DialogResult.OK;
			string errorMsg;

			// A wrong current password offers Retry or Cancel and returns before any new password
			// is created. Clearing the boxes on Retry also disables OK again, because every box is
			// wired to the same TextChanged handler.
			if (!PasswordManager.IsPasswordCorrect(originalPasswordTextBox.Text))
			{
				errorMsg = DialogStrings.PasswordIsIncorrect;
				mdlg = new InformationDialog(DialogStrings.PasswordIncorrect, errorMsg, ImageEnum.ERROR, ButtonEnum.RetryCancel, true);
				res = mdlg.ShowDialog();
				if (res == DialogResult.Cancel) 
				{
					this.Dispose();
				}
				else if (res == DialogResult.Retry)
				{
					originalPasswordTextBox.Text = "";
					hintTextBox.Text = "";
					confirmPasswordTextBox.Text = "";
					newPasswordTextBox.Text = "";		
					originalPasswordTextBox.Focus();
				}
				return;
			}			
			
			// Any result other than MISMATCH, INVALID or SUCCESS leaves mdlg null, so res keeps
			// its initial OK and the dialog is disposed without a message.
			switch (PasswordManager.CreateNewPassword(newPasswordTextBox.Text, confirmPasswordTextBox.Text, hintTextBox.Text, enableERProtection))
			{
				case PasswordManager.OpResult.MISMATCH:
					errorMsg = DialogStrings.PasswordNotMatch;
					mdlg = new InformationDialog(DialogStrings.PasswordMismatch, errorMsg, ImageEnum.ERROR, ButtonEnum.RetryCancel, false);
					break;
				case PasswordManager.OpResult.INVALID:
					errorMsg = DialogStrings.InvalidCharacter + "\n";
					errorMsg += DialogStrings.ValidCharacterFormat;
					mdlg = new InformationDialog(DialogStrings.WrongPassword, errorMsg, ImageEnum.ERROR, ButtonEnum.RetryCancel, false);
					break;
				case PasswordManager.OpResult.SUCCESS:
					if (enableERProtection)
					{
						// With ER protection on, the new password and hint are also passed to
						// SetHiddenPartPassHint after a successful change.
						PasswordFunctions.SetHiddenPartPassHint(newPasswordTextBox.Text, hintTextBox.Text);
					}
					errorMsg = DialogStrings.PasswordChanged;
					mdlg = new InformationDialog(DialogStrings.ChangePassword, errorMsg, ImageEnum.INFO, ButtonEnum.OK, false);
					break;
				default:
					mdlg = null;
					break;
			}
			if (mdlg != null)
				res = mdlg.ShowDialog();

			if (res == DialogResult.Cancel) 
			{
				this.Dispose();
			}
			else if (res == DialogResult.Retry)
			{
				originalPasswordTextBox.Text = "";
				hintTextBox.Text = "";
				confirmPasswordTextBox.Text = "";
				newPasswordTextBox.Text = "";		
				originalPasswordTextBox.Focus();
			}
			else if (res == DialogResult.OK)
			{
				this.Dispose();
			}
		}

		private void newPasswordTextBox_TextChanged(object sender, EventArgs e)
		{
			// The hint box also fires this handler but is not checked. For example, lengths 4, 3
			// and 4 keep OK disabled until the new password reaches four characters.
			if ((originalPasswordTextBox.Text.Length >= 4) && 
				(newPasswordTextBox.Text.Length >= 4) && 
				(confirmPasswordTextBox.Text.Length >= 4))
				this.LeftButtonEnable = true;				
			else
				this.LeftButtonEnable = false;

		}		

		private void ChangePasswordDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			/* Trigger signal for event handler to exit. */
			isExiting = true;
			triggerPasswdMutex();
		}

		/// <summary>
		/// The handle is null once the wait thread has closed it, and any exception from Set is
		/// swallowed, so repeated exit signals do no harm.
		/// </summary>
		private void triggerPasswdMutex()
		{
			try
			{
				if(passwdMutex != null)
				{	
					passwdMutex.Set();
				}
			}
			catch {}

		}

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
				// The wait thread closes the first instance's handle; a second launch closes its own.
				if (!isSingleInstance && passwdMutex != null)
				{
					passwdMutex.Close();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordDialog));
			this.currentPasswordLabel = new Framework.UIComponent.Label();
			this.newPasswordLabel = new Framework.UIComponent.Label();
			this.confirmPasswordLabel = new Framework.UIComponent.Label();
			this.hintLabel = new Framework.UIComponent.Label();
			this.originalPasswordTextBox = new Framework.UIComponent.TextBox();
			this.hintTextBox = new Framework.UIComponent.TextBox();
			this.confirmPasswordTextBox = new Framework.UIComponent.TextBox();
			this.newPasswordTextBox = new Framework.UIComponent.TextBox();
			this.lengthLabel = new Framework.UIComponent.Label();
			this.SuspendLayout();
			// 
			// currentPasswordLabel
			// 
			this.currentPasswordLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.currentPasswordLabel.DrawLine = false;
			this.currentPasswordLabel.EllipsisWord = false;
			this.currentPasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			resources.ApplyResources(this.currentPasswordLabel, "currentPasswordLabel");
			this.currentPasswordLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.currentPasswordLabel.Image = null;
			this.currentPasswordLabel.ImageCount = -1;
			this.currentPasswordLabel.Name = "currentPasswordLabel";
			this.currentPasswordLabel.SecondImage = null;
			this.currentPasswordLabel.SetTransparency = false;
			this.currentPasswordLabel.Sizable = false;
			this.currentPasswordLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
			this.currentPasswordLabel.ThirdImage = null;
			this.currentPasswordLabel.ToolTipEnabled = true;
			// 
			// newPasswordLabel
			// 
			this.newPasswordLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.newPasswordLabel.DrawLine = false;
			this.newPasswordLabel.EllipsisWord = false;
			this.newPasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			resources.ApplyResources(this.newPasswordLabel, "newPasswordLabel");
			this.newPasswordLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.newPasswordLabel.Image = null;
			this.newPasswordLabel.ImageCount = -1;
			this.newPasswordLabel.Name = "newPasswordLabel";
			this.newPasswordLabel.SecondImage = null;
			this.newPasswordLabel.SetTransparency = false;
			this.newPasswordLabel.Sizable = false;
			this.newPasswordLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
			this.newPasswordLabel.ThirdImage = null;
			this.newPasswordLabel.ToolTipEnabled = true;
			// 
			// confirmPasswordLabel
			// 
			this.confirmPasswordLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.confirmPasswordLabel.DrawLine = false;
			this.confirmPasswordLabel.EllipsisWord = false;
			this.confirmPasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			resources.ApplyResources(this.confirmPasswordLabel, "confirmPasswordLabel");
			this.confirmPasswordLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.confirmPasswordLabel.Image = null;
			this.confirmPasswordLabel.ImageCount = -1;
			this.confirmPasswordLabel.Name = "confirmPasswordLabel";
			this.confirmPasswordLabel.SecondImage = null;
			this.confirmPasswordLabel.SetTransparency = false;
			this.confirmPasswordLabel.Sizable = false;
			this.confirmPasswordLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
			this.confirmPasswordLabel.ThirdImage = null;
			this.confirmPasswordLabel.ToolTipEnabled = true;
			// 
			// hintLabel
			// 
			this.hintLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.hintLabel.DrawLine = false;
			this.hintLabel.EllipsisWord = false;
			this.hintLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			resources.ApplyResources(this.hintLabel, "hintLabel");
			this.hintLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.hintLabel.Image = null;
			this.hintLabel.ImageCount = -1;
			this.hintLabel.Name = "hintLabel";
			this.hintLabel.SecondImage = null;
			this.hintLabel.SetTransparency = false;
			this.hintLabel.Sizable = false;
			this.hintLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
			this.hintLabel.ThirdImage = null;
			this.hintLabel.ToolTipEnabled = true;
			// 
			// originalPasswordTextBox
			// 
			resources.ApplyResources(this.originalPasswordTextBox, "originalPasswordTextBox");
			this.originalPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.originalPasswordTextBox.Name = "originalPasswordTextBox";
			this.originalPasswordTextBox.TextChanged += new System.EventHandler(this.newPasswordTextBox_TextChanged);
			// 
			// hintTextBox
			// 
			resources.ApplyResources(this.hintTextBox, "hintTextBox");
			this.hintTextBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.hintTextBox.Name = "hintTextBox";
			this.hintTextBox.TextChanged += new System.EventHandler(this.newPasswordTextBox_TextChanged);
			// 
			// confirmPasswordTextBox
			// 
			resources.ApplyResources(this.confirmPasswordTextBox, "confirmPasswordTextBox");
			this.confirmPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
			this.confirmPasswordTextBox.TextChanged += new System.EventHandler(this.newPasswordTextBox_TextChanged);
			// 
			// newPasswordTextBox
			// 
			resources.ApplyResources(this.newPasswordTextBox, "newPasswordTextBox");
			this.newPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.newPasswordTextBox.Name = "newPasswordTextBox";
			this.newPasswordTextBox.TextChanged += new System.EventHandler(this.newPasswordTextBox_TextChanged);
			// 
			// lengthLabel
			// 
			this.lengthLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.lengthLabel.DrawLine = false;
			this.lengthLabel.EllipsisWord = false;
			this.lengthLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			resources.ApplyResources(this.lengthLabel, "lengthLabel");
			this.lengthLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(41)), ((System.Byte)(68)));
			this.lengthLabel.Image = null;
			this.lengthLabel.ImageCount = -1;
			this.lengthLabel.Name = "lengthLabel";
			this.lengthLabel.SecondImage = null;
			this.lengthLabel.SetTransparency = false;
			this.lengthLabel.Sizable = false;
			this.lengthLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
			this.lengthLabel.ThirdImage = null;
			this.lengthLabel.ToolTipEnabled = true;
			// 
			// ChangePasswordDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lengthLabel);
			this.Controls.Add(this.newPasswordTextBox);
			this.Controls.Add(this.confirmPasswordTextBox);
			this.Controls.Add(this.hintLabel);
			this.Controls.Add(this.confirmPasswordLabel);
			this.Controls.Add(this.originalPasswordTextBox);
			this.Controls.Add(this.newPasswordLabel);
			this.Controls.Add(this.currentPasswordLabel);
			this.Controls.Add(this.hintTextBox);
			this.ExtendedButtonVisible = true;
			this.LeftButtonVisible = true;
			this.MinimizeBox = false;
			this.Name = "ChangePasswordDialog";
			this.RightButtonVisible = true;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangePasswordDialog_FormClosing);
			this.Controls.SetChildIndex(this.hintTextBox, 0);
			this.Controls.SetChildIndex(this.currentPasswordLabel, 0);
			this.Controls.SetChildIndex(this.newPasswordLabel, 0);
			this.Controls.SetChildIndex(this.originalPasswordTextBox, 0);
			this.Controls.SetChildIndex(this.confirmPasswordLabel, 0);
			this.Controls.SetChildIndex(this.hintLabel, 0);
			this.Controls.SetChildIndex(this.confirmPasswordTextBox, 0);
			this.Controls.SetChildIndex(this.newPasswordTextBox, 0);
			this.Controls.SetChildIndex(this.lengthLabel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
