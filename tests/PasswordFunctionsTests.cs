/*
 * Checks PasswordFunctions against registry state that each test builds through DialogTest
 * helpers, starting from the empty tree its constructor leaves.
 */
using Framework.Library.Enum;
using Framework.PasswordCenter;
using Xunit;

namespace Security.Tests
{
	public class PasswordFunctionsTests : DialogTest
	{
		[Theory]
		[InlineData(eAPInstallState.Neither)]
		[InlineData(eAPInstallState.eLockInstalled, "eLock")]
		[InlineData(eAPInstallState.eRecoveryInstalled, "eRecovery")]
		[InlineData(eAPInstallState.AccessPointAreInstalled, "eLock", "eRecovery")]
		public void InstallStateFollowsThePlugInKeys(eAPInstallState expected, params string[] plugins)
		{
			// Install adds one empty subkey under Plugins per name, so an empty list yields
			// Neither and both names yield AccessPointAreInstalled.
			Install(plugins);
			Assert.Equal(expected, PasswordFunctions.IsInstalleLockeRy());
		}

		[Fact]
		public void RecoveryNeedsAPasswordWhenProtectionIsOn()
		{
			// No EnableProtection value exists yet, and the wiped key gives NOPASS.
			Assert.Equal(eRNeedPassword.NOPASS, PasswordFunctions.eRNeedPassword());
			SetFrameworkValue("EnableProtection", "True");
			Assert.Equal(eRNeedPassword.NEEDPASS, PasswordFunctions.eRNeedPassword());
		}

		[Fact]
		public void TheHiddenPartitionHintIsStoredAndRead()
		{
			PasswordFunctions functions = new PasswordFunctions();
			Assert.False(functions.PasswordExisted());
			Assert.Equal("", PasswordFunctions.GetPassword());
			// GetPassword then returns the hint "pet", not the password "abcd1".
			Assert.True(PasswordFunctions.SetHiddenPartPassHint("abcd1", "pet"));
			Assert.True(functions.PasswordExisted());
			Assert.Equal("pet", PasswordFunctions.GetPassword());
		}
	}
}
