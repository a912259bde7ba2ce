/*
 * Drives frmRepairDBAdvance, which copies the system data of a blank product database over that of
 * an error database. ProductDatabase builds each side, with a version label in SYSDBInfo and rows
 * in SYSData. Open then picks the server and both databases by invoking the form's handlers in the
 * order a user would trigger them: server drop-down, server lost focus, then each database's
 * drop-down and selection. Descendants walks a dialog's controls so that the tests can fill in and
 * click standard file dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyroRex.Tests
{
	public class RepairTests
	{
		/// <summary>A product database: its version label and its system data.</summary>
		private static string ProductDatabase(string prefix, string version, params string[] values)
		{
			string name = Server.NewDatabase(prefix);
			// The version and the values are joined into the SQL text as they stand, so callers
			// pass plain text without quotes.
			Server.Run(name, "CREATE TABLE SYSDBInfo (DBVersion NVARCHAR(100)); INSERT INTO SYSDBInfo VALUES (N'" + version + "')");
			Server.Run(name, "CREATE TABLE SYSData (ID INT NOT NULL PRIMARY KEY, Name NVARCHAR(255) NOT NULL, Value NVARCHAR(4000) NULL)");
			for (int i = 0; i < values.Length; i++)
			{
				// Row i gets ID i and name Key i, so values "a", "b" become 0=Key0=a and 1=Key1=b.
				Server.Run(name, "INSERT INTO SYSData VALUES (" + i + ", N'Key" + i + "', N'" + values[i] + "')");
			}
			return name;
		}

		private static string SystemData(string database)
		{
			// Flattens SYSData in ID order to ID=Name=Value pairs joined by semicolons, so one
			// string comparison checks every row.
			return (string)Server.Run(database, "SELECT group_concat(ID || '=' || Name || '=' || Value, ';') FROM (SELECT * FROM SYSData ORDER BY ID)");
		}

		private static frmRepairDBAdvance Open(string blank, string error)
		{
			frmRepairDBAdvance form = new frmRepairDBAdvance();
			form.Show();
			Members.Invoke(form, "cboServer_DropDown", form.cboServer, EventArgs.Empty);
			Assert.Contains(Server.Instance, form.cboServer.Items.Cast<string>());
			form.cboServer.Text = Server.Instance;
			// Leaving the server combo is what connects and puts the server's version into
			// lblServer.
			Members.Invoke(form, "cboServer_LostFocus", form.cboServer, EventArgs.Empty);
			Assert.StartsWith("Microsoft SQL Server 2016", form.lblServer.Text);

			Members.Invoke(form, "cboBlankDatabase_DropDown", form.cboBlankDatabase, EventArgs.Empty);
			form.cboBlankDatabase.SelectedValue = blank;
			Members.Invoke(form, "cboBlankDatabase_SelectedIndexChanged", form.cboBlankDatabase, EventArgs.Empty);
			Members.Invoke(form, "cboErrorDatabase_DropDown", form.cboErrorDatabase, EventArgs.Empty);
			form.cboErrorDatabase.SelectedValue = error;
			// Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
			// handler is invoked directly.
			Members.Invoke(form, "cboErrorDatabase_SelectionChangeCommitted", form.cboErrorDatabase, EventArgs.Empty);
			return form;
		}

		[Theory]
		[InlineData("DRAMEVIA SME.NET 2017 R1")]
		[InlineData("DRAMEVIA SME.NET 2015 R5")]
		public void RepairsTheErrorDatabasesSystemDataFromTheBlankOne(string version)
		{
			string blank = ProductDatabase("Blank", version, "a", "b", "c");
			string error = ProductDatabase("Error", version, "x");
			if (version.Contains("2015"))
			{
				// A 2015 error database whose system table lost its key: the second script
				// recreates it.
				Server.Run(error, "DROP TABLE SYSData; CREATE TABLE SYSData (ID INT, Name NVARCHAR(255), Value NVARCHAR(4000))");
			}
			using (Dialogs dialogs = new Dialogs())
			using (frmRepairDBAdvance form = Open(blank, error))
			{
				Assert.Equal(version, form.lblBlankDB.Text);
				Assert.Equal(version, form.lblErrorDatabase.Text);
				form.btnRepair.PerformClick();
				Server.Pump(() => dialogs.Messages.Count > 0);
				Assert.Equal(new[] { "Sửa lỗi thành công" }, dialogs.Messages);
			}
			// The error database's one row is replaced by the blank database's three rows.
			Assert.Equal("0=Key0=a;1=Key1=b;2=Key2=c", SystemData(error));
			// The table definition carries its primary key again, even in the case where it was
			// dropped.
			Assert.Contains("PRIMARY KEY", (string)Server.Run(error, "SELECT sql FROM sqlite_master WHERE name = 'SYSData'"));
		}

		[Fact]
		public void WarnsOnDifferentVersionsAndBacksUpTheErrorDatabase()
		{
			string blank = ProductDatabase("Blank", "DRAMEVIA SME.NET 2017 R1", "a");
			string error = ProductDatabase("Error", "DRAMEVIA SME.NET 2017 R2", "x");
			string file = Path.Combine(Path.GetTempPath(), error + ".mbk");
			using (Dialogs dialogs = new Dialogs(dialog =>
			{
				// The save dialog: the file name typed in, then Save.
				if (!(dialog is frmRepairDBAdvance))
				{
					foreach (Control control in Descendants(dialog).Where(control => control is ComboBox && control.Visible))
					{
						control.Text = file;
					}
					Descendants(dialog).OfType<Button>().First(button => button.Text.Contains("Save")).PerformClick();
				}
				return true;
			}))
			using (frmRepairDBAdvance form = Open(blank, error))
			{
				// With different version labels, the repair only warns. The backup then writes the
				// error database to the file typed into the save dialog.
				form.btnRepair.PerformClick();
				form.btnBackup.PerformClick();
				Server.Pump(() => dialogs.Messages.Count > 1);
				Assert.Equal(new[] { "Phiên bản dữ liệu mẫu và dữ liệu lỗi khác nhau. Vui lòng kiểm tra lại.", "Đã sao lưu tới file: " + file }, dialogs.Messages);
			}
			// Restoring that file and reading SYSData shows the original x row, so the refused
			// repair changed nothing.
			Assert.Equal(0, CommonFunction.RestoreDatabase(file, Path.GetTempPath(), Server.Connect("master"), error) ? 0 : 1);
			Assert.Equal("0=Key0=x", SystemData(error));
		}

		/// <summary>
		/// A click before anything is chosen, then a repair that fails on the server: neither is
		/// reported as a successful repair.
		/// </summary>
		[Fact]
		public void RefusesARepairWithoutItsInputsAndReportsAFailedOne()
		{
			string blank = ProductDatabase("Blank", "DRAMEVIA SME.NET 2017 R1", "a");
			string error = ProductDatabase("Error", "DRAMEVIA SME.NET 2017 R1");
			// Without SYSData in the error database the repair fails on the server, and the
			// server's error names the table.
			Server.Run(error, "DROP TABLE SYSData");
			using (Dialogs dialogs = new Dialogs())
			{
				using (frmRepairDBAdvance form = new frmRepairDBAdvance())
				{
					form.Show();
					form.btnRepair.PerformClick();
					// Waiting until the button is enabled again means the run is over before the
					// form is disposed.
					Server.Pump(() => form.btnRepair.Enabled);
				}
				using (frmRepairDBAdvance form = Open(blank, error))
				{
					form.btnRepair.PerformClick();
					Server.Pump(() => form.btnRepair.Enabled);
				}
				// Exactly two messages: the missing-server warning and the server's error. Neither
				// run adds a success message.
				Assert.Equal(2, dialogs.Messages.Count);
				Assert.Equal("Bạn cần nhập Server SQL", dialogs.Messages[0]);
				Assert.Contains("SYSData", dialogs.Messages[1]);
			}
		}

		/// <summary>
		/// Lazy and depth-first: each control comes before its children, so First returns the match
		/// that is earliest in that walk.
		/// </summary>
		internal static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in Descendants(child))
				{
					yield return grandChild;
				}
			}
		}
	}
}
