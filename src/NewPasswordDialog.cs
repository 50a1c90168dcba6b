/*
 * Runs a modal dialog for creating a new password, with a confirmation field and a hint field,
 * built on DialogTemplate's left (OK) and right (Cancel) buttons. OK is enabled only once both
 * password fields hold at least four characters. Pressing it sends the three texts and the
 * recovery-protection flag to PasswordManager.CreateNewPassword, then shows a success or an error
 * dialog. The install state decides which of the two checkboxes is shown, and a brand value from
 * the registry picks the recovery checkbox text. enableERProtection follows the recovery checkbox
 * and is read only when OK is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Framework.UIComponent;
using Framework.PasswordCenter.Dialog;
using Framework.PasswordCenter.Dialog.Resources;
using Framework.Library;
using Framework.Utility;

namespace Framework.PasswordCenter.Dialog
{
    public class NewPasswordDialog : DialogTemplate
    {
        /// <summary>
        /// Raised with the recovery checkbox's new checked state each time that box changes.
        /// </summary>
        public event PasswordSetupDialog.StateChangeEventHandler OnCheckedStateChange;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read once in the constructor and used only to choose which checkbox stays visible.
        /// </summary>
        Library.Enum.eAPInstallState installState;

        private Framework.UIComponent.Label newPasswordLabel;
        private Framework.UIComponent.Label confirmPasswordLabel;
        private Framework.UIComponent.Label hintLabel;
        private Framework.UIComponent.TextBox newPasswordTextBox;
        private Framework.UIComponent.TextBox confirmPasswordTextBox;
        private Framework.UIComponent.TextBox hintTextBox;
        private Framework.UIComponent.Label lengthLabel;
        private Framework.UIComponent.CheckBox eLockCheckBox;
        private Framework.UIComponent.CheckBox eRecoveryCheckBox;
        /// <summary>
        /// Mirrors the recovery checkbox; it is passed to CreateNewPassword and decides whether the
        /// hidden-part hint is also written after a successful create.
        /// </summary>
        private bool enableERProtection = false;

        public NewPasswordDialog(bool protectER)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            newPasswordTextBox.TabIndex = 0;
            this.enableERProtection = protectER;

            // Overrides the true set in InitializeComponent, so the extended button stays hidden.
            ExtendedButtonVisible = false;
            LeftButtonEnable = false;
            LeftButtonText = DialogStrings.OK;
            RightButtonText = DialogStrings.Cancel;
            // These values are set before the CheckedChanged handlers below are attached, so they
            // raise neither the lock handler nor OnCheckedStateChange.
            eLockCheckBox.Checked = true;
            eRecoveryCheckBox.Checked = protectER;
            this.OnLeftButtonClick += new EventHandler(NewPasswordDialog_OnOKButtonClick);
            this.OnRightButtonClick += new EventHandler(NewPasswordDialog_OnCancelButtonClick);
            newPasswordTextBox.TextChanged += new EventHandler(newPasswordTextBox_TextChanged);
            eLockCheckBox.CheckedChanged += new EventHandler(eLockCheckBox_CheckedChanged);


            eRecoveryCheckBox.CheckedChanged += new EventHandler(eRecoveryCheckBox_CheckedChanged);
            newPasswordTextBox.Focus();

            //// 安装状态
            //// 1 - eLock；2 - eRecovery；3 - eLock + eRecovery
            installState = PasswordFunctions.IsInstalleLockeRy();

            // Any other install state leaves both checkboxes visible at their designer positions.
            if (installState == Library.Enum.eAPInstallState.eLockInstalled)
            {
                this.eRecoveryCheckBox.Visible = false;
            }
            else if (installState == Library.Enum.eAPInstallState.eRecoveryInstalled)
            {
                this.eLockCheckBox.Visible = false;
                // The recovery box takes the hidden lock box's position so no gap is left.
                this.eRecoveryCheckBox.Location = this.eLockCheckBox.Location;
            }

            // Brands not listed here keep the text that InitializeComponent loads from resources.
            if (ETFRegistryConfig.HKLM.Brand == Library.Enum.ACERBRANDENUM.PACKBELL)
            {
                this.eRecoveryCheckBox.Text = DialogStrings.eRecoveryCheckBoxText;
            }
            else if (ETFRegistryConfig.HKLM.Brand == Library.Enum.ACERBRANDENUM.EMACHINES)
            {
                this.eRecoveryCheckBox.Text = DialogStrings.eRecoveryCheckBoxText1;
            }
            else if (ETFRegistryConfig.HKLM.Brand == Library.Enum.ACERBRANDENUM.GATEWAY)
            {
                this.eRecoveryCheckBox.Text = DialogStrings.eRecoveryCheckBoxText2;
            }
        }

        void eRecoveryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.OnCheckedStateChange != null)
            {
                this.OnCheckedStateChange(sender, new StateEventArgs(this.eRecoveryCheckBox.Checked));
            }
            this.enableERProtection = this.eRecoveryCheckBox.Checked;
        }

        void eLockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the lock option on: any uncheck is undone at once, which raises this handler
            // once more with no further change.
            eLockCheckBox.Checked = true;
        }


        void newPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            // Also attached to confirmPasswordTextBox in InitializeComponent, so an edit in either
            // field re-checks both; e.g. "abcd" with "abc" keeps OK disabled. Whether the two
            // fields match is checked later by CreateNewPassword.
            if (newPasswordTextBox.Text.Length >= 4 && confirmPasswordTextBox.Text.Length >= 4)
                LeftButtonEnable = true;
            else
                LeftButtonEnable = false;
        }

        private void NewPasswordDialog_OnCancelButtonClick(object sender, EventArgs e)
        {
            //对话框关闭
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Dispose();
        }

        private void NewPasswordDialog_OnOKButtonClick(object sender, EventArgs e)
        {
            //创建新密码
            PasswordManager.OpResult ret = PasswordManager.CreateNewPassword(newPasswordTextBox.Text, confirmPasswordTextBox.Text, hintTextBox.Text, this.enableERProtection);

            // Both stay empty for results other than MISMATCH or INVALID, so the error dialog then
            // shows no title or text.
            string stitle = "";    //信息提示框标题栏信息
            string sinfo = "";     //信息提示框内容
            //返回值为0，创建新密码成功
            if (ret == PasswordManager.OpResult.SUCCESS)
            {
                if (this.enableERProtection == true)
                {
                    // Runs only after a successful create and only when recovery protection is on.
                    PasswordFunctions.SetHiddenPartPassHint(this.newPasswordTextBox.Text, this.hintTextBox.Text);
                }
                sinfo = DialogStrings.PasswordCreated;
                InformationDialog dialog = new InformationDialog(DialogStrings.CreatePassword, sinfo, ImageEnum.INFO, ButtonEnum.OK, false);
                dialog.ShowDialog();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Dispose();
            }
            else
            {
                //返回值为各种创建新密码失败的错误号
                switch (ret)
                {
                    case PasswordManager.OpResult.MISMATCH:
                        stitle = DialogStrings.PasswordMismatch;
                        sinfo = DialogStrings.PasswordNotMatch;
                        break;
                    case PasswordManager.OpResult.INVALID:
                        stitle = DialogStrings.WrongPassword;
                        sinfo = DialogStrings.InvalidCharacter + "\n" + DialogStrings.ValidCharacterFormat;
                        break;
                    default:
                        break;
                }

                //调用对话框告知用户密码设置的是否符合要求
                InformationDialog dialog = new InformationDialog(stitle, sinfo, ImageEnum.ERROR, ButtonEnum.RetryCancel, false);
                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                // Cancel closes this dialog without setting its DialogResult; a result other than
                // Cancel or Retry leaves it open unchanged.
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    //触发对话框按钮后关闭对话框
                    this.Dispose();
                }
                else if (result == System.Windows.Forms.DialogResult.Retry)
                {
                    //若按钮为“重试”，则将文本编辑框中的内容清空
                    this.newPasswordTextBox.Text = "";
                    // Clearing the fields fires TextChanged, which disables OK again until both
                    // password fields are refilled.
                    this.confirmPasswordTextBox.Text = "";
                    this.hintTextBox.Text = "";
                    this.newPasswordTextBox.Focus();
                }
            }
        }


        


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates each control and applies its localized text, size and position from the resource
        /// file before adding it to the form. Each SetChildIndex call moves its control to index 0,
        /// so eRecoveryCheckBox ends up in front.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPasswordDialog));
            this.newPasswordLabel = new Framework.UIComponent.Label();
            this.confirmPasswordLabel = new Framework.UIComponent.Label();
            this.hintLabel = new Framework.UIComponent.Label();
            this.newPasswordTextBox = new Framework.UIComponent.TextBox();
            this.confirmPasswordTextBox = new Framework.UIComponent.TextBox();
            this.hintTextBox = new Framework.UIComponent.TextBox();
            this.lengthLabel = new Framework.UIComponent.Label();
            this.eLockCheckBox = new Framework.UIComponent.CheckBox();
            this.eRecoveryCheckBox = new Framework.UIComponent.CheckBox();
            this.SuspendLayout();
            // 
            // newPasswordLabel
            // 
            this.newPasswordLabel.AccessibleDescription = null;
            this.newPasswordLabel.AccessibleName = null;
            resources.ApplyResources(this.newPasswordLabel, "newPasswordLabel");
            this.newPasswordLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.newPasswordLabel.DrawLine = false;
            this.newPasswordLabel.EllipsisWord = false;
            this.newPasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.newPasswordLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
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
            this.confirmPasswordLabel.AccessibleDescription = null;
            this.confirmPasswordLabel.AccessibleName = null;
            resources.ApplyResources(this.confirmPasswordLabel, "confirmPasswordLabel");
            this.confirmPasswordLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.confirmPasswordLabel.DrawLine = false;
            this.confirmPasswordLabel.EllipsisWord = false;
            this.confirmPasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.confirmPasswordLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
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
            this.hintLabel.AccessibleDescription = null;
            this.hintLabel.AccessibleName = null;
            resources.ApplyResources(this.hintLabel, "hintLabel");
            this.hintLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.hintLabel.DrawLine = false;
            this.hintLabel.EllipsisWord = false;
            this.hintLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.hintLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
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
            // newPasswordTextBox
            // 
            this.newPasswordTextBox.AccessibleDescription = null;
            this.newPasswordTextBox.AccessibleName = null;
            resources.ApplyResources(this.newPasswordTextBox, "newPasswordTextBox");
            this.newPasswordTextBox.BackgroundImage = null;
            this.newPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.newPasswordTextBox.Name = "newPasswordTextBox";
            this.newPasswordTextBox.TextChanged += new System.EventHandler(this.newPasswordTextBox_TextChanged);
            // 
            // confirmPasswordTextBox
            // 
            this.confirmPasswordTextBox.AccessibleDescription = null;
            this.confirmPasswordTextBox.AccessibleName = null;
            resources.ApplyResources(this.confirmPasswordTextBox, "confirmPasswordTextBox");
            this.confirmPasswordTextBox.BackgroundImage = null;
            this.confirmPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            this.confirmPasswordTextBox.TextChanged += new System.EventHandler(this.newPasswordTextBox_TextChanged);
            // 
            // hintTextBox
            // 
            this.hintTextBox.AccessibleDescription = null;
            this.hintTextBox.AccessibleName = null;
            resources.ApplyResources(this.hintTextBox, "hintTextBox");
            this.hintTextBox.BackgroundImage = null;
            this.hintTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.hintTextBox.Name = "hintTextBox";
            // 
            // lengthLabel
            // 
            this.lengthLabel.AccessibleDescription = null;
            this.lengthLabel.AccessibleName = null;
            resources.ApplyResources(this.lengthLabel, "lengthLabel");
            this.lengthLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lengthLabel.DrawLine = false;
            this.lengthLabel.EllipsisWord = false;
            this.lengthLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lengthLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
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
            // eLockCheckBox
            // 
            this.eLockCheckBox.AccessibleDescription = null;
            this.eLockCheckBox.AccessibleName = null;
            resources.ApplyResources(this.eLockCheckBox, "eLockCheckBox");
            this.eLockCheckBox.AutoResize = false;
            this.eLockCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.eLockCheckBox.BackgroundImage = null;
            this.eLockCheckBox.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.eLockCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.eLockCheckBox.Name = "eLockCheckBox";
            this.eLockCheckBox.UseVisualStyleBackColor = true;
            // 
            // eRecoveryCheckBox
            // 
            this.eRecoveryCheckBox.AccessibleDescription = null;
            this.eRecoveryCheckBox.AccessibleName = null;
            resources.ApplyResources(this.eRecoveryCheckBox, "eRecoveryCheckBox");
            this.eRecoveryCheckBox.AutoResize = false;
            this.eRecoveryCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.eRecoveryCheckBox.BackgroundImage = null;
            this.eRecoveryCheckBox.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.eRecoveryCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.eRecoveryCheckBox.Name = "eRecoveryCheckBox";
            this.eRecoveryCheckBox.UseVisualStyleBackColor = true;
            // 
            // NewPasswordDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = null;
            this.Controls.Add(this.eRecoveryCheckBox);
            this.Controls.Add(this.eLockCheckBox);
            this.Controls.Add(this.lengthLabel);
            this.Controls.Add(this.hintTextBox);
            this.Controls.Add(this.confirmPasswordTextBox);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.newPasswordLabel);
            this.Controls.Add(this.confirmPasswordLabel);
            this.Controls.Add(this.newPasswordTextBox);
            this.ExtendedButtonVisible = true;
            this.Font = null;
            this.Icon = null;
            this.LeftButtonVisible = true;
            this.MinimizeBox = false;
            this.Name = "NewPasswordDialog";
            this.RightButtonVisible = true;
            this.Controls.SetChildIndex(this.newPasswordTextBox, 0);
            this.Controls.SetChildIndex(this.confirmPasswordLabel, 0);
            this.Controls.SetChildIndex(this.newPasswordLabel, 0);
            this.Controls.SetChildIndex(this.hintLabel, 0);
            this.Controls.SetChildIndex(this.confirmPasswordTextBox, 0);
            this.Controls.SetChildIndex(this.hintTextBox, 0);
            this.Controls.SetChildIndex(this.lengthLabel, 0);
            this.Controls.SetChildIndex(this.eLockCheckBox, 0);
            this.Controls.SetChildIndex(this.eRecoveryCheckBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
