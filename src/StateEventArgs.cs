/*
 * Event arguments carrying one mutable flag, set by the constructor, that tells handlers whether
 * protection is enabled.
 */
using System;

namespace Framework.PasswordCenter.Dialog
{
	public class StateEventArgs: EventArgs
	{
		public StateEventArgs(bool enable)
		{
			this.enableProtection = enable;
		}

		public bool EnableProtection
		{
			get { return this.enableProtection; }
			set { this.enableProtection = value; }
		}
		private bool enableProtection = false;
	}
}
