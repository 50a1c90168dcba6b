/*
 * Tests CheckPassword against a password seeded through PasswordManager. A right entry closes with
 * OK and sets isPasswordCorrect. A wrong one empties the box. The Framework key's Brand value
 * picks the prompt text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Framework.Library.Enum;
using Framework.PasswordCenter.Dialog;
using Framework.Utility;
using Xunit;

namespace Security.Tests
{
	public class CheckPasswordTests : DialogTest
	{
		[Fact]
		public void RightPasswordIsAccepted()
		{
			PasswordManager.CreateNewPassword("abcd1", "abcd1", "pet", false);
			CheckPassword check = new CheckPassword();
			DialogResult result = new Script()
				.On<CheckPassword>(d =>
				{
					Enter(d, "PasswordTextBox", "abcd1");
					Click(d, "leftButton");
				})
				.Run(check.ShowDialog);
			Assert.Equal(DialogResult.OK, result);
			Assert.True(check.isPasswordCorrect);
		}

		[Fact]
		public void WrongPasswordRetryClearsTheBoxAndCancelCloses()
		{
			PasswordManager.CreateNewPassword("abcd1", "abcd1", "pet", false);
			CheckPassword check = new CheckPassword();
			new Script()
				.On<CheckPassword>(d =>
				{
					Enter(d, "PasswordTextBox", "wxyz9");
					Click(d, "leftButton");
					// After the wrong entry wxyz9 the box is empty and OK is disabled, so a new
					// entry is needed before OK can be clicked again.
					Assert.Equal("", Get<TextBox>(d, "PasswordTextBox").Text);
					Assert.False(Get<Button>(d, "leftButton").Enabled);
					Enter(d, "PasswordTextBox", "abcd2");
					Click(d, "leftButton");
				})
				.On<InformationDialog>(d =>
				{
					Assert.Equal(DialogString("PasswordIsIncorrect"), Get<Control>(d, "infoLabel").Text);
					Click(d, "leftButton");
				})
				.On<InformationDialog>(d => Click(d, "rightButton"))
				.Run(check.ShowDialog);
			// Cancel on the second information box closes the check dialog with isPasswordCorrect
			// still false.
			Assert.True(check.IsDisposed);
			Assert.False(check.isPasswordCorrect);
		}

		/// <summary>
		/// The row with a null name expects the form's own EnterPasswordLabel.Text from its
		/// component resources instead of a DialogString text.
		/// </summary>
		[Theory]
		[InlineData(ACERBRANDENUM.ALRIRIO, "CheckPasswordLabel")]
		[InlineData(ACERBRANDENUM.GATEWAY, "CheckPasswordLabel1")]
		[InlineData(ACERBRANDENUM.QUADELIO, "CheckPasswordLabel2")]
		[InlineData(ACERBRANDENUM.PELRAVO, null)]
		public void BrandChoosesThePrompt(ACERBRANDENUM brand, string name)
		{
			// ETFRegistryConfig.Brand parses the member name with Enum.TryParse, so
			// brand.ToString() reads back as the same member.
			SetFrameworkValue("Brand", brand.ToString());
			CheckPassword check = new CheckPassword();
			string prompt = Get<Control>(check, "EnterPasswordLabel").Text;
			check.Dispose();
			Assert.Equal(name == null ? new ComponentResourceManager(typeof(CheckPassword)).GetString("EnterPasswordLabel.Text") : DialogString(name), prompt);
		}
	}
}
