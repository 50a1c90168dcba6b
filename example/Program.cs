// The calling program's part: marks the named plug-ins as installed, as their installers would, then
// opens the password center and exits when it closes.
using System;
using System.Linq;
using Framework.PasswordCenter.Dialog;
using Microsoft.Win32;

static class Program
{
	[STAThread]
	static int Main(string[] args)
	{
		if (args.Length == 0 || (args[0] != "create" && args[0] != "change"))
		{
			Console.Error.WriteLine("usage: Example.exe create|change [eLock] [eRecovery] [--ery]");
			return 2;
		}
		foreach (string plugin in args.Where(a => a == "eLock" || a == "eRecovery"))
		{
			Registry.LocalMachine.CreateSubKey(@"Software\Alririo\Empowering Technology 3.0\Framework\Plugins\" + plugin).Close();
		}
		PasswordOperation operation = args[0] == "create" ? PasswordOperation.Create : PasswordOperation.Change;
		new PasswordSetupDialog(operation, args.Contains("--ery")).ShowDialog();
		return 0;
	}
}
