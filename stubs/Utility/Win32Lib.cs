// Stand-in for the framework's user32 wrapper (Framework.Utility.Win32Lib): works on this process's
// open forms instead of native windows.
using System;
using System.Windows.Forms;

namespace Framework.Utility
{
	public static class Win32Lib
	{
		private const int SW_RESTORE = 9;

		/// <summary>
		/// The handle of the open form with this title, or IntPtr.Zero.
		/// </summary>
		public static IntPtr FindWindow(string className, string windowName)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.Text == windowName)
					return form.Handle;
			}
			return IntPtr.Zero;
		}

		public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
		{
			Form form = Control.FromHandle(hWnd) as Form;
			if (form == null)
				return false;
			if (nCmdShow == SW_RESTORE)
				form.WindowState = FormWindowState.Normal;
			return true;
		}

		public static bool SetForegroundWindow(IntPtr hWnd)
		{
			Form form = Control.FromHandle(hWnd) as Form;
			if (form == null)
				return false;
			form.Activate();
			return true;
		}
	}
}
