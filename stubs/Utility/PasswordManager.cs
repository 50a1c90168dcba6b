// Stand-in for the framework's password store (Framework.Utility.PasswordManager): keeps each target's
// password as a SHA-256 hash, with its hint, under the Framework key's PasswordCenter subkey.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Framework.Library;
using Microsoft.Win32;

namespace Framework.Utility
{
	public static class PasswordManager
	{
		public enum Target
		{
			HDDPartition,
			ApplicationLogon,
			eRecoveryManagement
		}

		public enum OpResult
		{
			SUCCESS,
			MISMATCH,
			INVALID
		}

		/// <summary>
		/// MISMATCH when the two entries differ; INVALID when the password is shorter than 4 or
		/// holds anything but A-Z, a-z and 0-9; else stores it for the logon, and with protectER
		/// for recovery management too.
		/// </summary>
		public static OpResult CreateNewPassword(string newPassword, string confirmPassword, string hint, bool protectER)
		{
			if (newPassword != confirmPassword)
				return OpResult.MISMATCH;
			if (!Regex.IsMatch(newPassword, @"^[A-Za-z0-9]{4,}\z"))
				return OpResult.INVALID;

			Store(Target.ApplicationLogon, newPassword, hint);
			if (protectER)
				Store(Target.eRecoveryManagement, newPassword, hint);
			return OpResult.SUCCESS;
		}

		public static bool IsPasswordCorrect(string password)
		{
			using (RegistryKey key = OpenTarget(Target.ApplicationLogon))
			{
				return key != null && Hash(password).Equals(key.GetValue("Password"));
			}
		}

		public static string ReadPasswordHint(Target target)
		{
			using (RegistryKey key = OpenTarget(target))
			{
				return key == null ? "" : (string)key.GetValue("Hint", "");
			}
		}

		public static bool PasswordHintExists(Target target)
		{
			using (RegistryKey key = OpenTarget(target))
			{
				return key != null && key.GetValue("Hint") != null;
			}
		}

		internal static void Store(Target target, string password, string hint)
		{
			using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(TargetPath(target)))
			{
				key.SetValue("Password", Hash(password));
				key.SetValue("Hint", hint);
			}
		}

		private static RegistryKey OpenTarget(Target target)
		{
			return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(TargetPath(target), false);
		}

		private static string TargetPath(Target target)
		{
			return ETFRegistryConfig.FrameworkKeyPath + @"\PasswordCenter\" + target;
		}

		private static string Hash(string password)
		{
			using (SHA256 sha = SHA256.Create())
			{
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", "");
			}
		}
	}
}
