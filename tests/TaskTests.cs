/*
 * Drives the backup-task form end to end. Open creates the program folders, shows the form for the
 * test server instance and ticks the grid rows whose names were passed. Each test then sets
 * options and clicks OK. It checks three things: the messages Dialogs captured, the task text the
 * scheduler stub wrote, and the batch files left under the program folder. ChooseFolder answers
 * the folder dialog through private fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyroRex.Tests
{
	public class TaskTests
	{
		/// <summary>
		/// Written with forward slashes; the assertions swap in backslashes wherever the form emits
		/// Windows paths.
		/// </summary>
		private const string ProgramFolder = "C:/DRAMEVIA_Group/DRAMEVIA_All_In_One_Database_Tool";

		private static frmCreateTaskBackup Open(params string[] databases)
		{
			// The program folder as the installer lays it out.
			Directory.CreateDirectory(ProgramFolder + "/Command");
			// Created up front so the batch files under Command and the default log under Log have
			// somewhere to go.
			Directory.CreateDirectory(ProgramFolder + "/Log");
			frmCreateTaskBackup form = new frmCreateTaskBackup();
			form.InstanceName = Server.Instance;
			form.Show();
			// Column 0 takes the bool tick and column 1 holds the database name, so Open() with no
			// names leaves every row unticked.
			foreach (DataGridViewRow row in form.grdDatabase.Rows)
			{
				row.Cells[0].Value = databases.Contains((string)row.Cells[1].Value);
			}
			return form;
		}

		/// <summary>Picks the folder in Mono's folder dialog and presses OK.</summary>
		private static bool ChooseFolder(Form window, string path)
		{
			const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			// Returns false when the shown window has no such tree view, leaving that window
			// untouched.
			Control tree = RepairTests.Descendants(window).FirstOrDefault(control => control.GetType().Name == "FolderBrowserTreeView");
			if (tree == null)
			{
				return false;
			}
			// Reaches the dialog through the tree's private parentDialog, then sets its private
			// selectedPath so OK returns that path.
			object dialog = tree.GetType().GetField("parentDialog", flags).GetValue(tree);
			dialog.GetType().GetField("selectedPath", flags).SetValue(dialog, path);
			RepairTests.Descendants(window).OfType<Button>().First(button => button.Text == "OK").PerformClick();
			return true;
		}

		/// <summary>
		/// The scheduler stub writes one file per registered task, named after the task plus
		/// ".task".
		/// </summary>
		private static string Task(string name)
		{
			return File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("TASKSCHEDULER_STUB_DIR"), name + ".task"));
		}

		[Fact]
		public void WritesTheBatchFilesAndRegistersTheDailyTasks()
		{
			// Two databases, so the IN list in the SQL must name both in order.
			string first = Server.NewDatabase("TaskA");
			string second = Server.NewDatabase("TaskB");
			string folder = Path.Combine(Path.GetTempPath(), "backup-" + first);
			Directory.CreateDirectory(folder);
			using (Dialogs dialogs = new Dialogs())
			using (frmCreateTaskBackup form = Open(first, second))
			{
				Assert.Contains(form.grdDatabase.Rows.Cast<DataGridViewRow>(), row => (string)row.Cells[1].Value == first);
				// Rebuild off leaves shrink and backup as the only SQL steps, which is what the
				// task name below lists.
				form.chkRebuildIndex.Checked = false;
				form.chkDeleteBackupFile.Checked = true;
				form.txtBackupPath.Text = folder;
				form.btnOK.PerformClick();
				Assert.Equal("Tạo task thành công!", dialogs.Messages.Last());
			}
			// The task name joins the chosen SQL steps with ", ".
			string task = Task("Shirnk Database, Backup Database");
			Assert.Contains("User: SYSTEM", task);
			Assert.Contains("every 1 day(s) at 17:00", task);
			// The trailing newline proves the action ends at the batch file, with no arguments.
			Assert.Contains("Action: " + ProgramFolder.Replace('/', '\\') + "\\Command\\CreateFolder.bat\n", task);
			Assert.Contains("Action: sqlcmd.exe -S " + Server.Instance + " -Q \"sp_MSforeachdb", task);
			// Single quotes are doubled because this SQL sits inside the string passed to
			// sp_MSforeachdb.
			Assert.Contains("in (N''" + first + "'',N''" + second + "'')", task);
			// sp_MSforeachdb replaces ? with each database name, so backups land as
			// folder\<database>_ files.
			Assert.Contains("SET @BackupPath = N''" + folder + "\\?_''", task);
			Assert.Contains("-o \"" + folder + "\\Log\\Log.txt\"", task);
			// The batch file creates the Log folder inside the backup folder before sqlcmd writes
			// its -o output there.
			Assert.Equal("MD \"" + folder + "\\Log\"", File.ReadAllText(ProgramFolder + "/Command/CreateFolder.bat").Trim());

			Assert.Contains("DeleteBackupFile.bat", Task("Xóa file sao lưu."));
			// forfiles walks the folder recursively (/s) and deletes .mbk files last changed 31 or
			// more days ago, skipping directories.
			Assert.Equal("@forfiles /s /p \"" + folder + "\" /M *.mbk /d -31  /c \"cmd /c if @isdir==FALSE del @file /q\"", File.ReadAllText(ProgramFolder + "/Command/DeleteBackupFile.bat").Trim());
		}

		/// <summary>
		/// A click refused for want of an archiver, then shrink and rebuild with the deletion
		/// task; then the deletion task alone, which has no SQL step to register.
		/// </summary>
		[Fact]
		public void RegistersTheStepsOfTheLastClickAndNoTaskWithoutASqlStep()
		{
			string name = Server.NewDatabase("TaskD");
			string folder = Path.Combine(Path.GetTempPath(), "backup-" + name);
			Directory.CreateDirectory(folder);
			// A task with an empty name would land at ".task"; removing it first means the final
			// check sees only this run.
			string unnamed = Path.Combine(Environment.GetEnvironmentVariable("TASKSCHEDULER_STUB_DIR"), ".task");
			File.Delete(unnamed);
			// Removed so the task read below must come from this run.
			File.Delete(Path.Combine(Environment.GetEnvironmentVariable("TASKSCHEDULER_STUB_DIR"), "Shirnk Database, Rebuild Index.task"));
			using (Dialogs dialogs = new Dialogs())
			{
				using (frmCreateTaskBackup form = Open(name))
				{
					form.txtBackupPath.Text = folder;
					form.chkCompressFile.Checked = true;
					form.btnOK.PerformClick();
					// Compression is refused, so nothing from this first click is registered.
					Assert.Equal("Bạn cần cài WinRar hoặc 7-Zip để thực hiện nén file.", dialogs.Messages.Last());
					form.chkCompressFile.Checked = false;
					// Shrink and rebuild stay at their defaults, which the task name read below
					// shows are ticked.
					form.chkBackup.Checked = false;
					form.chkDeleteBackupFile.Checked = true;
					form.btnOK.PerformClick();
					Assert.Equal("Tạo task thành công!", dialogs.Messages.Last());
				}
				string task = Task("Shirnk Database, Rebuild Index");
				Assert.Contains("DBCC SHRINKDATABASE", task);
				Assert.DoesNotContain("BACKUP DATABASE", task);
				// Without a backup step the log goes to the program folder's Log rather than the
				// backup folder.
				string log = ProgramFolder.Replace('/', '\\') + "\\Log";
				Assert.Contains("-o \"" + log + "\\Log.txt\"", task);
				Assert.Equal("MD \"" + log + "\"", File.ReadAllText(ProgramFolder + "/Command/CreateFolder.bat").Trim());

				using (frmCreateTaskBackup form = Open(name))
				{
					form.chkShrinkDatabase.Checked = false;
					form.chkBackup.Checked = false;
					form.chkRebuildIndex.Checked = false;
					// Deletion alone has no SQL step, so no combined task should be written.
					form.chkDeleteBackupFile.Checked = true;
					form.txtBackupPath.Text = folder;
					form.btnOK.PerformClick();
					Assert.Equal("Tạo task thành công!", dialogs.Messages.Last());
				}
				// Success is still reported, yet no unnamed task file appears.
				Assert.False(File.Exists(unnamed));
			}
		}

		[Fact]
		public void WarnsWithoutADatabaseAnActionOrAnExistingFolder()
		{
			string name = Server.NewDatabase("TaskC");
			// Any folder dialog is answered with a path containing Vietnamese diacritics, which
			// the form rejects.
			using (Dialogs dialogs = new Dialogs(window => ChooseFolder(window, "/tmp/Dữ liệu đêm")))
			{
				using (frmCreateTaskBackup form = Open())
				{
					form.btnOK.PerformClick();
				}
				using (frmCreateTaskBackup form = Open(name))
				{
					form.chkShrinkDatabase.Checked = false;
					form.chkBackup.Checked = false;
					form.chkRebuildIndex.Checked = false;
					// No action ticked; then backup with an empty path; then a folder that does
					// not exist; then a browse.
					form.btnOK.PerformClick();
					form.chkBackup.Checked = true;
					form.btnOK.PerformClick();
					form.txtBackupPath.Text = "/no/such/folder";
					form.btnOK.PerformClick();
					form.btnBrowse.PerformClick();
					// The path is unchanged because the chosen folder was refused.
					Assert.Equal("/no/such/folder", form.txtBackupPath.Text);
				}
				// Exactly one message per click, in click order.
				Assert.Equal(new[]
				{
					"Bạn chưa chọn dữ liệu.",
					"Bạn cần chọn 1 hành động Shirnk, Backup, RebuildIndex, Xóa file sao lưu.",
					"Bạn cần chọn thư mục lưu file sao lưu.",
					"Thư mục chứa file sao lưu không tồn tại.",
					"Thư mục sao lưu không được chứa chữ tiếng Việt có dấu."
				}, dialogs.Messages);
			}
		}
	}
}
