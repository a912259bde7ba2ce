/*
 * Checks that frmMain hands its server and chosen database to each tool it opens. The Dialogs
 * callback sees each window as it is shown. It lets frmMain itself show, records each tool form's
 * connection string and instance name read by reflection, and closes the form. For the query list,
 * it first answers the file dialog with a prepared .msq file.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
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
			DataSet queries = new DataSet();
			DataTable table = queries.Tables.Add("Query");
			foreach (string column in new[] { "ID", "QueryName", "HeaderName", "BodyName", "QueryKind" })
			{
				table.Columns.Add(column);
			}
			// One procedure row, in the columns that frmQueryList reads. It is written with its
			// schema so the columns read back exactly.
			table.Rows.Add("spList", "spList", "CREATE PROCEDURE [dbo].[spList]", "AS SELECT 1", "1");
			string msq = Path.Combine(Path.GetTempPath(), name + ".msq");
			queries.WriteXml(msq, XmlWriteMode.WriteSchema);
			using (Dialogs dialogs = new Dialogs(form =>
			{
				if (form is frmMain)
				{
					return false;
				}
				if (form is frmQueryList query)
				{
					// True here shows that a Log column was added to the table loaded from the
					// .msq file, which had none.
					seen.Add("frmQueryList " + query.ConnectionString + " " + Members.Get<DataTable>(query, "_oTableName").Columns.Contains("Log"));
					form.Close();
					return true;
				}
				if (!form.GetType().Name.StartsWith("frm"))
				{
					// The open dialog of the query import: the .msq file typed in, then Open.
					foreach (Control control in RepairTests.Descendants(form).Where(control => control is ComboBox && control.Visible))
					{
						control.Text = msq;
					}
					RepairTests.Descendants(form).OfType<Button>().First(button => button.Text.Contains("Open")).PerformClick();
					return true;
				}
				// Both values are read by reflection and may be missing. A missing one prints as
				// empty, which is why the frmCreateTaskBackup entry has no connection string and a
				// double space.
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
				// The DropDown handler fills the database list from the server named in txtServer.
				Members.Invoke(main, "cboDatabase_DropDown", main.cboDatabase, System.EventArgs.Empty);
				Assert.Contains(name, ((DataTable)main.cboDatabase.DataSource).Rows.Cast<DataRow>().Select(row => row["name"]));
				main.cboDatabase.Text = name;
				foreach (Button button in new[] { main.btnListData, main.btnBackup, main.btnRestore, main.btnInfoFileBackup, main.btnCreateTask, main.btnQueryList })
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
					"frmCreateTaskBackup  " + Server.Instance,
					"frmQueryList " + connect + " True"
				}, seen);
			}
		}
	}
}
