// Stand-in for the framework's hidden-partition helper (Framework.Utility.File): there is no hidden
// partition here, so its password and hint go to the password store under Target.HDDPartition.
using System;
using System.IO;
using System.Security;

namespace Framework.Utility
{
	public class File
	{
		/// <summary>
		/// True when stored, false when the write fails.
		/// </summary>
		public bool SetHiddenPartPassHint(string password, string hint)
		{
			try
			{
				PasswordManager.Store(PasswordManager.Target.HDDPartition, password, hint);
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is SecurityException)
			{
				return false;
			}
		}
	}
}
