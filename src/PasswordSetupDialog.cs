/*
 * Shows the password setup window for the eLock and eRecovery features, draws a Yes/No badge
 * beside each installed feature, and lets the user turn eRecovery protection on or off. The
 * constructor asks PasswordFunctions whether another instance is running. If none is, it builds
 * the controls and starts a thread that blocks on the shared wait handle. If one is, the new
 * instance stays hidden and its Show calls only signal the handle, so the running window comes to
 * the front. The protection flag starts from the registry and the launch arguments, changes
 * through the enable button or the new-password dialog's event, and is saved to HKLM by
 * setEnableProtection. Closing or disposing sets isExiting before signalling the handle, which
 * lets the wait thread leave its loop and close the handle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Framework.Library;
using Framework.Library.Enum;
using Framework.PasswordCenter;
using Microsoft.Win32;


using Framework.PasswordCenter.Dialog.Resources;
using Framework.UIComponent;
using Framework.Utility;


namespace Framework.PasswordCenter.Dialog
{
    public partial class PasswordSetupDialog : Framework.UIComponent.DialogTemplate
    {
        #region Members

        #region UI

        /// <summary>
        /// Decides whether the right button opens the create or the change dialog and which caption
        /// it shows; the constructor overwrites it with its op argument.
        /// </summary>
        private PasswordOperation operation = PasswordOperation.Create;
        /// <summary>
        /// Minimum width of the badge's middle band in pixels. DrawProtectionState only ever raises
        /// it to the measured text width plus one, so once a wider "Yes"/"No" has been measured,
        /// every later badge in this instance uses that width.
        /// </summary>
        private int maxWidth = 37;
        /// <summary>
        /// Size of each rounded end cap of the badge; its height is also the height of the middle
        /// band.
        /// </summary>
        private Size ellipseSize = new Size(12, 19);
        private Font ellipseFont = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point);
        /// <summary>
        /// Middle band colour for an enabled badge when the theme is not Consumer;
        /// consumerEnabledColor below is used for the Consumer theme.
        /// </summary>
        private Color commercialEnabledColor = Color.FromArgb(71, 154, 182);
        private Color consumerEnabledColor = Color.FromArgb(152, 182, 71);
        private Color disabledColor = Color.FromArgb(214, 107, 93);

        /// <summary>
        /// Shared by all instances and filled lazily by the EnabledEllipseBitmaps getter; it holds
        /// exactly two entries, left cap then right cap.
        /// </summary>
        private static Bitmap[] enabledEllipseBitmaps = null;
        private static Bitmap[] disabledEllipseBitmaps = null;

        /// <summary>
        /// Left and right ends of the "enabled" state badge, matching the current UI style.
        /// </summary>
        private static Bitmap[] EnabledEllipseBitmaps
        {
            // Each read disposes the two bitmaps from the previous read and renders new ones, so a
            // caller must not keep an earlier array entry after reading the property again.
            get
            {
                if (enabledEllipseBitmaps == null)
                {
                    enabledEllipseBitmaps = new Bitmap[2];
                }
                else
                {
                    // Runs only after the first read, when both slots have already been filled by
                    // a previous call.
                    foreach (Bitmap old in enabledEllipseBitmaps) old.Dispose();
                }

                // The array is shared across instances, but both entries are disposed and reloaded
                // on every read so a theme change since the last read is picked up; curUIStyle
                // must be set before the first paint.
                if (curUIStyle == UIStyle.Consumer)
                {
                    enabledEllipseBitmaps[0] = Framework.UIComponent.Utility.Drawing.preRender(DialogRes.Aspire_YesInfoBg_L);
                    enabledEllipseBitmaps[1] = Framework.UIComponent.Utility.Drawing.preRender(DialogRes.Aspire_YesInfoBg_R);
                }
                else
                {
                    enabledEllipseBitmaps[0] = Framework.UIComponent.Utility.Drawing.preRender(DialogRes.TravelMate_YesInfoBg_L);
                    enabledEllipseBitmaps[1] = Framework.UIComponent.Utility.Drawing.preRender(DialogRes.TravelMate_YesInfoBg_R);
                }

                // Example: for the Consumer theme, slot 0 holds the pre-rendered left end and slot
                // 1 the right end; DrawProtectionState reads slot 0 for the left cap and slot 1
                // for the right cap.
                return enabledEllipseBitmaps;
            }
        }

        /// <summary>
        /// Left and right ends of the "disabled" state badge.
        /// </summary>
        private static Bitmap[] DisabledEllipseBitmaps
        {
            // Works like EnabledEllipseBitmaps: the two slots from the previous read are disposed
            // and filled again on every read, with the same images for every theme.
            get
            {
                if (disabledEllipseBitmaps == null)
                {
                    disabledEllipseBitmaps = new Bitmap[2];
                }
                else
                {
                    foreach (Bitmap old in disabledEllipseBitmaps) old.Dispose();
                }

                // These resource images are stored as they come from DialogRes, without the
                // preRender step used for the enabled images.
                disabledEllipseBitmaps[0] = DialogRes.NoInfoBg_L;
                disabledEllipseBitmaps[1] = DialogRes.NoInfoBg_R;

                return disabledEllipseBitmaps;
            }
        }

     
        /// <summary>
        /// Signature of the NewPasswordDialog.OnCheckedStateChange event that this dialog
        /// subscribes to when creating a password.
        /// </summary>
        public delegate void StateChangeEventHandler(object sender, StateEventArgs args);

        #endregion

        /// <summary>
        /// Set once in the constructor. It chooses which labels stay visible and which badges
        /// OnPaint draws.
        /// </summary>
        private eAPInstallState installState;

        /// <summary>
        /// Static, so the theme read by the most recent constructor is the one every instance and
        /// both bitmap getters use.
        /// </summary>
        private static UIStyle curUIStyle;
        /// <summary>
        /// Drives the eRecovery badge, the enable button caption and the value that
        /// setEnableProtection writes.
        /// </summary>
        private bool enableERProtection = false;
        /// <summary>
        /// Changes only in the constructor and enableButton_Click. It records whether the next
        /// button click needs a password check before protection is turned off.
        /// </summary>
        private bool bEnableeRyPWD = false;
        #region single instance related

        /// <summary>
        /// Filled by PasswordFunctions.isPasswordCenterRunning. In the first instance the wait
        /// thread closes it; in a later instance Dispose closes it.
        /// </summary>
        private EventWaitHandle passwdMutex = null;
        /// <summary>
        /// Must be set before the handle is signalled on close; otherwise the woken wait thread
        /// loops back into WaitOne and never finishes.
        /// </summary>
        private bool isExiting = false;
        private bool isSingleInstance = false;
        private Thread waitEvent = null;

        #endregion

        #endregion


        /// <summary>
        /// When no other instance is found, the whole window is built here. Otherwise only the wait
        /// handle is kept, so a later Show call can signal the running instance.
        /// </summary>
        public PasswordSetupDialog(PasswordOperation op,Boolean launchedByEry)
        {
            // isPasswordCenterRunning fills passwdMutex by reference, so the handle is set in both
            // branches below.
            isSingleInstance = !PasswordFunctions.isPasswordCenterRunning(ref passwdMutex);

            if (isSingleInstance)
            {
                // Protection starts enabled if the HKLM EnableProtection setting is on, or, in the
                // next check, if eRecovery has no password hint yet while a Create is launched
                // from eRecovery.
                if(ETFRegistryConfig.HKLM.EnableProtection)
                {
                    enableERProtection = true;
                    bEnableeRyPWD = true;
                }

                if( !Framework.Utility.PasswordManager.PasswordHintExists(Framework.Utility.PasswordManager.Target.eRecoveryManagement) &&  op == PasswordOperation.Create && launchedByEry)
                {
                    enableERProtection = true;
                    bEnableeRyPWD = true;
                }

                // Read before the first paint, because the bitmap getters and the badge colour
                // depend on it.
                curUIStyle = eAPHelper.GetCurrentUITheme();
                installState = PasswordFunctions.IsInstalleLockeRy();
  
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                InitializeComponent();

                PasswordFunctions pf = new PasswordFunctions();
               
                // The enable/disable button is offered only when a password already exists; the
                // eLock-only layout below hides it again.
                enableButton.Visible = pf.PasswordExisted();

                // Layout by install state: with eLock only, every eRecovery control and the button
                // are hidden. With eRecovery only, its controls move into the eLock positions and
                // the button follows the name label, 4 pixels higher. With both, all controls
                // stay.
                eLockPictureBox.Image = DialogRes.eLock;
                eRecoveryPictureBox.Image = DialogRes.eRecovery;

                this.LeftButtonVisible = false;
                this.ExtendedButtonVisible = false;

                enableButton.Text = enableERProtection ? DialogStrings.Disable : DialogStrings.Enable;
                this.operation = op;
                this.RightButtonText = (this.operation == PasswordOperation.Create) ? DialogStrings.CreatePassword : DialogStrings.ChangePassword;

                this.OnRightButtonClick += new EventHandler(PasswordSetupDialog_OnRightButtonClick);

                this.Disposed += new EventHandler(PasswordSetupDialog_Disposed);
                this.Enabled = true;

                if (installState == eAPInstallState.eLockInstalled)
                {
                    eLockTitleLabel.ToolTipEnabled = false;
                    eRecoveryLabel.Visible = false;
                    eRecoveryPictureBox.Visible = false;
                    eRecoveryNameLabel.Visible = false;
                    enableButton.Visible = false;
                }
                else if(installState == eAPInstallState.eRecoveryInstalled)
                {
                    eRecoveryLabel.ToolTipEnabled = false;
                    eLockTitleLabel.Visible = false;
                    eLockPictureBox.Visible = false;
                    eLockNameLabel.Visible = false;

                    eRecoveryLabel.Location = eLockTitleLabel.Location;
                    eRecoveryPictureBox.Location = eLockPictureBox.Location;
                    eRecoveryNameLabel.Location = eLockNameLabel.Location;
                    enableButton.Location = new Point(enableButton.Location.X, eRecoveryNameLabel.Location.Y - 4);
                }
                else
                {
                    eLockTitleLabel.ToolTipEnabled = false;
                    eRecoveryLabel.ToolTipEnabled = false;
                }

                // With AutoScaleMode.Dpi this is the horizontal DPI the form was scaled for, for
                // example 96 at 100% or 120 at 125%; the "< 97" tests below separate 96 DPI from
                // higher settings.
                int resolution = (int)this.CurrentAutoScaleDimensions.ToPointF().X;
                string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

                // The three brand branches apply the same offsets and differ only in caption and
                // label text. Example at 96 DPI: the form grows by 18, the name label becomes 210
                // wide and moves 10 left, and the button moves 20 right, plus 15 more for the "tr"
                // UI culture.
                if (ETFRegistryConfig.HKLM.Brand == ACERBRANDENUM.GATEWAY)
                {
                    // The width grows by 18 at 96 DPI or 13 otherwise.
                    this.Width += resolution < 97 ? 18 : 13;

                    this.Text = DialogStrings.PSDCenterCaption;
                    this.eRecoveryNameLabel.Text = "Northwind Recovery Management";
                    this.eRecoveryNameLabel.Width = resolution < 97 ? 210 : 263;
                    this.eRecoveryNameLabel.Location = new Point(this.eRecoveryNameLabel.Location.X - (resolution < 97 ? 10 : 13), this.eRecoveryNameLabel.Location.Y);
                    this.eRecoveryLabel.Text = DialogStrings.eRecoveryLabel;

                    this.enableButton.Location = new Point(this.enableButton.Location.X + (resolution < 97 ? 20 : 25), this.enableButton.Location.Y);

                    if (culture == "tr") this.enableButton.Location = new Point(this.enableButton.Location.X + (resolution < 97 ? 15 : 10), this.enableButton.Location.Y);
                }
                else if (ETFRegistryConfig.HKLM.Brand == ACERBRANDENUM.PELRAVO)
                {
                    this.Width += resolution < 97 ? 18 : 13;

                    this.Text = DialogStrings.PSDCenterCaption1;
                    this.eRecoveryNameLabel.Text = "Contoso Recovery Management";
                    this.eRecoveryNameLabel.Width = resolution < 97 ? 210 : 263;
                    this.eRecoveryNameLabel.Location = new Point(this.eRecoveryNameLabel.Location.X - (resolution < 97 ? 10 : 13), this.eRecoveryNameLabel.Location.Y);
                    this.eRecoveryLabel.Text = DialogStrings.eRecoveryLabel1;

                    this.enableButton.Location = new Point(this.enableButton.Location.X + (resolution < 97 ? 20 : 25), this.enableButton.Location.Y);

                    if (culture == "tr") this.enableButton.Location = new Point(this.enableButton.Location.X + (resolution < 97 ? 15 : 10), this.enableButton.Location.Y);
                }
                else if (ETFRegistryConfig.HKLM.Brand == ACERBRANDENUM.TELMETIX)
                {
                    this.Width += resolution < 97 ? 18 : 13;

                    this.Text = DialogStrings.PSDCenterCaption2;
                    this.eRecoveryNameLabel.Text = "Fabrikam Recovery Management";
                    this.eRecoveryNameLabel.Width = resolution < 97 ? 210 : 263;
                    this.eRecoveryNameLabel.Location = new Point(this.eRecoveryNameLabel.Location.X - (resolution < 97 ? 10 : 13), this.eRecoveryNameLabel.Location.Y);
                    this.eRecoveryLabel.Text = DialogStrings.eRecoveryLabel2;

                    this.enableButton.Location = new Point(this.enableButton.Location.X + (resolution < 97 ? 20 : 25), this.enableButton.Location.Y);

                    if (culture == "tr") this.enableButton.Location = new Point(this.enableButton.Location.X + (resolution < 97 ? 15 : 10), this.enableButton.Location.Y);
                }

                // New thread for handling single instance.
                waitEvent = new Thread(waitEventHandler);

                // The thread does not set IsBackground, so it keeps running until the close path
                // sets isExiting and signals the handle.
                waitEvent.Name = "Password Center event wait thread";
                
                waitEvent.Start();
            }
            else
            {
                // InitializeComponent is skipped here, so this instance has no child controls; its
                // only job is to signal the running instance through Show or ShowDialog.
                this.Visible = false;
                this.Enabled = false;
            }
        }

        // Show methods only work for the single instance; otherwise the running instance is signalled.

        public void Show()
        {
            // These methods hide the Form versions instead of overriding them, so the
            // single-instance check applies only when the call goes through a PasswordSetupDialog
            // reference.
            if(isSingleInstance)
            {
                base.Show();
            }
            else
            {
                triggerPasswdMutex();
            }
        }

        public DialogResult ShowDialog()
        {
            if (isSingleInstance)
            {
                return base.ShowDialog();
            }
            else
            {
                triggerPasswdMutex();
                // A later instance never shows a window, so callers always get Cancel from it.
                return DialogResult.Cancel;
            }
        }

        public DialogResult ShowDialog(IWin32Window w)
        {
            if(isSingleInstance)
            {
                return base.ShowDialog(w);
            }
            else
            {
                triggerPasswdMutex();
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Each signal on the handle, whether from another instance's Show or from this form
        /// closing, wakes the loop once. The loop brings the window forward unless the form is
        /// exiting or disposing, and after isExiting is set it closes the handle.
        /// </summary>
        private void waitEventHandler()
        {
            if (passwdMutex != null)
            {
                while (!isExiting)
                {
                    passwdMutex.WaitOne();
                    // Before the window exists there is nothing to bring forward, and goFront would
                    // create it on this thread.
                    if (!isExiting && !Disposing && this.IsHandleCreated)
                    {
                        if (!this.InvokeRequired)
                        {
                            goFront();
                        }
                        else
                        {
                            try
                            {
                                // Invoke runs goFront on the UI thread that owns the handle; the
                                // catch covers a form disposed between the handle check and the
                                // call.
                                this.Invoke(new MethodInvoker(goFront));
                            }
                            catch (ObjectDisposedException)
                            {
                                // The thread still running after form is being closed.
                                // Ignore.
                            }
                        }
                    }
                }

                passwdMutex.Close();
                passwdMutex = null;
            }
        }

        /// <summary>
        /// Set this window as foreground.
        /// </summary>
        private void goFront()
        {
            // Uses the window handle, so it must run on the thread that created the form, which
            // waitEventHandler ensures.
            Win32Lib.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// The eLock badge always shows Yes, while the eRecovery badge follows enableERProtection.
        /// Each badge starts at the right edge of its name label and 3 pixels above it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int height = 3;

            if (installState == eAPInstallState.eLockInstalled)
            {
                DrawProtectionState(new Point(eLockNameLabel.Location.X + eLockNameLabel.Width, eLockNameLabel.Location.Y - height), true);
            }

            else if (installState == eAPInstallState.eRecoveryInstalled)
            {
                DrawProtectionState(new Point(eRecoveryNameLabel.Location.X + eRecoveryNameLabel.Width, eRecoveryNameLabel.Location.Y - height), enableERProtection);
            }

            else if (installState == eAPInstallState.AccessPointAreInstalled)
            {
                DrawProtectionState(new Point(eLockNameLabel.Location.X + eLockNameLabel.Width, eLockNameLabel.Location.Y - height), true);
                DrawProtectionState(new Point(eRecoveryNameLabel.Location.X + eRecoveryNameLabel.Width, eRecoveryNameLabel.Location.Y - height), enableERProtection);
            }
        }

        /// <summary>
        /// Draws a left cap, a coloured middle band with centred text, and a right cap. Example
        /// with maxWidth 37 and text 30 wide at (x, y): left cap at x, 12 by 19; band from x+12, 37
        /// wide; text at x+12+18-15 = x+15; right cap at x+49, so the badge is 61 pixels wide.
        /// </summary>
        private void DrawProtectionState(Point startPosition, bool enabled)
        {
            // Gateway and Pelravo layouts move the badge by 5,3 at 96 DPI or 7,5 otherwise,
            // matching the wider name label set in the constructor.
            int resolution = (int)this.CurrentAutoScaleDimensions.ToPointF().X;
            if (ETFRegistryConfig.HKLM.Brand == ACERBRANDENUM.GATEWAY || ETFRegistryConfig.HKLM.Brand == ACERBRANDENUM.PELRAVO)
            {
                startPosition = new System.Drawing.Point(startPosition.X + (resolution < 97 ? 5 : 7), startPosition.Y + (resolution < 97 ? 3 : 5));
            }

            // Draws straight onto the window through its handle, not through the PaintEventArgs
            // graphics, so the finally block must dispose this Graphics.
            Graphics g = Graphics.FromHwnd(this.Handle);
            try
            {
                Rectangle ellipseRect = new Rectangle(startPosition, ellipseSize);

                g.DrawImage(enabled ? EnabledEllipseBitmaps[0] : DisabledEllipseBitmaps[0], ellipseRect);

                string mainText = enabled ? DialogStrings.Yes : DialogStrings.No;
                Size textSize = g.MeasureString(mainText, ellipseFont).ToSize();

                // The + 1 gives the text rectangle one spare pixel, and the comparison can only
                // widen the band.
                if (textSize.Width + 1 > maxWidth)
                {
                    maxWidth = textSize.Width + 1;
                }

                ellipseRect.Size = new Size(maxWidth, ellipseSize.Height);

                ellipseRect.X = ellipseRect.X + ellipseSize.Width;

                SolidBrush brush;

                if (enabled)
                {
                    brush = new SolidBrush((curUIStyle == UIStyle.Consumer) ? consumerEnabledColor : commercialEnabledColor);
                }
                else
                {
                    brush = new SolidBrush(disabledColor);
                }

                g.FillRectangle(brush, ellipseRect);

                // The same brush is reused for the text after the band is filled, so it is
                // disposed only once, after DrawString.
                brush.Color = System.Drawing.Color.White;
                g.DrawString(mainText, ellipseFont, brush, new Rectangle(ellipseRect.X + ellipseRect.Width / 2 - textSize.Width / 2, ellipseRect.Y, textSize.Width + 1, ellipseRect.Height));
                brush.Dispose();

                ellipseRect.X += ellipseRect.Width;
                ellipseRect.Size = ellipseSize;

                g.DrawImage(enabled ? EnabledEllipseBitmaps[1] : DisabledEllipseBitmaps[1], ellipseRect);
            }
            finally
            {
                if (g != null) g.Dispose();
            }
        }

        #region event handlers
 
        /// <summary>
        /// Turning protection off needs the correct password in CheckPassword; turning it on needs
        /// none. When the check fails, bEnableeRyPWD stays true and the flow below keeps protection
        /// enabled.
        /// </summary>
        private void enableButton_Click(object sender, EventArgs e)
        {
            if (bEnableeRyPWD)
            {
                CheckPassword checkpassword = new CheckPassword();
                checkpassword.ShowDialog();
                if (checkpassword.isPasswordCorrect)
                {
                    bEnableeRyPWD = false;
                    checkpassword.isPasswordCorrect = false;
                }
                checkpassword.Dispose();
            }
            else
            { 
                bEnableeRyPWD = true;
            }

            if (bEnableeRyPWD)
            {
                enableButton.Text = DialogStrings.Disable;
                enableERProtection = true;

                // Turning on is saved only when an eRecovery password hint exists; otherwise the
                // flag stays in memory and the create flow saves it after the new password is
                // accepted with OK.
                if (Framework.Utility.PasswordManager.PasswordHintExists(Framework.Utility.PasswordManager.Target.eRecoveryManagement))
                {
                    setEnableProtection();
                }
            }
            else
            {
                enableButton.Text = DialogStrings.Enable;
                enableERProtection = false;
                setEnableProtection();
            }

            // Refresh repaints at once, so OnPaint redraws the eRecovery badge with the new state.
            this.Refresh();
        }

        /// <summary>
        /// Helper function changing password state of Empowering Technology with given value.
        /// </summary>
        private void setEnableProtection()
        {
            Framework.Utility.Registry reg = new Framework.Utility.Registry();

            // bool.ToString writes the string "True" or "False", not a DWORD value.
            RegistryKey key = reg.OpenSubKey(RegistryRoot.LocalMachine, @"Software\Alririo\Empowering Technology 3.0\Framework", true);

            key.SetValue("EnableProtection", enableERProtection.ToString());
            key.Close();
        }

        /// <summary>
        /// Either branch disposes this dialog once the child dialog returns, which raises Disposed
        /// and stops the wait thread. On the create path, protection is saved only on OK.
        /// </summary>
        private void PasswordSetupDialog_OnRightButtonClick(object sender, EventArgs e)
        {
            if (operation == PasswordOperation.Create)
            {
                NewPasswordDialog pswd = new NewPasswordDialog(this.enableERProtection);
                // This lets a change to the new-password dialog's checkbox update this dialog's
                // badge and button while the dialog is open.
                pswd.OnCheckedStateChange += new StateChangeEventHandler(newPasswordDialog_OnCheckedStateChange);

                System.Windows.Forms.DialogResult diagResults = pswd.ShowDialog();
                if (diagResults == System.Windows.Forms.DialogResult.OK && enableERProtection)
                {
                    setEnableProtection();
                }
                pswd.Dispose();
                this.Dispose();
            }
            else
            {
                ChangePasswordDialog diag = new ChangePasswordDialog(enableERProtection);
                diag.ShowDialog();
                diag.Dispose();
                this.Dispose();
            }
        }

        private void newPasswordDialog_OnCheckedStateChange(object sender, StateEventArgs args)
        {
            // The checkbox state replaces enableERProtection here, while bEnableeRyPWD keeps its
            // earlier value.
            enableERProtection = args.EnableProtection;

            enableButton.Text = enableERProtection ? DialogStrings.Disable : DialogStrings.Enable;

            this.Refresh();
        }

        /// <summary>
        /// Disposed and FormClosing both end the wait thread, so either way of closing releases it;
        /// the second signal goes to a handle that may already be null or closed.
        /// </summary>
        private void PasswordSetupDialog_Disposed(object sender, EventArgs e)
        {
            isExiting = true;
            triggerPasswdMutex();
        }

        private void PasswordSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            isExiting = true;
            triggerPasswdMutex();
        }

        /// <summary>
        /// Any exception from Set is ignored, for example when the wait thread has closed the
        /// handle between the null check and the call.
        /// </summary>
        private void triggerPasswdMutex()
        {
            try
            {
                if (passwdMutex != null)
                {
                    passwdMutex.Set();
                }
            }
            catch
            {
                // Ignore
            }
        }

        #endregion
    }
}
