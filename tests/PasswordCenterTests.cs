/*
 * Tests PasswordSetupDialog, the center that opens the create or change dialog, shows a row for
 * each installed plug-in and turns protection on or off. Outcomes are read back from the registry:
 * the logon and recovery hashes and hints that PasswordManager keeps, and the Framework key's
 * EnableProtection value. Brand and installed plug-ins are set before the center is built, and
 * several tests inspect it without showing it.
 */
using System.Drawing;
using System.Windows.Forms;
using Framework.Library.Enum;
using Framework.PasswordCenter;
using Framework.PasswordCenter.Dialog;
using Framework.Utility;
using Xunit;

namespace Security.Tests
{
	public class PasswordCenterTests : DialogTest
	{
		[Fact]
		public void CreateStoresThePasswordAndSavesProtectionCheckedInTheNewPasswordDialog()
		{
			// Both plug-ins are installed, so both name labels must show.
			Install("eLock", "eRecovery");
			PasswordSetupDialog center = new PasswordSetupDialog(PasswordOperation.Create, false);
			new Script()
				.On<PasswordSetupDialog>(d =>
				{
					Assert.True(Get<Control>(d, "eLockNameLabel").Visible);
					Assert.True(Get<Control>(d, "eRecoveryNameLabel").Visible);
					Assert.Equal(DialogString("CreatePassword"), Get<Button>(d, "rightButton").Text);
					// In Create mode the rightButton carries the CreatePassword text and leads to
					// NewPasswordDialog.
					Click(d, "rightButton");
				})
				.On<NewPasswordDialog>(d =>
				{
					Enter(d, "newPasswordTextBox", "abcd1");
					Enter(d, "confirmPasswordTextBox", "abcd1");
					Enter(d, "hintTextBox", "pet");
					// Checking the recovery box is what the final asserts depend on: a hint under
					// eRecoveryManagement and EnableProtection set to True.
					Get<CheckBox>(d, "eRecoveryCheckBox").Checked = true;
					Click(d, "leftButton");
				})
				.On<InformationDialog>(d =>
				{
					Assert.Equal(DialogString("PasswordCreated"), Get<Control>(d, "infoLabel").Text);
					Click(d, "rightButton");
				})
				.Run(center.ShowDialog);

			Assert.True(center.IsDisposed);
			Assert.True(PasswordManager.IsPasswordCorrect("abcd1"));
			Assert.Equal("pet", PasswordManager.ReadPasswordHint(PasswordManager.Target.ApplicationLogon));
			Assert.Equal("pet", PasswordManager.ReadPasswordHint(PasswordManager.Target.eRecoveryManagement));
			Assert.Equal("pet", PasswordFunctions.GetPassword());
			// EnableProtection is stored as the text True, the form that ETFRegistryConfig parses
			// with bool.TryParse.
			Assert.Equal("True", FrameworkValue("EnableProtection"));
		}

		[Fact]
		public void ChangeOpensTheChangePasswordDialogThenCloses()
		{
			PasswordSetupDialog center = new PasswordSetupDialog(PasswordOperation.Change, false);
			new Script()
				.On<PasswordSetupDialog>(d =>
				{
					// In Change mode the rightButton carries the ChangePassword text and leads to
					// ChangePasswordDialog.
					Assert.Equal(DialogString("ChangePassword"), Get<Button>(d, "rightButton").Text);
					Click(d, "rightButton");
				})
				.On<ChangePasswordDialog>(d => Click(d, "rightButton"))
				.Run(center.ShowDialog);
			Assert.True(center.IsDisposed);
			// Cancelling the change dialog never writes EnableProtection, so the value stays
			// absent.
			Assert.Null(FrameworkValue("EnableProtection"));
		}

		[Fact]
		public void EnableButtonTurnsProtectionOffAfterThePasswordCheckAndOnWithout()
		{
			Install("eLock", "eRecovery");
			// Setup for the toggle: a password stored for both logon and recovery, a
			// hidden-partition hint, and protection marked on.
			PasswordManager.CreateNewPassword("abcd1", "abcd1", "pet", true);
			PasswordFunctions.SetHiddenPartPassHint("abcd1", "pet");
			SetFrameworkValue("EnableProtection", "True");
			PasswordSetupDialog center = new PasswordSetupDialog(PasswordOperation.Change, false);
			new Script()
				.On<PasswordSetupDialog>(d =>
				{
					Button enable = Get<Button>(d, "enableButton");
					Assert.True(enable.Visible);
					Assert.Equal(DialogString("Disable"), enable.Text);
					// Turning protection off goes through CheckPassword, which the next script
					// step answers with abcd1, before False is written. Turning it back on is
					// written at once, with no password check.
					Click(d, "enableButton");
					Assert.Equal("False", FrameworkValue("EnableProtection"));
					Assert.Equal(DialogString("Enable"), enable.Text);
					Click(d, "enableButton");
					Assert.Equal("True", FrameworkValue("EnableProtection"));
					Assert.Equal(DialogString("Disable"), enable.Text);
					// Closing the center ends the run; the values were already checked inside this
					// step.
					d.Close();
				})
				.On<CheckPassword>(d =>
				{
					Enter(d, "PasswordTextBox", "abcd1");
					Click(d, "leftButton");
				})
				.Run(center.ShowDialog);
		}

		[Fact]
		public void TurningOnWithoutARecoveryPasswordIsNotSaved()
		{
			// Only a hidden-partition hint exists; no password is stored for the logon or recovery
			// target.
			PasswordFunctions.SetHiddenPartPassHint("abcd1", "pet");
			PasswordSetupDialog center = new PasswordSetupDialog(PasswordOperation.Change, false);
			new Script()
				.On<PasswordSetupDialog>(d =>
				{
					Click(d, "enableButton");
					// The button switches to Disable, yet the assert after Run finds
					// EnableProtection never written.
					Assert.Equal(DialogString("Disable"), Get<Button>(d, "enableButton").Text);
					d.Close();
				})
				.Run(center.ShowDialog);
			Assert.Null(FrameworkValue("EnableProtection"));
		}

		[Fact]
		public void ProtectionStartsOnWhenTheRecoveryToolAsksToCreateItsFirstPassword()
		{
			// With the second argument true and no recovery password stored yet, the button starts
			// at Disable, that is, protection on.
			PasswordSetupDialog byRecovery = new PasswordSetupDialog(PasswordOperation.Create, true);
			string text = Get<Button>(byRecovery, "enableButton").Text;
			byRecovery.Dispose();
			Assert.Equal(DialogString("Disable"), text);

			// Once a password is stored for recovery (protectER true), the same construction
			// starts at Enable instead.
			PasswordManager.CreateNewPassword("abcd1", "abcd1", "pet", true);
			AwaitSingleInstancesReleased();
			PasswordSetupDialog again = new PasswordSetupDialog(PasswordOperation.Create, true);
			text = Get<Button>(again, "enableButton").Text;
			again.Dispose();
			Assert.Equal(DialogString("Enable"), text);
		}

		[Fact]
		public void OnlyTheInstalledPlugInsRowsShow()
		{
			Install("eLock");
			PasswordSetupDialog lockOnly = new PasswordSetupDialog(PasswordOperation.Create, false);
			// The recovery row counts as shown if either its name label or its picture box is
			// visible.
			bool recoveryShown = Get<Control>(lockOnly, "eRecoveryNameLabel").Visible || Get<Control>(lockOnly, "eRecoveryPictureBox").Visible;
			lockOnly.Dispose();
			Assert.False(recoveryShown);

			DeletePlugin("eLock");
			Install("eRecovery");
			AwaitSingleInstancesReleased();
			PasswordSetupDialog recoveryOnly = new PasswordSetupDialog(PasswordOperation.Create, false);
			Point lockRow = Get<Control>(recoveryOnly, "eLockNameLabel").Location;
			Point recoveryRow = Get<Control>(recoveryOnly, "eRecoveryNameLabel").Location;
			bool lockShown = Get<Control>(recoveryOnly, "eLockNameLabel").Visible;
			recoveryOnly.Dispose();
			Assert.False(lockShown);
			// With only eRecovery installed, its row moves up to the lock row's place, so the two
			// locations match.
			Assert.Equal(lockRow, recoveryRow);
		}

		/// <summary>
		/// Each brand picks its own numbered DialogString texts for the caption and the recovery
		/// label, while the recovery row's name is expected as the literal in the data.
		/// </summary>
		[Theory]
		[InlineData(ACERBRANDENUM.GATEWAY, "PSDCenterCaption", "eRecoveryLabel", "Northwind Recovery Management")]
		[InlineData(ACERBRANDENUM.PELRAVO, "PSDCenterCaption1", "eRecoveryLabel1", "Contoso Recovery Management")]
		[InlineData(ACERBRANDENUM.TELMETIX, "PSDCenterCaption2", "eRecoveryLabel2", "Fabrikam Recovery Management")]
		public void BrandNamesTheCenterAndItsRecoveryRow(ACERBRANDENUM brand, string caption, string label, string name)
		{
			SetFrameworkValue("Brand", brand.ToString());
			PasswordSetupDialog center = new PasswordSetupDialog(PasswordOperation.Create, false);
			string[] texts = { center.Text, Get<Control>(center, "eRecoveryLabel").Text, Get<Control>(center, "eRecoveryNameLabel").Text };
			center.Dispose();
			Assert.Equal(new[] { DialogString(caption), DialogString(label), name }, texts);
		}

		[Fact]
		public void ASecondCenterOnlySignalsTheFirst()
		{
			AssertSecondInstanceOnlySignals(() => new PasswordSetupDialog(PasswordOperation.Create, false), d => d.ShowDialog(), "enableButton");
		}
	}
}
