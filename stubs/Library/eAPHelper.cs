// Stand-in for the framework's theme helper (Framework.Library.eAPHelper): the theme is the Framework
// key's "UIStyle" value.
using Framework.Library.Enum;

namespace Framework.Library
{
	public static class eAPHelper
	{
		/// <summary>
		/// Commercial or Consumer; absent is Consumer.
		/// </summary>
		public static UIStyle GetCurrentUITheme()
		{
			UIStyle style;
			return System.Enum.TryParse(ETFRegistryConfig.ReadValue("UIStyle"), out style) ? style : UIStyle.Consumer;
		}
	}
}
