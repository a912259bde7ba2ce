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

namespace SyroRex.Tests
{
	/// <summary>Makes test input on the SQL Server stand-in.</summary>
	internal static class Server
	{
		public const string Instance = ".\\SQLEXPRESS";

		public static string Connect(string database)
		{
			return "Data Source=" + Instance + ";Initial Catalog=" + database + ";Integrated Security=True";
		}

		public static object Run(string database, string sql)
		{
			using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(Connect(database)))
			using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(sql, connection))
			{
				connection.Open();
				return command.ExecuteScalar();
			}
		}

		/// <summary>A new database of its own for one test, with a table T of one row.</summary>
		public static string NewDatabase(string prefix)
		{
			string name = prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
			Run("master", "CREATE DATABASE [" + name + "]");
			Run(name, "CREATE TABLE T (ID INT, Name NVARCHAR(50)); INSERT INTO T VALUES (1, N'một')");
			return name;
		}

		/// <summary>Lets the message loop run until the condition holds or ten seconds pass.</summary>
		public static void Pump(Func<bool> until)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!until() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}
	}
}
