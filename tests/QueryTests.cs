/*
 * Runs frmQueryList's import against a test database. Each row holds the header and body of a
 * procedure, function or view. After Select All and Import, the table's Log column holds the
 * outcome for each row. Importing the same table twice checks that existing objects are replaced.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyroRex.Tests
{
	public class QueryTests
	{
		private static DataTable Queries(params object[][] rows)
		{
			DataTable table = new DataTable("Query");
			foreach (string column in new[] { "ID", "QueryName", "HeaderName", "BodyName", "QueryKind", "Log" })
			{
				table.Columns.Add(column);
			}
			foreach (object[] row in rows)
			{
				// ID and QueryName both get the query name. Log starts empty and is written by the
				// import.
				table.Rows.Add(row[0], row[0], row[1], row[2], row[3]);
			}
			return table;
		}

		private static string[] Import(string database, DataTable table)
		{
			using (frmQueryList form = new frmQueryList())
			{
				form.ConnectionString = Server.Connect(database);
				form.TableName = table;
				form.Show();
				form.cmdSelectAll.PerformClick();
				form.cmdImport.PerformClick();
				return table.Rows.Cast<DataRow>().Select(row => (string)row["Log"]).ToArray();
			}
		}

		[Fact]
		public void CreatesThenReplacesEachKindAndLogsTheServersErrorOnItsRow()
		{
			string name = Server.NewDatabase("Query");
			DataTable table = Queries(
				new object[] { "spList", "CREATE PROCEDURE [dbo].[spList]", "AS SELECT ID, Name FROM T", 1 },
				new object[] { "fnCount", "CREATE FUNCTION [dbo].[fnCount]()", "RETURNS INT AS BEGIN RETURN (SELECT COUNT(*) FROM T) END", 2 },
				new object[] { "vwList", "CREATE VIEW [dbo].[vwList]", "AS SELECT ID FROM T", 3 },
				new object[] { "spBroken", "CREATE PROCEDURE [dbo].[spBroken]", "AS SELECT ID FROM T WHERE", 1 });
			using (Dialogs dialogs = new Dialogs())
			{
				// The second pass must succeed as well, so each object made on the first pass is
				// dropped and created again. The broken procedure's syntax error goes on its own
				// row, stops no other row and shows no dialog.
				for (int i = 0; i < 2; i++)
				{
					string[] log = Import(name, table);
					Assert.Equal(new[] { "Succeeded!", "Succeeded!", "Succeeded!" }, log.Take(3));
					Assert.StartsWith("Incorrect syntax near 'WHERE'.", log[3]);
				}
				Assert.Empty(dialogs.Messages);
			}
			// Only the three valid objects exist; spBroken was never created.
			Assert.Equal(3L, Server.Run(name, "SELECT COUNT(*) FROM sys.objects WHERE type IN ('P', 'FN', 'V')"));

			// A view under a procedure's name is not dropped, so the create fails on the name.
			Assert.StartsWith("There is already an object named 'spList' in the database.",
				Import(name, Queries(new object[] { "spList", "CREATE VIEW [dbo].[spList]", "AS SELECT ID FROM T", 3 }))[0]);
		}
	}
}
