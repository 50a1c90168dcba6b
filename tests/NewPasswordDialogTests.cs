/*
 * Tests NewPasswordDialog: creating a password and hint, enabling OK only once both boxes hold
 * four characters, the mismatch and invalid-character answers, and the plug-in check boxes and
 * their brand texts. The installed plug-ins and the brand are registry values the tests set before
 * building the dialog. Several tests read the dialog's controls straight after the constructor,
 * without showing it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Framework.Library.Enum;
using Framework.PasswordCenter;
using Framework.PasswordCenter.Dialog;
using Framework.Utility;
using Xunit;

namespace Security.Tests
{
	public class NewPasswordDialogTests : DialogTest
	{
		[Fact]
		public void CreatesThePasswordAndHintWithoutTheHiddenPartitionWhenProtectionIsOff()
		{
			// No EnableProtection value is set, which ETFRegistryConfig reads as false, so the
			// test expects the hint to reach only the logon target.
			NewPasswordDialog dialog = new NewPasswordDialog(false);
			DialogResult result = new Script()
				.On<NewPasswordDialog>(d =>
				{
					Enter(d, "newPasswordTextBox", "abcd1");
					Enter(d, "confirmPasswordTextBox", "abcd1");
					Enter(d, "hintTextBox", "pet");
					Click(d, "leftButton");
				})
				.On<InformationDialog>(d => Click(d, "rightButton"))
				.Run(dialog.ShowDialog);

			Assert.Equal(DialogResult.OK, result);
			// abcd1 is five letters and digits, so it passes CreateNewPassword's pattern
			// ^[A-Za-z0-9]{4,}.
			Assert.True(PasswordManager.IsPasswordCorrect("abcd1"));
			Assert.Equal("pet", PasswordManager.ReadPasswordHint(PasswordManager.Target.ApplicationLogon));
			Assert.False(PasswordManager.PasswordHintExists(PasswordManager.Target.eRecoveryManagement));
			Assert.False(new PasswordFunctions().PasswordExisted());
		}

		[Fact]
		public void OkWaitsForFourCharactersInBothBoxes()
		{
			NewPasswordDialog dialog = new NewPasswordDialog(false);
			new Script()
				.On<NewPasswordDialog>(d =>
				{
					Button ok = Get<Button>(d, "leftButton");
					// OK depends on length only: abcd with abc disables it, abcd with abcd enables
					// it, and shortening the first box to abc disables it again.
					Enter(d, "newPasswordTextBox", "abcd");
					Enter(d, "confirmPasswordTextBox", "abc");
					Assert.False(ok.Enabled);
					Enter(d, "confirmPasswordTextBox", "abcd");
					Assert.True(ok.Enabled);
					Enter(d, "newPasswordTextBox", "abc");
					Assert.False(ok.Enabled);
					Click(d, "rightButton");
				})
				.Run(dialog.ShowDialog);
			Assert.True(dialog.IsDisposed);
		}

		[Fact]
		public void MismatchRetryClearsTheBoxesAndInvalidCharactersCancelCloses()
		{
			NewPasswordDialog dialog = new NewPasswordDialog(false);
			new Script()
				.On<NewPasswordDialog>(d =>
				{
					// abcd1 and abcd2 differ, the MISMATCH case. After the retry all three boxes,
					// hint included, are empty, and OK is off because both boxes are now under
					// four characters.
					Enter(d, "newPasswordTextBox", "abcd1");
					Enter(d, "confirmPasswordTextBox", "abcd2");
					Enter(d, "hintTextBox", "pet");
					Click(d, "leftButton");
					Assert.Equal(new[] { "", "", "" }, new[] { Get<TextBox>(d, "newPasswordTextBox").Text, Get<TextBox>(d, "confirmPasswordTextBox").Text, Get<TextBox>(d, "hintTextBox").Text });
					Assert.False(Get<Button>(d, "leftButton").Enabled);

					// ab_cd has five characters, enough for OK, but the underscore fails
					// ^[A-Za-z0-9]{4,}, which is the INVALID case.
					Enter(d, "newPasswordTextBox", "ab_cd");
					Enter(d, "confirmPasswordTextBox", "ab_cd");
					Click(d, "leftButton");
				})
				.On<InformationDialog>(d =>
				{
					Assert.Equal(DialogString("PasswordMismatch"), d.Text);
					Assert.Equal(DialogString("PasswordNotMatch"), Get<Control>(d, "infoLabel").Text);
					Click(d, "leftButton");
				})
				.On<InformationDialog>(d =>
				{
					Assert.Equal(DialogString("WrongPassword"), d.Text);
					// The invalid-character message is two DialogString texts joined by a newline.
					Assert.Equal(DialogString("InvalidCharacter") + "\n" + DialogString("ValidCharacterFormat"), Get<Control>(d, "infoLabel").Text);
					Click(d, "rightButton");
				})
				.Run(dialog.ShowDialog);

			Assert.True(dialog.IsDisposed);
			// Cancelling after the invalid entry leaves no logon hint, so neither attempt stored
			// anything.
			Assert.False(PasswordManager.PasswordHintExists(PasswordManager.Target.ApplicationLogon));
		}

		[Fact]
		public void TheRecoveryBoxTellsTheCenterAndTheLockBoxStaysChecked()
		{
			NewPasswordDialog dialog = new NewPasswordDialog(true);
			bool? told = null;
			dialog.OnCheckedStateChange += (sender, args) => told = args.EnableProtection;
			// The dialog undoes the unchecking of the lock box. Unchecking the recovery box raises
			// OnCheckedStateChange with EnableProtection false.
			Get<CheckBox>(dialog, "eLockCheckBox").Checked = false;
			Get<CheckBox>(dialog, "eRecoveryCheckBox").Checked = false;
			bool lockChecked = Get<CheckBox>(dialog, "eLockCheckBox").Checked;
			dialog.Dispose();
			Assert.True(lockChecked);
			// told starts as null, so comparing it with false also proves that the event fired.
			Assert.Equal(false, told);
		}

		[Fact]
		public void OnlyTheInstalledPlugInsBoxesShow()
		{
			// With only eLock installed, the recovery box must be hidden.
			Install("eLock");
			NewPasswordDialog lockOnly = new NewPasswordDialog(false);
			Assert.False(Get<CheckBox>(lockOnly, "eRecoveryCheckBox").Visible);
			lockOnly.Dispose();

			DeletePlugin("eLock");
			Install("eRecovery");
			NewPasswordDialog recoveryOnly = new NewPasswordDialog(false);
			CheckBox lockBox = Get<CheckBox>(recoveryOnly, "eLockCheckBox");
			Assert.False(lockBox.Visible);
			// With only eRecovery installed, the recovery box takes the hidden lock box's place,
			// so the two locations are equal.
			Assert.Equal(lockBox.Location, Get<CheckBox>(recoveryOnly, "eRecoveryCheckBox").Location);
			recoveryOnly.Dispose();
		}

		/// <summary>
		/// For the row with a null name, the check box keeps the eRecoveryCheckBox.Text from the
		/// form's own component resources.
		/// </summary>
		[Theory]
		[InlineData(ACERBRANDENUM.PACKBELL, "eRecoveryCheckBoxText")]
		[InlineData(ACERBRANDENUM.EMACHINES, "eRecoveryCheckBoxText1")]
		[InlineData(ACERBRANDENUM.GATEWAY, "eRecoveryCheckBoxText2")]
		[InlineData(ACERBRANDENUM.ALRIRIO, null)]
		public void BrandChoosesTheRecoveryBoxText(ACERBRANDENUM brand, string name)
		{
			SetFrameworkValue("Brand", brand.ToString());
			NewPasswordDialog dialog = new NewPasswordDialog(false);
			string text = Get<CheckBox>(dialog, "eRecoveryCheckBox").Text;
			dialog.Dispose();
			Assert.Equal(name == null ? new ComponentResourceManager(typeof(NewPasswordDialog)).GetString("eRecoveryCheckBox.Text") : DialogString(name), text);
		}
	}
}
