/*
 * Checks that EnterPasswordDialog closes and is disposed whichever of its two bottom buttons is
 * clicked.
 */
using Framework.PasswordCenter.Dialog;
using Xunit;

namespace Security.Tests
{
	public class EnterPasswordDialogTests : DialogTest
	{
		[Theory]
		[InlineData("leftButton")]
		[InlineData("rightButton")]
		public void EitherButtonCloses(string button)
		{
			EnterPasswordDialog dialog = new EnterPasswordDialog();
			new Script()
				.On<EnterPasswordDialog>(d => Click(d, button))
				.Run(dialog.ShowDialog);
			Assert.True(dialog.IsDisposed);
		}
	}
}
