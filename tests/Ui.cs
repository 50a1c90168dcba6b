// Drives the dialogs as a user would: a timer on the test's thread waits for each expected dialog to
// show, then acts on it, inside the modal loops that ShowDialog runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
	public class Script
	{
		private readonly List<Tuple<Type, Action<Form>>> steps = new List<Tuple<Type, Action<Form>>>();
		private readonly HashSet<Form> handled = new HashSet<Form>();
		private int done;
		private Exception failure;

		public Script On<T>(Action<T> act) where T : Form
		{
			steps.Add(Tuple.Create(typeof(T), (Action<Form>)(f => act((T)f))));
			return this;
		}

		/// <summary>
		/// Runs show, a ShowDialog call, answering the steps in order; fails when a step throws or
		/// its dialog never shows.
		/// </summary>
		public DialogResult Run(Func<DialogResult> show)
		{
			DateTime deadline = DateTime.Now.AddSeconds(20);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate
			{
				if (failure == null && DateTime.Now > deadline)
					failure = new TimeoutException("no " + (done < steps.Count ? steps[done].Item1.Name : "close") + " came");
				if (failure != null)
				{
					timer.Stop();
					foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
						open.Dispose();
					return;
				}
				if (done == steps.Count)
					return;
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType() == steps[done].Item1 && f.Visible && !handled.Contains(f));
				if (form == null)
					return;
				handled.Add(form);
				Action<Form> step = steps[done++].Item2;
				// Run from the message loop, not inside the tick, so that a dialog the step opens
				// gets its own ticks.
				form.BeginInvoke((MethodInvoker)delegate
				{
					try
					{
						step(form);
					}
					catch (Exception e)
					{
						failure = failure ?? e;
					}
				});
			};
			timer.Start();
			try
			{
				DialogResult result = show();
				if (failure != null)
					throw new Exception("script failed", failure);
				Assert.Equal(steps.Count, done);
				return result;
			}
			finally
			{
				timer.Dispose();
			}
		}
	}

	public abstract class DialogTest
	{
		protected const string FrameworkKey = @"Software\Alririo\Empowering Technology 3.0\Framework";

		private static readonly ResourceManager strings = new ResourceManager("Framework.PasswordCenter.Dialog.Resources.DialogStrings", typeof(Framework.PasswordCenter.Dialog.CheckPassword).Assembly);

		protected DialogTest()
		{
			Registry.LocalMachine.DeleteSubKeyTree(@"Software\Alririo", false);
			AwaitSingleInstancesReleased();
		}

		/// <summary>
		/// A closed single-instance dialog releases its named event on its wait thread.
		/// </summary>
		protected static void AwaitSingleInstancesReleased()
		{
			foreach (string name in new[] { Framework.PasswordCenter.PasswordFunctions.PasswordCenterMutexName, @"Global\ChangePasswordmutex" })
			{
				EventWaitHandle open;
				for (int i = 0; i < 100 && EventWaitHandle.TryOpenExisting(name, out open); i++)
				{
					open.Dispose();
					Thread.Sleep(20);
				}
			}
		}

		protected static string DialogString(string name)
		{
			return strings.GetString(name);
		}

		/// <summary>
		/// Shows a first instance and, inside it, opens a second: the second must build nothing,
		/// return Cancel and leave its signal to the first's waiting thread.
		/// </summary>
		protected static void AssertSecondInstanceOnlySignals<T>(Func<T> open, Func<T, DialogResult> showDialog, string control) where T : Form
		{
			T first = open();
			bool signalTaken = false;
			DialogResult secondResult = DialogResult.None;
			new Script()
				.On<T>(d =>
				{
					T second = open();
					EventWaitHandle signal = (EventWaitHandle)Field(second, "passwdMutex");
					// The first's wait thread takes the signal; when this thread catches it first, it
					// sends it again.
					bool untaken = signal.WaitOne(0);
					for (int i = 0; i < 100 && untaken; i++)
					{
						signal.Set();
						Thread.Sleep(20);
						untaken = signal.WaitOne(0);
					}
					signalTaken = !untaken;
					secondResult = showDialog(second);
					// Closed as the second's process would on exit.
					signal.Close();
					Assert.Empty(second.Controls.Find(control, true));
					d.Close();
				})
				.Run(() => showDialog(first));

			// Lets the first's wait thread finish the call it marshals to this thread.
			Thread waiter = (Thread)Field(first, "waitEvent");
			for (int i = 0; i < 100 && !waiter.Join(20); i++)
				Application.DoEvents();
			Assert.True(signalTaken);
			Assert.Equal(DialogResult.Cancel, secondResult);
		}

		private static object Field(Form dialog, string name)
		{
			return dialog.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
		}

		protected static void SetFrameworkValue(string name, string value)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(FrameworkKey))
				key.SetValue(name, value);
		}

		protected static string FrameworkValue(string name)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(FrameworkKey))
				return key == null ? null : key.GetValue(name) as string;
		}

		protected static void Install(params string[] plugins)
		{
			foreach (string plugin in plugins)
				Registry.LocalMachine.CreateSubKey(FrameworkKey + @"\Plugins\" + plugin).Close();
		}

		protected static void DeletePlugin(string plugin)
		{
			Registry.LocalMachine.DeleteSubKey(FrameworkKey + @"\Plugins\" + plugin);
		}

		protected static T Get<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).Single();
		}

		protected static void Enter(Control root, string box, string text)
		{
			Get<TextBox>(root, box).Text = text;
		}

		protected static void Click(Control root, string button)
		{
			Get<Button>(root, button).PerformClick();
		}
	}
}
