using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyroRex.Tests
{
	public class MainTests
	{
		[Fact]
		public void HandsTheServerAndDatabaseToEachTool()
		{
			string name = Server.NewDatabase("Main");
			List<string> seen = new List<string>();
			using (Dialogs dialogs = new Dialogs(form =>
			{
				if (form is frmMain)
				{
					return false;
				}
				object instance = form.GetType().GetProperty("InstanceName")?.GetValue(form);
				object connect = form.GetType().GetField("strConnect")?.GetValue(form);
				seen.Add(form.GetType().Name + " " + connect + " " + instance);
				form.Close();
				return true;
			}))
			using (frmMain main = new frmMain())
			{
				main.Show();
				main.txtServer.Text = Server.Instance;
				Members.Invoke(main, "cboDatabase_DropDown", main.cboDatabase, System.EventArgs.Empty);
				Assert.Contains(name, ((DataTable)main.cboDatabase.DataSource).Rows.Cast<DataRow>().Select(row => row["name"]));
				main.cboDatabase.Text = name;
				foreach (Button button in new[] { main.btnListData, main.btnBackup, main.btnRestore, main.btnInfoFileBackup, main.btnCreateTask })
				{
					button.PerformClick();
				}
				string connect = Server.Connect(name);
				Assert.Equal(new[]
				{
					"frmListData " + connect + " " + Server.Instance,
					"frmBackupDB " + connect + " " + Server.Instance,
					"frmRestoreDB " + connect + " " + Server.Instance,
					"frmInfoFileBackup " + connect + " " + Server.Instance,
					"frmCreateTaskBackup  " + Server.Instance
				}, seen);
			}
		}
	}
}
