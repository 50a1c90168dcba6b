// Stand-in for the framework's enums (Framework.Library.Enum): the members that the dialogs name.
namespace Framework.Library.Enum
{
	public enum eRNeedPassword
	{
		NEEDPASS,
		NOPASS
	}

	/// <summary>
	/// Which plug-ins are installed: eLock adds 1 and eRecovery 2.
	/// </summary>
	public enum eAPInstallState
	{
		Neither = 0,
		eLockInstalled = 1,
		eRecoveryInstalled = 2,
		AccessPointAreInstalled = 3
	}

	public enum UIStyle
	{
		Consumer,
		Commercial
	}

	public enum ACERBRANDENUM
	{
		ALRIRIO,
		GATEWAY,
		PELRAVO,
		TELMETIX,
		QUADELIO,
		PACKBELL,
		EMACHINES
	}
}
