/*
 * Static helpers for the password center: two named, machine-wide auto-reset events let a starting
 * process detect and wake an instance that is already running, and the other methods report or
 * change protection state. Queries delegate to PasswordManager for the HDD partition target, to
 * ETFRegistryConfig for whether eRecovery needs a password, and to the registry plugin list for
 * which of eLock and eRecovery are installed.
 */
using System;
using System.Threading;
using Framework.Library;
using Framework.Library.Enum;
using Microsoft.Win32;
using Framework.Utility;


namespace Framework.PasswordCenter
{
	/// <summary>
	/// PasswordFuntions 的摘要描述。
	/// </summary>
	public class PasswordFunctions
	{
		/// <summary>
		/// The Global prefix puts this named event in the machine-wide namespace, so processes in
		/// different sessions open the same object.
		/// </summary>
		private static readonly string passwordCenterMutexName = @"Global\passwordcentermutex";
		public static string PasswordCenterMutexName
		{
			get { return passwordCenterMutexName; }
		}

		
		/// <summary>
		/// IsPasswordCenterRunning
		/// </summary>
		/// <param name="evtWaitHandle"></param>
		/// <returns></returns>
		public static bool isPasswordCenterRunning(ref EventWaitHandle evtWaitHandle)
		{
			bool result = false;
			try
			{
				// Opening succeeds only if another process already created the event; any
				// exception other than the one caught below propagates to the caller.
				evtWaitHandle = EventWaitHandle.OpenExisting( passwordCenterMutexName );
				result = true;
				evtWaitHandle.Set();//重啓Dialog
			}
			catch (WaitHandleCannotBeOpenedException) //說明這是調用PasswordCenter的第一個客戶端,mutex還沒被創建，或者PC沒有啓動
			{
				// Created unsignaled, so this process becomes the instance that later callers wake
				// through Set, and the method returns false.
				evtWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, passwordCenterMutexName);
			}
			return result;			
		}

		/// <summary>
		/// ChangPassword Mutex name
		/// </summary>
		private static readonly string changePasswordMutexName = @"Global\ChangePasswordmutex";
		/// <summary>
		/// isChangePasswordRunning
		/// </summary>
		/// <param name="mutex"></param>
		/// <returns></returns>
		public static bool isChangePasswordRunning(ref EventWaitHandle mutex)
		{
			bool result = false;
			try
			{
				// Same detect-or-create handshake as the password center check, on its own event
				// name: true means another process created it and it has now been signaled.
				mutex = EventWaitHandle.OpenExisting( changePasswordMutexName );
				result = true;
				mutex.Set();
			}
			catch (WaitHandleCannotBeOpenedException)
			{
				mutex = new EventWaitHandle(false, EventResetMode.AutoReset, changePasswordMutexName);
			}
			return result;
		}

		/// <summary>
		/// Get Password
		/// </summary>
		/// <returns>password string</returns>
		public static string GetPassword()
		{
			// Returns the hint that PasswordManager stores for the HDD partition target.
			return PasswordManager.ReadPasswordHint(PasswordManager.Target.HDDPartition);
		}

		/// <summary>
		/// Check password exist.
		/// </summary>
		/// <returns>true for existed</returns>
		public bool PasswordExisted()
		{
			return PasswordManager.PasswordHintExists(PasswordManager.Target.HDDPartition);
		}

		/// <summary>
		/// 判斷eRecovery是否需要密碼
		/// </summary>
		/// <returns></returns>
		public static eRNeedPassword eRNeedPassword()
		{
			// The answer rests only on the EnableProtection value in the HKLM configuration.
			if (ETFRegistryConfig.HKLM.EnableProtection)
				return Framework.Library.Enum.eRNeedPassword.NEEDPASS;
			else
				return  Framework.Library.Enum.eRNeedPassword.NOPASS;
		}

        /// <summary>
        /// 判斷 eRecovery or eLock 是否安裝，如果兩個都安裝，則返回 3
        /// </summary>
        /// <returns>Framework.Library.Enum.eAPInstallState</returns>
        public static eAPInstallState IsInstalleLockeRy()
        {
            // The two flags use distinct bits, 1 and 2, so OR-ing them encodes both: eLock alone
            // gives 1, eRecovery alone 2, both 3, neither 0.
            byte intInstall_eLock = 0;
            byte intInstall_eRecovery = 0;
            // Opened read-only; if the key is missing, both flags stay zero.
            RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Alririo\Empowering Technology 3.0\Framework\Plugins", false);
            if (null != regKey)
            {
                string[] subKeyNames = regKey.GetSubKeyNames();
                int len = subKeyNames.Length;
                if (len > 0)
                {
                    for (int i = 0; i < len; i++)
                    {
                        // Registry key names ignore case, and Mono's registry lists them in lower case.
                        if (subKeyNames[i].Equals("eLock", StringComparison.OrdinalIgnoreCase))
                        {
                            intInstall_eLock = 1;
                        }
                        if (subKeyNames[i].Equals("eRecovery", StringComparison.OrdinalIgnoreCase))
                        {
                            intInstall_eRecovery = 2;
                        }
                    }
                }                
                regKey.Close();
            }
            // Each combined value is matched against the enum's numeric values, and any value that
            // no member matches falls to Neither.
            switch (intInstall_eLock | intInstall_eRecovery)
            {
                case (int)eAPInstallState.Neither: return eAPInstallState.Neither;
                case (int)eAPInstallState.eLockInstalled: return eAPInstallState.eLockInstalled;
                case (int)eAPInstallState.eRecoveryInstalled: return eAPInstallState.eRecoveryInstalled;
                case (int)eAPInstallState.AccessPointAreInstalled: return eAPInstallState.AccessPointAreInstalled;
                default: return eAPInstallState.Neither;
            }
        }

        /// <summary>
        /// set hidden partition password hint
        /// 成功返回 true，出錯返回 false
        /// </summary>
        /// <param name="szPass"></param>
        /// <param name="szHint"></param>
        /// <returns></returns>
        public static bool SetHiddenPartPassHint(string szPass, string szHint)
        {
            // Delegates to a new File instance's method of the same name, passing both strings
            // unchanged and returning its result.
            return new File().SetHiddenPartPassHint(szPass, szHint);
        }
	}
}
