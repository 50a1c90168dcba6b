/*
 * Covers InformationDialog's button sets and its forget-password link. Each button of a set gives
 * its own DialogResult, and clicking the link shows the logon hint before the retry result is
 * returned.
 */
using System.Reflection;
using System.Windows.Forms;
using Framework.PasswordCenter.Dialog;
using Framework.Utility;
using Xunit;

namespace Security.Tests
{
	public class InformationDialogTests : DialogTest
	{
		/// <summary>
		/// The result follows the button's position: in YesNoCancel extendedButton gives Yes and
		/// leftButton gives No, while with OK alone it is the rightButton that gives OK.
		/// </summary>
		[Theory]
		[InlineData(ButtonEnum.YesNoCancel, "extendedButton", DialogResult.Yes)]
		[InlineData(ButtonEnum.YesNoCancel, "leftButton", DialogResult.No)]
		[InlineData(ButtonEnum.YesNoCancel, "rightButton", DialogResult.Cancel)]
		[InlineData(ButtonEnum.RetryCancel, "leftButton", DialogResult.Retry)]
		[InlineData(ButtonEnum.OKCancel, "leftButton", DialogResult.OK)]
		[InlineData(ButtonEnum.OK, "rightButton", DialogResult.OK)]
		public void EachButtonGivesItsResult(ButtonEnum buttons, string button, DialogResult expected)
		{
			InformationDialog dialog = new InformationDialog("Title", "Message", ImageEnum.WARNING, buttons, false);
			DialogResult result = new Script()
				.On<InformationDialog>(d =>
				{
					// Every case passes ImageEnum.WARNING, so the picture box must hold an image.
					// With the last constructor argument false, the link stays hidden.
					Assert.NotNull(Get<PictureBox>(d, "pictureBox").Image);
					Assert.False(Get<Control>(d, "forgetPasswordLabel").Visible);
					Click(d, button);
				})
				.Run(dialog.ShowDialog);
			Assert.Equal(expected, result);
		}

		[Fact]
		public void TheLinkShowsTheLogonHintAndPassesRetryOn()
		{
			PasswordManager.CreateNewPassword("abcd1", "abcd1", "pet", false);
			InformationDialog dialog = new InformationDialog("Title", "Message", ImageEnum.ERROR, ButtonEnum.RetryCancel, true);
			DialogResult result = new Script()
				.On<InformationDialog>(d =>
				{
					Control link = Get<Control>(d, "forgetPasswordLabel");
					Assert.True(link.Visible);
					// OnMouseClick is protected, so reflection raises the link's click as a single
					// left click at (1,1).
					typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(link, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
				})
				.On<InformationDialog>(d =>
				{
					// The hint shown is pet, which CreateNewPassword stored for ApplicationLogon.
					Assert.Equal(DialogString("PasswordHint") + " : pet", Get<Control>(d, "infoLabel").Text);
					Click(d, "leftButton");
				})
				.Run(dialog.ShowDialog);
			// After the hint has been shown, the dialog still returns Retry, the leftButton result
			// of RetryCancel.
			Assert.Equal(DialogResult.Retry, result);
		}
	}
}
