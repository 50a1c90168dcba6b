// Stand-in for the framework's registry helper (Framework.Utility.Registry), over Microsoft.Win32.
using Microsoft.Win32;

namespace Framework.Utility
{
	public enum RegistryRoot
	{
		LocalMachine
	}

	public class Registry
	{
		/// <summary>
		/// The subkey of the root, or null when it does not exist.
		/// </summary>
		public RegistryKey OpenSubKey(RegistryRoot root, string path, bool writable)
		{
			// LocalMachine is the only root there is.
			return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, writable);
		}
	}
}
