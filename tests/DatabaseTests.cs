/*
 * Drives the database tools' forms against a live SQL Server instance. Each test makes its own
 * database with Server.NewDatabase, points a form's strConnect at master, clicks its buttons, and
 * then checks the grid, the files on disk and the messages that Dialogs caught. The backup test
 * chains three forms: the .mbk file that frmBackupDB writes is the input of frmInfoFileBackup and
 * frmRestoreDB. Work that finishes after a click is awaited with Server.Pump, which polls a
 * condition.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyroRex.Tests
{
	public class DatabaseTests
	{
		/// <summary>
		/// Returns a new, empty folder under the temp path. The GUID in "N" format (32 hex digits,
		/// no dashes) keeps tests apart. None of the shown tests delete the folder.
		/// </summary>
		private static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "syrorex-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		[Fact]
		public void ListsEachDatabaseWithItsFilesSizesDateAndCollation()
		{
			string name = Server.NewDatabase("List");
			using (Dialogs dialogs = new Dialogs())
			using (frmListData form = new frmListData())
			{
				form.strConnect = Server.Connect("master");
				form.Show();
				// The grid fills only after Show returns, so the test polls until the grid has
				// rows before it looks up the row by database name.
				Server.Pump(() => form.grdListData.Items.Count > 0);
				// Single also fails the test if the database name appears on two rows.
				ListViewItem row = form.grdListData.Items.Cast<ListViewItem>().Single(item => item.Text == name);
				Assert.Equal("ONLINE", row.SubItems[1].Text);
				Assert.EndsWith("\\" + name + ".mdf", row.SubItems[2].Text);
				Assert.EndsWith("\\" + name + "_log.ldf", row.SubItems[3].Text);
				Assert.Equal("0", row.SubItems[4].Text);
				Assert.Equal(DateTime.Today, DateTime.Parse(row.SubItems[6].Text).Date);
				Assert.Equal("SQL_Latin1_General_CP1_CI_AS", row.SubItems[7].Text);
				// System databases are left out of the list, even though the connection is made to
				// master.
				Assert.DoesNotContain(form.grdListData.Items.Cast<ListViewItem>(), item => item.Text == "master");
				Assert.Empty(dialogs.Messages);
			}
		}

		/// <summary>
		/// Backs a database up through frmBackupDB, reads the file's header through
		/// frmInfoFileBackup, and restores it through frmRestoreDB into another folder.
		/// </summary>
		[Fact]
		public void BacksUpReadsTheFileInfoAndRestoresIntoAnotherFolder()
		{
			string name = Server.NewDatabase("Bak");
			string folder = NewFolder();
			string file;
			using (Dialogs dialogs = new Dialogs())
			using (frmBackupDB form = new frmBackupDB())
			{
				form.strConnect = Server.Connect("master");
				form.Show();
				form.btnBackup.PerformClick();
				// With no database chosen, the first click only warns, and that warning is the
				// only message.
				Assert.Equal(new[] { "Chưa nhập đủ các thông tin, cần kiểm tra lại!" }, dialogs.Messages);

				// The DropDown handler loads the database list, so it is invoked directly.
				// SelectedIndex is then reset, so that the name is selected from no selection.
				Members.Invoke(form, "cboDatabase2_DropDown", form.cboDatabase2, EventArgs.Empty);
				form.cboDatabase2.SelectedIndex = -1;
				form.cboDatabase2.SelectedValue = name;
				// Choosing a database fills in the file name: the name, an 8-digit stamp, a
				// 4-digit time with AM or PM, then _byTools.mbk.
				Assert.Matches("^" + name + "_\\d{8}_\\d{4}[AP]M_byTools\\.mbk$", form.txtTenFileSaoLuu.Text);
				form.txtBackupPath.Text = folder;
				form.btnBackup.PerformClick();
				// The backup finishes later. Its success message is the second one, after the
				// earlier warning.
				Server.Pump(() => dialogs.Messages.Count == 2);
				Assert.Equal("Đã sao lưu thành công!", dialogs.Messages[1]);
				file = Path.Combine(folder, form.txtTenFileSaoLuu.Text);
				Assert.True(File.Exists(file));
			}

			using (Dialogs dialogs = new Dialogs())
			using (frmInfoFileBackup form = new frmInfoFileBackup())
			{
				form.strConnect = Server.Connect("master");
				form.Show();
				form.txtBackupFileInfo.Text = file;
				form.btnViewInfoDB.PerformClick();
				// The whole header arrives as one message of four lines: the old server (machine
				// name plus the SQLEXPRESS instance), the old database name, the SQL version and
				// the build read from the file.
				Assert.Equal("- Tên Máy chủ cũ:  " + Environment.MachineName.ToUpper() + "\\SQLEXPRESS\r\n- Tên Data cũ:  " + name + "\r\n- Phiên bản SQL:  SQL Server 2016\r\n- SQL build: 852", dialogs.Messages.Single());
			}

			// T is emptied before the restore, so a count of 1 afterwards proves that the
			// backed-up row came back.
			Server.Run(name, "DELETE FROM T");
			string restoreFolder = NewFolder();
			using (Dialogs dialogs = new Dialogs())
			using (frmRestoreDB form = new frmRestoreDB())
			{
				form.strConnect = Server.Connect("master");
				form.Show();
				form.txtBackupPath.Text = file;
				form.txtRestorePath.Text = restoreFolder;
				form.txtDatabaseName.Text = name;
				form.btnRestore.PerformClick();
				// A restore that works shows no message at all.
				Assert.Empty(dialogs.Messages);
			}
			Assert.Equal(1L, Server.Run(name, "SELECT COUNT(*) FROM T"));
			// The restored files take the .smd and Log.sld names in restoreFolder, not the .mdf
			// and _log.ldf names they had.
			Assert.Equal(restoreFolder + "\\" + name + ".smd", Server.Run(name, "SELECT TOP 1 FILENAME FROM SYSFILES"));
			Assert.True(File.Exists(Path.Combine(restoreFolder, name + ".smd")));
			Assert.True(File.Exists(Path.Combine(restoreFolder, name + "Log.sld")));
		}

		/// <summary>
		/// A database name typed into the combo rather than picked, a second click while the
		/// backup runs, and a folder the server cannot write to: only a backup that was written
		/// is reported as done.
		/// </summary>
		[Fact]
		public void BackupTakesTheTypedNameAndReportsOnlyAWrittenFile()
		{
			string name = Server.NewDatabase("Typed");
			string folder = NewFolder();
			using (Dialogs dialogs = new Dialogs())
			using (frmBackupDB form = new frmBackupDB())
			{
				form.strConnect = Server.Connect("master");
				form.Show();
				// The name is typed rather than picked, so SelectedValue stays unset and the
				// backup has to use the combo's text.
				form.cboDatabase2.Text = name;
				form.txtTenFileSaoLuu.Text = name + ".mbk";
				// The server cannot open a backup device in a folder that does not exist.
				form.txtBackupPath.Text = Path.Combine(folder, "missing");
				form.btnBackup.PerformClick();
				// The second click lands while the first backup still runs. Only one message
				// follows, so that click neither starts a second backup nor reports one.
				form.btnBackup.PerformClick();
				// The test waits on the private BackgroundWorker rather than on a message count,
				// so that Single would catch any extra message.
				Server.Pump(() => !Members.Get<System.ComponentModel.BackgroundWorker>(form, "bgBackup").IsBusy);
				Assert.StartsWith("Cannot open backup device", dialogs.Messages.Single());

				form.txtBackupPath.Text = folder;
				form.btnBackup.PerformClick();
				Server.Pump(() => dialogs.Messages.Count > 1);
				Assert.Equal("Đã sao lưu thành công!", dialogs.Messages[1]);
			}
			Assert.True(File.Exists(Path.Combine(folder, name + ".mbk")));
		}

		[Fact]
		public void RestoreTakesTheLogicalNamesFromTheNameGiven()
		{
			string name = Server.NewDatabase("Logical");
			string file = Path.Combine(NewFolder(), name + ".mbk");
			Assert.True(CommonFunction.BackupDataNew(file, Server.Connect("master"), name));
			using (Dialogs dialogs = new Dialogs())
			{
				// Restoring under the name NameCopy fails: the logical file names are built from
				// the name given, and the backup set does not hold them. The server's error is
				// shown and the call returns false.
				Assert.False(CommonFunction.RestoreDatabase(file, NewFolder(), Server.Connect("master"), name + "Copy"));
				Assert.StartsWith("Logical file '" + name + "Copy' is not part of database '" + name + "Copy'.", dialogs.Messages.Single());
			}
		}

		[Fact]
		public void FileInfoWarnsOnAnEmptyNameAndOnAFileThatIsNoBackup()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "không phải file sao lưu");
			using (Dialogs dialogs = new Dialogs())
			using (frmInfoFileBackup form = new frmInfoFileBackup())
			{
				form.strConnect = Server.Connect("master");
				form.Show();
				// The first click, with no path, warns. The second click, on a plain text file,
				// gives the server's error and the tool's explanation in one message.
				form.btnViewInfoDB.PerformClick();
				form.txtBackupFileInfo.Text = file;
				form.btnViewInfoDB.PerformClick();
				Assert.Equal("Chưa chọn file ! Chọn lại file để xem thông tin", dialogs.Messages[0]);
				Assert.Contains("is incorrectly formed", dialogs.Messages[1]);
				Assert.EndsWith("*** Không đọc được thông tin từ file Backup.\r\nCó thể:\r\n  - File Backup chạy trên phiên bản SQL cao hơn\r\n  - Hoặc file Backup bị lỗi\r\n  - Hoặc không phải dữ liệu SQL !", dialogs.Messages[1]);
			}
		}

		[Fact]
		public void HelpersAnswerFromTheDatabasesSysfiles()
		{
			string name = Server.NewDatabase("Files");
			string connect = Server.Connect(name);
			Assert.Equal(name, CommonFunction.GetNameDatabase(connect));
			// Gives the folder of the database's first file, ending in a backslash, so appending
			// name.mdf gives the full path that sysfiles holds.
			string path = (string)CommonFunction.GetPathPhisicalDatabase(ref connect);
			Assert.EndsWith("\\", path);
			Assert.Equal(path + name + ".mdf", Server.Run(name, "SELECT TOP 1 FILENAME FROM SYSFILES"));
			using (Dialogs dialogs = new Dialogs())
			{
				// For a database that does not exist, the name comes back empty and the error
				// naming it is shown once.
				Assert.Equal("", CommonFunction.GetNameDatabase(Server.Connect("NoSuch" + name)));
				Assert.Contains("NoSuch" + name, dialogs.Messages.Single());
			}
		}
	}
}
