/*
 * Exercises frmSystem against the live machine. It covers machine and framework details, the drive
 * list, the process list with its sorting and End Process, service control through a stub service
 * defined by a file in SERVICES_STUB_DIR, and the program list read from the registry's uninstall
 * keys. Tests that create outside state, a service file or registry keys, remove it in finally.
 * The last test shows the form modally and checks that no wait window stays open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SyroRex.Tests
{
	public class SystemTests
	{
		/// <summary>
		/// The native uninstall key. Entries placed under it and under Uninstall32 both appear in
		/// the form's list.
		/// </summary>
		private const string Uninstall = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

		private const string Uninstall32 = "Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

		/// <summary>
		/// Returns the first row whose text matches, or null, so tests can also assert that a row
		/// is absent.
		/// </summary>
		private static ListViewItem Row(ListView list, string text)
		{
			return list.Items.Cast<ListViewItem>().FirstOrDefault(item => item.Text == text);
		}

		[Fact]
		public void ShowsTheSystemDisksAndFrameworkOnLoad()
		{
			using (Dialogs dialogs = new Dialogs())
			using (frmSystem form = new frmSystem())
			{
				form.Show();
				Assert.Equal(Environment.MachineName.ToUpper(), form.txtComputerName.Text);
				Assert.Equal(Environment.UserName.ToUpper() + " (Administrator)", form.txtLoginName.Text);
				Assert.NotEqual("", form.txtDomain.Text);
				Assert.NotEqual("", Members.Get<Label>(form, "LabelName").Text);
				Assert.EndsWith(" MB", Members.Get<Label>(form, "LabelTotalPhysical").Text);
				Assert.StartsWith("Microsoft .NET Framework 4", form.TextBoxFrameworkVersion.Text);
				Assert.Equal(DriveInfo.GetDrives().Length, form.lvDriveInfo.Items.Count);
				// Every drive from DriveInfo gets a row.
				Assert.Contains(form.lvDriveInfo.Items.Cast<ListViewItem>(), row => row.SubItems[1].Text == "/");
				// Joining the messages makes a failure show their text rather than just a count.
				Assert.Equal("", string.Join("|", dialogs.Messages));
			}
		}

		[Fact]
		public void ListsSortsAndEndsProcesses()
		{
			// A long sleep gives the test a process of its own that it can watch being ended.
			Process sleeper = Process.Start("sleep", "600");
			using (frmSystem form = new frmSystem())
			{
				form.Show();
				form.ReadProcess();
				ListView processes = Members.Get<ListView>(form, "ListViewProcesses");
				// Clicking column 1, the process ID, sorts by that column as text in the current
				// culture, not as numbers, so "10" comes before "9".
				Members.Invoke(form, "ListViewProcesses_ColumnClick", processes, new ColumnClickEventArgs(1));
				string[] ids = processes.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
				Assert.Equal(ids.OrderBy(id => id, StringComparer.CurrentCulture).ToArray(), ids);

				ListViewItem row = processes.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == sleeper.Id.ToString());
				// The selection handler records the chosen row, and End Process acts on it.
				Members.Invoke(form, "ListViewProcesses_ItemSelectionChanged", processes, new ListViewItemSelectionChangedEventArgs(row, row.Index, true));
				form.MenuEndProcess.PerformClick();
				Assert.True(sleeper.WaitForExit(5000));
				// Once the process has ended, its row is removed.
				Assert.DoesNotContain(processes.Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == sleeper.Id.ToString());

				// A process that exits before End Process is clicked keeps its row.
				Process exited = Process.Start("sleep", "600");
				form.ReadProcess();
				row = processes.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == exited.Id.ToString());
				Members.Invoke(form, "ListViewProcesses_ItemSelectionChanged", processes, new ListViewItemSelectionChangedEventArgs(row, row.Index, true));
				// The process is killed outside the form, so End Process fails. One message is
				// shown and the row is kept.
				exited.Kill();
				exited.WaitForExit();
				using (Dialogs dialogs = new Dialogs())
				{
					form.MenuEndProcess.PerformClick();
					Server.Pump(() => dialogs.Messages.Count > 0);
					Assert.Single(dialogs.Messages);
				}
				Assert.Contains(row, processes.Items.Cast<ListViewItem>());
			}
		}

		[Fact]
		public void StopsStartsAndRestartsAServiceOfTheFilter()
		{
			string folder = Environment.GetEnvironmentVariable("SERVICES_STUB_DIR");
			// The stub file gives the display name and the command to run. The service starts out
			// Stopped.
			File.WriteAllText(Path.Combine(folder, "MSSQL$TESTS.service"), "DisplayName=SQL Server (TESTS)\nCommand=exec sleep 600\n");
			try
			{
				using (Dialogs dialogs = new Dialogs())
				using (frmSystem form = new frmSystem())
				{
					form.Show();
					ListView services = Members.Get<ListView>(form, "lvwServices");
					Assert.NotNull(Row(services, "SQL Server (SQLEXPRESS)"));
					Assert.Equal("Stopped", Row(services, "SQL Server (TESTS)").SubItems[2].Text);

					// Selecting a row alone does not update the buttons. The click handler reads
					// the selection and enables Start, or Stop and Restart, by the service's
					// state.
					Row(services, "SQL Server (TESTS)").Selected = true;
					Members.Invoke(form, "lvwServices_Click", services, EventArgs.Empty);
					Assert.True(form.cmdStart.Enabled);
					Assert.False(form.cmdStop.Enabled);
					form.cmdStart.PerformClick();
					Assert.Equal("Running", Row(services, "SQL Server (TESTS)").SubItems[2].Text);

					Row(services, "SQL Server (TESTS)").Selected = true;
					Members.Invoke(form, "lvwServices_Click", services, EventArgs.Empty);
					Assert.True(form.cmdStop.Enabled && form.cmdRestart.Enabled);
					// A different pid file after Restart proves the service was stopped and
					// started again, not left running.
					string pid = File.ReadAllText(Path.Combine(folder, "MSSQL$TESTS.pid"));
					form.cmdRestart.PerformClick();
					Assert.Equal("Running", Row(services, "SQL Server (TESTS)").SubItems[2].Text);
					Assert.NotEqual(pid, File.ReadAllText(Path.Combine(folder, "MSSQL$TESTS.pid")));

					Row(services, "SQL Server (TESTS)").Selected = true;
					Members.Invoke(form, "lvwServices_Click", services, EventArgs.Empty);
					form.cmdStop.PerformClick();
					Assert.Equal("Stopped", Row(services, "SQL Server (TESTS)").SubItems[2].Text);

					// Switching to the other service filter rebuilds the list without the test
					// service.
					form.rbServicesDRAMEVIA.Checked = true;
					Assert.Null(Row(services, "SQL Server (TESTS)"));
					Assert.Empty(dialogs.Messages);
				}
			}
			finally
			{
				// Stops the service if a failed assertion left it running, then removes its
				// definition file.
				System.ServiceProcess.ServiceController service = new System.ServiceProcess.ServiceController("MSSQL$TESTS");
				if (service.Status == System.ServiceProcess.ServiceControllerStatus.Running)
				{
					service.Stop();
				}
				File.Delete(Path.Combine(folder, "MSSQL$TESTS.service"));
			}
		}

		[Fact]
		public void ListsTheUninstallEntriesOfTheFilterWithTheirDetails()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// en-US fixes the long date and the decimal point in the size column. The culture is
			// restored in finally.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			// The first pass reads the Wow6432Node key and the second the native one, so the
			// DRAMEVIA entry is added last and sorts first.
			string icon = typeof(SystemTests).Assembly.Location;
			using (RegistryKey entry = Registry.LocalMachine.CreateSubKey(Uninstall32 + "\\SyroRexTest1"))
			{
				entry.SetValue("DisplayName", "Microsoft SQL Server Test");
				entry.SetValue("DisplayIcon", icon + ",0");
				entry.SetValue("Publisher", "Microsoft Corporation");
				entry.SetValue("DisplayVersion", "13.0.1601.5");
				entry.SetValue("InstallDate", "20180731");
				// EstimatedSize is in KB: 204800 / 1024 = 200, shown as 200.00 MB.
				entry.SetValue("EstimatedSize", 204800);
			}
			using (RegistryKey entry = Registry.LocalMachine.CreateSubKey(Uninstall + "\\SyroRexTest2"))
			{
				entry.SetValue("DisplayName", "DRAMEVIA Test");
				entry.SetValue("Publisher", "DRAMEVIA");
				entry.SetValue("DisplayVersion", "26.1");
				entry.SetValue("DisplayIcon", icon + ",-101");
			}
			// Its one value name is at index 0.
			Registry.LocalMachine.CreateSubKey(Uninstall32 + "\\SyroRexTest4").SetValue("DisplayName", "DRAMEVIA Name Only");
			Registry.LocalMachine.CreateSubKey(Uninstall + "\\SyroRexTest3").SetValue("DisplayName", "Microsoft SQL Server Hidden");
			// SystemComponent = 1 keeps the entry out of every filter's list.
			Registry.LocalMachine.OpenSubKey(Uninstall + "\\SyroRexTest3", true).SetValue("SystemComponent", 1);
			try
			{
				using (Dialogs dialogs = new Dialogs())
				using (frmSystem form = new frmSystem())
				{
					form.Show();
					ListView programs = Members.Get<ListView>(form, "ListViewPrograms");
					// Another filter is checked first, so that checking All Programs is a change
					// and its load runs here.
					form.rbDRAMEVIAInstalled.Checked = true;
					form.rbAllPrograms.Checked = true;
					Assert.NotNull(Row(programs, "DRAMEVIA Name Only"));
					// Of the test entries, only the two with names holding Test come through. The
					// hidden one never appears.
					Assert.Equal(new[] { "DRAMEVIA Test", "Microsoft SQL Server Test" }, programs.Items.Cast<ListViewItem>().Select(item => item.Text).Where(text => text.Contains("Test") || text.Contains("Hidden")));
					ListViewItem row = Row(programs, "Microsoft SQL Server Test");
					Assert.Equal(new[] { "Microsoft Corporation", "13.0.1601.5", "July 31, 2018", "200.00 MB" }, new[] { row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[5].Text, row.SubItems[6].Text });
					row = Row(programs, "DRAMEVIA Test");
					// With no EstimatedSize, the size column is empty.
					Assert.Equal(new[] { "DRAMEVIA", "26.1", "" }, new[] { row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[6].Text });
					// The count label follows the number of rows in the list.
					Assert.Equal(programs.Items.Count + " Items", Members.Get<Label>(form, "labelNumberPrograms").Text);

					// Selecting a row fills the detail labels from that entry.
					Members.Invoke(form, "ListViewPrograms_ItemSelectionChanged", programs, new ListViewItemSelectionChangedEventArgs(row, row.Index, true));
					Assert.Equal("DRAMEVIA Test", Members.Get<Label>(form, "LabelDisplayName").Text);
					Assert.Equal("26.1", Members.Get<Label>(form, "LabelDisplayVersion").Text);

					form.rbSQLInstalled.Checked = true;
					Assert.Equal("July 31, 2018", Row(programs, "Microsoft SQL Server Test").SubItems[5].Text);
					Assert.Null(Row(programs, "DRAMEVIA Test"));
					// Its icon, not the blank image that the DRAMEVIA filter put first before.
					row = Row(programs, "Microsoft SQL Server Test");
					Members.Invoke(form, "ListViewPrograms_ItemSelectionChanged", programs, new ListViewItemSelectionChangedEventArgs(row, row.Index, true));
					System.Drawing.Bitmap picture = (System.Drawing.Bitmap)Members.Get<PictureBox>(form, "PictureBoxProgram").BackgroundImage;
					// Scans pixel p at (p % width, p / width), so with a width of 32, p = 33 is
					// (1, 1). One pixel that is not transparent proves an icon was drawn.
					Assert.Contains(Enumerable.Range(0, picture.Width * picture.Height), pixel => picture.GetPixel(pixel % picture.Width, pixel / picture.Width).A != 0);
					Assert.Empty(dialogs.Messages);
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Registry.LocalMachine.DeleteSubKeyTree(Uninstall32 + "\\SyroRexTest1", false);
				Registry.LocalMachine.DeleteSubKeyTree(Uninstall32 + "\\SyroRexTest4", false);
				foreach (string name in new[] { "SyroRexTest2", "SyroRexTest3" })
				{
					Registry.LocalMachine.DeleteSubKeyTree(Uninstall + "\\" + name, false);
				}
			}
		}

		[Fact]
		public void ClosesTheWaitWindowWhenShownModallyAsFrmMainShowsIt()
		{
			// Counts of open WaitForm windows, taken inside the modal loop.
			List<int> open = new List<int>();
			using (frmSystem form = new frmSystem())
			{
				bool shown = false;
				form.Shown += delegate { shown = true; };
				using (Dialogs dialogs = new Dialogs(window =>
				{
					// The callback also fires for other windows and before Shown. Only the form
					// itself, once shown, is handled.
					if (window != form || !shown)
					{
						return false;
					}
					open.Add(Application.OpenForms.OfType<WaitForm>().Count());
					form.rbAllPrograms.Checked = true;
					open.Add(Application.OpenForms.OfType<WaitForm>().Count());
					form.Close();
					return true;
				}))
				{
					// ShowDialog returns when the callback closes the form. Both counts must be 0,
					// after showing and after the filter change.
					form.ShowDialog();
				}
			}
			Assert.Equal(new[] { 0, 0 }, open);
		}
	}
}
