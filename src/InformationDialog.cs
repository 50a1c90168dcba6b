/*
 * Shows a message-box style dialog built on DialogTemplate. The constructor fills in the title,
 * the message, an icon matched to the display DPI and a button layout. SetButton maps each
 * ButtonEnum value to button captions and click handlers. Each handler turns the clicked button's
 * caption back into a DialogResult by comparing it with the same localized DialogStrings values,
 * then disposes the form. An optional link-style label opens a nested dialog with the stored
 * password hint and passes Cancel or Retry back as this dialog's result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Framework.PasswordCenter.Dialog.Resources;
using Framework.UIComponent;
using Framework.Utility;
namespace Framework.PasswordCenter.Dialog {
    public class InformationDialog : DialogTemplate {
        private System.Windows.Forms.PictureBox pictureBox;
        private Framework.UIComponent.Label infoLabel;
        private Framework.UIComponent.Label forgetPasswordLabel;
        private IContainer components = null;
        /// <summary>
        /// InitializeComponent must come first: it creates the controls and makes all three buttons
        /// visible, and SetButton then hides the ones a layout does not use.
        /// </summary>
        public InformationDialog(string title, string msg, ImageEnum icon, ButtonEnum buttons, bool showLabel) {
            InitializeComponent();
            forgetPasswordLabel.Visible = showLabel;
            Text = title;
            infoLabel.Text = msg;
            SetImage(icon);
            SetButton(buttons);
        }
        private void SetImage(ImageEnum icon) {
            // With AutoScaleMode set to Dpi, X holds the current DPI. For example, 96 picks the
            // standard image, while any other value, such as 120 or 144, picks the 120 variant.
            int currentDPI = (int)CurrentAutoScaleDimensions.ToPointF().X;
            // An ImageEnum value with no case here leaves pictureBox.Image unchanged.
            switch (icon) {
                case ImageEnum.ERROR:
                    pictureBox.Image = currentDPI == 96 ? DialogRes.Error : DialogRes.error_120;
                    break;
                case ImageEnum.HELP:
                    pictureBox.Image = currentDPI == 96 ? DialogRes.Help : DialogRes.Help_120;
                    break;
                case ImageEnum.INFO:
                    pictureBox.Image = currentDPI == 96 ? DialogRes.Info : DialogRes.Infomation_120;
                    break;
                case ImageEnum.WARNING:
                    pictureBox.Image = currentDPI == 96 ? DialogRes.Warning : DialogRes.warning_120;
                    break;
            }
        }
        /// <summary>
        /// Yes/No/Cancel is the only layout that uses the extended button. The other three layouts
        /// hide it, and OK also hides the left button so that only the right button remains.
        /// </summary>
        private void SetButton(ButtonEnum buttons) {
            switch (buttons) {
                case ButtonEnum.YesNoCancel:
                    ExtendedButtonText = DialogStrings.Yes;
                    LeftButtonText = DialogStrings.No;
                    RightButtonText = DialogStrings.Cancel;
                    OnExtendedButtonClick += new EventHandler(InformationDialog_OnExtendedButtonClick);
                    OnLeftButtonClick += new EventHandler(InformationDialog_OnLeftButtonClick);
                    OnRightButtonClick += new EventHandler(InformationDialog_OnRightButtonClick);
                    break;
                case ButtonEnum.RetryCancel:
                    ExtendedButtonVisible = false;
                    LeftButtonText = DialogStrings.Retry;
                    RightButtonText = DialogStrings.Cancel;
                    OnLeftButtonClick += new EventHandler(InformationDialog_OnLeftButtonClick);
                    OnRightButtonClick += new EventHandler(InformationDialog_OnRightButtonClick);
                    break;
                case ButtonEnum.OKCancel:
                    ExtendedButtonVisible = false;
                    LeftButtonText = DialogStrings.OK;
                    RightButtonText = DialogStrings.Cancel;
                    OnLeftButtonClick += new EventHandler(InformationDialog_OnLeftButtonClick);
                    OnRightButtonClick += new EventHandler(InformationDialog_OnRightButtonClick);
                    break;
                case ButtonEnum.OK:
                    ExtendedButtonVisible = false;
                    LeftButtonVisible = false;
                    RightButtonText = DialogStrings.OK;
                    OnRightButtonClick += new EventHandler(InformationDialog_OnRightButtonClick);
                    break;
            }
        }
        /// <summary>
        /// OK maps to DialogResult.OK and Cancel to Cancel; any other caption leaves DialogResult
        /// as it was. This works because SetButton assigned the captions from the same
        /// DialogStrings properties, so ordinal equality matches.
        /// </summary>
        private void InformationDialog_OnRightButtonClick(object sender, EventArgs e) {
            if (RightButtonText.Equals(DialogStrings.OK)) {
                this.DialogResult = DialogResult.OK;
            } else if (RightButtonText.Equals(DialogStrings.Cancel)) {
                this.DialogResult = DialogResult.Cancel;
            }
            Dispose();
        }
        /// <summary>
        /// No, Retry and OK are the three left captions that SetButton can assign.
        /// </summary>
        private void InformationDialog_OnLeftButtonClick(object sender, EventArgs e) {
            if (LeftButtonText.Equals(DialogStrings.No)) {
                this.DialogResult = DialogResult.No;
            } else if (LeftButtonText.Equals(DialogStrings.Retry)) {
                this.DialogResult = DialogResult.Retry;
            } else if (LeftButtonText.Equals(DialogStrings.OK)) {
                this.DialogResult = DialogResult.OK;
            }
            Dispose();
        }
        /// <summary>
        /// This handler is attached only for YesNoCancel, so it always yields Yes.
        /// </summary>
        private void InformationDialog_OnExtendedButtonClick(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Yes;
            Dispose();
        }
        /// <summary>
        /// The cursor is set on the whole form, not on the label; MouseLeave restores it.
        /// </summary>
        private void forgetPasswordLabel_MouseHover(object sender, EventArgs e) {
            this.Cursor = Cursors.Hand;
        }
        private void forgetPasswordLabel_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }
        private void forgetPasswordLabel_MouseClick(object sender, MouseEventArgs e) {
            // The nested dialog uses Retry/Cancel buttons and hides its own hint label, so it
            // cannot open a further nested dialog.
            InformationDialog dlg = new InformationDialog(DialogStrings.PasswordHint, DialogStrings.PasswordHint + " : " + PasswordManager.ReadPasswordHint(PasswordManager.Target.ApplicationLogon), ImageEnum.INFO, ButtonEnum.RetryCancel, false);
            DialogResult res = dlg.ShowDialog();
            // When this form is shown with ShowDialog, setting DialogResult closes it with that
            // value. Any other nested result leaves this dialog open.
            if (res == DialogResult.Cancel) {
                this.DialogResult = DialogResult.Cancel;
            } else if (res == DialogResult.Retry) {
                this.DialogResult = DialogResult.Retry;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InformationDialog));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.infoLabel = new Framework.UIComponent.Label();
            this.forgetPasswordLabel = new Framework.UIComponent.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // infoLabel
            // 
            resources.ApplyResources(this.infoLabel, "infoLabel");
            this.infoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.infoLabel.DrawLine = false;
            this.infoLabel.EllipsisWord = false;
            this.infoLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.infoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.infoLabel.Image = null;
            this.infoLabel.ImageCount = -1;
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.SecondImage = null;
            this.infoLabel.SetTransparency = false;
            this.infoLabel.Sizable = false;
            this.infoLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.infoLabel.ThirdImage = null;
            // 
            // forgetPasswordLabel
            // 
            resources.ApplyResources(this.forgetPasswordLabel, "forgetPasswordLabel");
            this.forgetPasswordLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.forgetPasswordLabel.DrawLine = false;
            this.forgetPasswordLabel.EllipsisWord = false;
            this.forgetPasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.forgetPasswordLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(137)))), ((int)(((byte)(254)))));
            this.forgetPasswordLabel.Image = null;
            this.forgetPasswordLabel.ImageCount = -1;
            this.forgetPasswordLabel.Name = "forgetPasswordLabel";
            this.forgetPasswordLabel.SecondImage = null;
            this.forgetPasswordLabel.SetTransparency = false;
            this.forgetPasswordLabel.Sizable = false;
            this.forgetPasswordLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.forgetPasswordLabel.ThirdImage = null;
            this.forgetPasswordLabel.MouseLeave += new System.EventHandler(this.forgetPasswordLabel_MouseLeave);
            this.forgetPasswordLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.forgetPasswordLabel_MouseClick);
            this.forgetPasswordLabel.MouseHover += new System.EventHandler(this.forgetPasswordLabel_MouseHover);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.forgetPasswordLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.infoLabel);
            this.ExtendedButtonVisible = true;
            this.LeftButtonVisible = true;
            this.MinimizeBox = false;
            this.Name = "InformationDialog";
            this.RightButtonVisible = true;
            this.ShowInTaskbar = false;
            this.Controls.SetChildIndex(this.infoLabel, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.forgetPasswordLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
