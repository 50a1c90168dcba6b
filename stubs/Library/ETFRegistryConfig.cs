// Stand-in for the framework's machine configuration (Framework.Library.ETFRegistryConfig): reads the
// Framework key's values anew at each call.
using Framework.Library.Enum;
using Microsoft.Win32;

namespace Framework.Library
{
	public class ETFRegistryConfig
	{
		internal const string FrameworkKeyPath = @"Software\Alririo\Empowering Technology 3.0\Framework";

		public static readonly ETFRegistryConfig HKLM = new ETFRegistryConfig();

		/// <summary>
		/// The "EnableProtection" value, "True" or "False"; absent is false.
		/// </summary>
		public bool EnableProtection
		{
			get
			{
				bool enabled;
				return bool.TryParse(ReadValue("EnableProtection"), out enabled) && enabled;
			}
		}

		/// <summary>
		/// The "Brand" value, a member name of the brand enum; absent is ALRIRIO.
		/// </summary>
		public ACERBRANDENUM Brand
		{
			get
			{
				ACERBRANDENUM brand;
				return System.Enum.TryParse(ReadValue("Brand"), out brand) ? brand : ACERBRANDENUM.ALRIRIO;
			}
		}

		internal static string ReadValue(string name)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(FrameworkKeyPath, false))
			{
				return key == null ? null : key.GetValue(name) as string;
			}
		}
	}
}
