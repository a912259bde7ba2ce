using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SyroRex.Tests
{
	/// <summary>
	/// Records and closes the message boxes that the code under test opens, and hands any other
	/// window that opens to a handler, from a timer on the test's own thread.
	/// </summary>
	internal sealed class Dialogs : IDisposable
	{
		public readonly List<string> Messages = new List<string>();

		private readonly Timer timer = new Timer { Interval = 100 };

		private readonly Func<Form, bool> onForm;

		private readonly HashSet<Form> seen = new HashSet<Form>();

		public Dialogs(Func<Form, bool> onForm = null)
		{
			this.onForm = onForm;
			foreach (Form form in Application.OpenForms)
			{
				seen.Add(form);
			}
			timer.Tick += delegate { Tick(); };
			timer.Start();
		}

		private void Tick()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (form.GetType().Name == "MessageBoxForm")
				{
					Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					form.Close();
				}
				else if (onForm != null && form.Visible && !seen.Contains(form) && onForm(form))
				{
					seen.Add(form);
				}
			}
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}
}

namespace SyroRex.Tests
{
	internal static class Members
	{
		/// <summary>A control or value that the form keeps private, by its name.</summary>
		public static T Get<T>(object owner, string name)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
			PropertyInfo property = owner.GetType().GetProperty(name, flags);
			return (T)(property != null ? property.GetValue(owner) : owner.GetType().GetField(name, flags).GetValue(owner));
		}

		/// <summary>Runs one of the form's own handlers, as its control's event would.</summary>
		public static void Invoke(object owner, string handler, params object[] arguments)
		{
			owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, arguments);
		}
	}
}
