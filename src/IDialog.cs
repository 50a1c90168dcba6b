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

	/// <summary>
	/// What the password center's right button opens.
	/// </summary>
	public enum PasswordOperation
	{
		Create,
		Change
	}
}
