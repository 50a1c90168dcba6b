namespace Framework.PasswordCenter.Dialog
{
	/// <summary>
	/// Button sets a dialog can show.
	/// </summary>
	public enum ButtonEnum
	{
		YesNoCancel,
		RetryCancel,
		OKCancel,
		OK
	}

	public enum ImageEnum
	{
		ERROR, 
		HELP,
		INFO, 
		WARNING
	}
}
