/*
 * Runs ChangePasswordDialog through scripted entries and clicks, then reads the password store
 * back. A wrong current password keeps the old password. A right one replaces both the password
 * and the hint. Mismatched new entries followed by Cancel change nothing.
 */
using System.Windows.Forms;
using Framework.PasswordCenter;
using Framework.PasswordCenter.Dialog;
using Framework.Utility;
using Xunit;

namespace Security.Tests
{
	public class ChangePasswordDialogTests : DialogTest
	{
		[Fact]
		public void WrongCurrentPasswordOffersTheHintLinkThenTheRightOneChangesIt()
		{
			// protectER true writes the same hash and hint under both ApplicationLogon and
			// eRecoveryManagement, so the later check on the recovery hint sees "old" replaced by
			// "new".
			PasswordManager.CreateNewPassword("abcd1", "abcd1", "old", true);
			ChangePasswordDialog dialog = new ChangePasswordDialog(true);
			new Script()
				.On<ChangePasswordDialog>(d =>
				{
					Enter(d, "originalPasswordTextBox", "wxyz9");
					Enter(d, "newPasswordTextBox", "efgh2");
					Enter(d, "confirmPasswordTextBox", "efgh2");
					Click(d, "leftButton");
					// Both new boxes held a valid matching pair, yet the stored hash still matches
					// abcd1, so the wrong current password stops the change before anything is
					// written.
					Assert.Equal("", Get<TextBox>(d, "newPasswordTextBox").Text);
					Assert.True(PasswordManager.IsPasswordCorrect("abcd1"));

					Enter(d, "originalPasswordTextBox", "abcd1");
					Enter(d, "newPasswordTextBox", "efgh2");
					Enter(d, "confirmPasswordTextBox", "efgh2");
					Enter(d, "hintTextBox", "new");
					Click(d, "leftButton");
				})
				.On<InformationDialog>(d =>
				{
					Assert.Equal(DialogString("PasswordIncorrect"), d.Text);
					Assert.True(Get<Control>(d, "forgetPasswordLabel").Visible);
					Click(d, "leftButton");
				})
				.On<InformationDialog>(d =>
				{
					Assert.Equal(DialogString("PasswordChanged"), Get<Control>(d, "infoLabel").Text);
					Click(d, "rightButton");
				})
				.Run(dialog.ShowDialog);

			Assert.True(dialog.IsDisposed);
			Assert.True(PasswordManager.IsPasswordCorrect("efgh2"));
			Assert.Equal("new", PasswordManager.ReadPasswordHint(PasswordManager.Target.eRecoveryManagement));
			Assert.Equal("new", PasswordFunctions.GetPassword());
		}

		[Fact]
		public void MismatchedNewPasswordsCancelLeavesThePasswordAsItWas()
		{
			// protectER false writes only the logon target.
			PasswordManager.CreateNewPassword("abcd1", "abcd1", "old", false);
			ChangePasswordDialog dialog = new ChangePasswordDialog(false);
			new Script()
				.On<ChangePasswordDialog>(d =>
				{
					Enter(d, "originalPasswordTextBox", "abcd1");
					Enter(d, "newPasswordTextBox", "efgh2");
					// The two new entries differ only in their last character, and the test
					// expects this to end in the PasswordMismatch box.
					Enter(d, "confirmPasswordTextBox", "efgh3");
					Click(d, "leftButton");
				})
				.On<InformationDialog>(d =>
				{
					Assert.Equal(DialogString("PasswordMismatch"), d.Text);
					Click(d, "rightButton");
				})
				.Run(dialog.ShowDialog);

			Assert.True(dialog.IsDisposed);
			Assert.True(PasswordManager.IsPasswordCorrect("abcd1"));
		}

		[Fact]
		public void ASecondDialogOnlySignalsTheFirst()
		{
			AssertSecondInstanceOnlySignals(() => new ChangePasswordDialog(false), d => d.ShowDialog(), "originalPasswordTextBox");
		}
	}
}
