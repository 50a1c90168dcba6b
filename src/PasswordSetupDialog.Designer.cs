namespace Framework.PasswordCenter.Dialog
{
    partial class PasswordSetupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The wait thread closes the first instance's handle; a second launch closes its own.
            if (disposing && !isSingleInstance && passwdMutex != null)
            {
                passwdMutex.Close();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordSetupDialog));
            this.eLockTitleLabel = new Framework.UIComponent.Label();
            this.eRecoveryLabel = new Framework.UIComponent.Label();
            this.pwdProtectionLabel = new Framework.UIComponent.Label();
            this.linePanel = new System.Windows.Forms.Panel();
            this.eLockPictureBox = new Framework.UIComponent.PictureBox();
            this.eRecoveryPictureBox = new Framework.UIComponent.PictureBox();
            this.eLockNameLabel = new Framework.UIComponent.Label();
            this.eRecoveryNameLabel = new Framework.UIComponent.Label();
            this.enableButton = new Framework.UIComponent.Button();
            ((System.ComponentModel.ISupportInitialize)(this.eLockPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eRecoveryPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // eLockTitleLabel
            // 
            this.eLockTitleLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.eLockTitleLabel.DrawLine = false;
            this.eLockTitleLabel.EllipsisWord = false;
            this.eLockTitleLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.eLockTitleLabel, "eLockTitleLabel");
            this.eLockTitleLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.eLockTitleLabel.Image = null;
            this.eLockTitleLabel.ImageCount = -1;
            this.eLockTitleLabel.Name = "eLockTitleLabel";
            this.eLockTitleLabel.SecondImage = null;
            this.eLockTitleLabel.SetTransparency = false;
            this.eLockTitleLabel.Sizable = false;
            this.eLockTitleLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.eLockTitleLabel.ThirdImage = null;
            this.eLockTitleLabel.ToolTipEnabled = true;
            // 
            // eRecoveryLabel
            // 
            this.eRecoveryLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.eRecoveryLabel.DrawLine = false;
            this.eRecoveryLabel.EllipsisWord = false;
            this.eRecoveryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.eRecoveryLabel, "eRecoveryLabel");
            this.eRecoveryLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.eRecoveryLabel.Image = null;
            this.eRecoveryLabel.ImageCount = -1;
            this.eRecoveryLabel.Name = "eRecoveryLabel";
            this.eRecoveryLabel.SecondImage = null;
            this.eRecoveryLabel.SetTransparency = false;
            this.eRecoveryLabel.Sizable = false;
            this.eRecoveryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.eRecoveryLabel.ThirdImage = null;
            this.eRecoveryLabel.ToolTipEnabled = true;
            // 
            // pwdProtectionLabel
            // 
            this.pwdProtectionLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pwdProtectionLabel.DrawLine = false;
            this.pwdProtectionLabel.EllipsisWord = false;
            this.pwdProtectionLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.pwdProtectionLabel, "pwdProtectionLabel");
            this.pwdProtectionLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.pwdProtectionLabel.Image = null;
            this.pwdProtectionLabel.ImageCount = -1;
            this.pwdProtectionLabel.Name = "pwdProtectionLabel";
            this.pwdProtectionLabel.SecondImage = null;
            this.pwdProtectionLabel.SetTransparency = false;
            this.pwdProtectionLabel.Sizable = false;
            this.pwdProtectionLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.pwdProtectionLabel.ThirdImage = null;
            this.pwdProtectionLabel.ToolTipEnabled = true;
            // 
            // linePanel
            // 
            this.linePanel.BackColor = System.Drawing.Color.FromArgb(38, 81, 102);
            resources.ApplyResources(this.linePanel, "linePanel");
            this.linePanel.Name = "linePanel";
            // 
            // eLockPictureBox
            // 
            this.eLockPictureBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.eLockPictureBox, "eLockPictureBox");
            this.eLockPictureBox.Name = "eLockPictureBox";
            this.eLockPictureBox.SetTransparency = false;
            this.eLockPictureBox.TabStop = false;
            // 
            // eRecoveryPictureBox
            // 
            this.eRecoveryPictureBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.eRecoveryPictureBox, "eRecoveryPictureBox");
            this.eRecoveryPictureBox.Name = "eRecoveryPictureBox";
            this.eRecoveryPictureBox.SetTransparency = false;
            this.eRecoveryPictureBox.TabStop = false;
            // 
            // eLockNameLabel
            // 
            this.eLockNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.eLockNameLabel.DrawLine = false;
            this.eLockNameLabel.EllipsisWord = false;
            this.eLockNameLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.eLockNameLabel, "eLockNameLabel");
            this.eLockNameLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.eLockNameLabel.Image = null;
            this.eLockNameLabel.ImageCount = -1;
            this.eLockNameLabel.Name = "eLockNameLabel";
            this.eLockNameLabel.SecondImage = null;
            this.eLockNameLabel.SetTransparency = false;
            this.eLockNameLabel.Sizable = false;
            this.eLockNameLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.eLockNameLabel.ThirdImage = null;
            this.eLockNameLabel.ToolTipEnabled = true;
            // 
            // eRecoveryNameLabel
            // 
            this.eRecoveryNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.eRecoveryNameLabel.DrawLine = false;
            this.eRecoveryNameLabel.EllipsisWord = false;
            this.eRecoveryNameLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.eRecoveryNameLabel, "eRecoveryNameLabel");
            this.eRecoveryNameLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.eRecoveryNameLabel.Image = null;
            this.eRecoveryNameLabel.ImageCount = -1;
            this.eRecoveryNameLabel.Name = "eRecoveryNameLabel";
            this.eRecoveryNameLabel.SecondImage = null;
            this.eRecoveryNameLabel.SetTransparency = false;
            this.eRecoveryNameLabel.Sizable = false;
            this.eRecoveryNameLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.eRecoveryNameLabel.ThirdImage = null;
            this.eRecoveryNameLabel.ToolTipEnabled = true;
            // 
            // enableButton
            // 
            this.enableButton.AutoResizeWithText = true;
            this.enableButton.ButtonIcon = null;
            this.enableButton.DisableTextColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.enableButton.DocksOnTranslucentParent = false;
            this.enableButton.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.enableButton, "enableButton");
            this.enableButton.ForeColor = System.Drawing.Color.White;
            this.enableButton.Name = "enableButton";
            this.enableButton.SetTransparency = false;
            this.enableButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.enableButton.UseVisualStyleBackColor = true;
            this.enableButton.Click += new System.EventHandler(this.enableButton_Click);
            // 
            // PasswordSetupDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.Controls.Add(this.enableButton);
            this.Controls.Add(this.eRecoveryNameLabel);
            this.Controls.Add(this.eLockNameLabel);
            this.Controls.Add(this.eRecoveryPictureBox);
            this.Controls.Add(this.eLockPictureBox);
            this.Controls.Add(this.linePanel);
            this.Controls.Add(this.pwdProtectionLabel);
            this.Controls.Add(this.eRecoveryLabel);
            this.Controls.Add(this.eLockTitleLabel);
            this.ExtendedButtonVisible = true;
            this.LeftButtonVisible = true;
            this.MinimizeBox = false;
            this.Name = "PasswordSetupDialog";
            this.RightButtonVisible = true;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PasswordSetupDialog_FormClosing);
            this.Controls.SetChildIndex(this.eLockTitleLabel, 0);
            this.Controls.SetChildIndex(this.eRecoveryLabel, 0);
            this.Controls.SetChildIndex(this.pwdProtectionLabel, 0);
            this.Controls.SetChildIndex(this.linePanel, 0);
            this.Controls.SetChildIndex(this.eLockPictureBox, 0);
            this.Controls.SetChildIndex(this.eRecoveryPictureBox, 0);
            this.Controls.SetChildIndex(this.eLockNameLabel, 0);
            this.Controls.SetChildIndex(this.eRecoveryNameLabel, 0);
            this.Controls.SetChildIndex(this.enableButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.eLockPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eRecoveryPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Framework.UIComponent.Label eLockTitleLabel;
        private Framework.UIComponent.Label eRecoveryLabel;
        private Framework.UIComponent.Label pwdProtectionLabel;
        private System.Windows.Forms.Panel linePanel;
        private Framework.UIComponent.PictureBox eLockPictureBox;
        private Framework.UIComponent.PictureBox eRecoveryPictureBox;
        private Framework.UIComponent.Label eLockNameLabel;
        private Framework.UIComponent.Label eRecoveryNameLabel;
        private Framework.UIComponent.Button enableButton;
    }
}
