/*
 * Builds a password entry form on DialogTemplate. InitializeComponent creates two labels and a
 * text box from resources. InitDialog then hides the extended button and wires the left and right
 * buttons. Both of those handlers only dispose the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Framework.UIComponent;
namespace Framework.PasswordCenter.Dialog {
    public class EnterPasswordDialog : DialogTemplate {
        private Framework.UIComponent.Label titleLabel;
        private Framework.UIComponent.Label passwordLabel;
        private Framework.UIComponent.TextBox passwordTextBox;
        private IContainer components = null;
        public EnterPasswordDialog() {
            InitializeComponent();
            // InitDialog must run after InitializeComponent, which sets ExtendedButtonVisible to
            // true. Calling it first would leave the extended button shown.
            InitDialog();
            passwordTextBox.Focus();
        }
        private void InitDialog() {
            this.ExtendedButtonVisible = false;
            this.OnLeftButtonClick += new EventHandler(EnterPasswordDialog_OnLeftButtonClick);
            this.OnRightButtonClick += new EventHandler(EnterPasswordDialog_OnRightButtonClick);
        }
        private void EnterPasswordDialog_OnRightButtonClick(object sender, EventArgs e) {
            this.Dispose();
        }
        private void EnterPasswordDialog_OnLeftButtonClick(object sender, EventArgs e) {
            this.Dispose();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterPasswordDialog));
            this.titleLabel = new Framework.UIComponent.Label();
            this.passwordLabel = new Framework.UIComponent.Label();
            this.passwordTextBox = new Framework.UIComponent.TextBox();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.titleLabel.DrawLine = false;
            this.titleLabel.EllipsisWord = false;
            this.titleLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.titleLabel.Image = null;
            this.titleLabel.ImageCount = -1;
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.SecondImage = null;
            this.titleLabel.SetTransparency = false;
            this.titleLabel.Sizable = false;
            this.titleLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.titleLabel.ThirdImage = null;
            this.titleLabel.ToolTipEnabled = true;
            // 
            // passwordLabel
            // 
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.passwordLabel.DrawLine = false;
            this.passwordLabel.EllipsisWord = false;
            this.passwordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.passwordLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.passwordLabel.Image = null;
            this.passwordLabel.ImageCount = -1;
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.SecondImage = null;
            this.passwordLabel.SetTransparency = false;
            this.passwordLabel.Sizable = false;
            this.passwordLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.passwordLabel.ThirdImage = null;
            this.passwordLabel.ToolTipEnabled = true;
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.passwordTextBox.Name = "passwordTextBox";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.passwordTextBox);
            this.ExtendedButtonVisible = true;
            this.LeftButtonVisible = true;
            this.MinimizeBox = false;
            this.Name = "EnterPasswordDialog";
            this.RightButtonVisible = true;
            this.Controls.SetChildIndex(this.passwordTextBox, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.passwordLabel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
