/*
 * Shows a caller-supplied table of SQL object scripts in a grid and runs the selected ones against
 * the database named by ConnectionString. Both ConnectionString and TableName must be set before
 * the form loads, because Load binds the table and hides its script columns. For each selected
 * row, Import calls AppendQuery, which drops any existing dbo procedure, function or view of that
 * name and then runs the row's script. The outcome message goes into the row's Log cell, and the
 * progress bar advances one step per row.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace SyroRex
{
    public partial class frmQueryList
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Bound to the grid on Load. It needs the columns QueryName, HeaderName, BodyName and
        /// QueryKind (hidden on load) and ID and Log (used by Import).
        /// </summary>
        private DataTable _oTableName;

        private const string mscNoQuerySelected = "You must select at least one query.";
        private const string mscMSQLFileCreated = "MSQ file created successfully!";
        /// <summary>
        /// Returned by AppendQuery when no exception occurs, and then written to the row's Log
        /// cell.
        /// </summary>
        private const string mscSuccess = "Succeeded!";
        #endregion

        #region PUBLIC MEMBERS

        private string sConnectionString;

        /// <summary>
        /// Used to open a new SqlConnection on every AppendQuery call, so one connection is opened
        /// per imported row.
        /// </summary>
        public string ConnectionString
        {
            get { return sConnectionString; }
            set { sConnectionString = value; }
        }

        /// <summary>
        /// Write-only: the table can only be read back through the grid's DataSource.
        /// </summary>
        public DataTable TableName
        {
            set
            {
                _oTableName = value;
            }
        }

        #endregion

        #region FORM'S EVENT

        // form load
        private void frmQueryList_Load(object sender, System.EventArgs e)
        {
            // The column lookups below work only after binding, since binding creates the grid
            // columns from the table.
            dgrQueryList.DataSource = _oTableName;

            dgrQueryList.Columns["QueryName"].Visible = false;
            dgrQueryList.Columns["HeaderName"].Visible = false;
            dgrQueryList.Columns["BodyName"].Visible = false;
            dgrQueryList.Columns["QueryKind"].Visible = false;
        }

        #endregion

        #region FUNCTIONS FOR EXECUTE QUERIES

        //tạo query và trả kết quả về
        private string AppendQuery(int iQueryType, string sQueryName, string sHeaderText, string sCommandText)
        {
            // iQueryType selects the object kind: 1 procedure, 2 function, 3 view. Any other value
            // runs nothing and still returns mscSuccess. Errors come back as the message text
            // instead of being thrown, so Import goes on with the next row.
            try
            {
                bool bChk = false;
                // Doubling ']' keeps the name inside its bracket delimiters. For example, "a]b"
                // becomes "a]]b", giving [dbo].[a]]b].
                string sEscapedName = (sQueryName ?? string.Empty).Replace("]", "]]");
                switch (iQueryType)
                {
                    case 1:
                        {
                            // P and PC are SQL Server's type codes for T-SQL and CLR procedures. A
                            // count above zero means the object already exists and must be dropped
                            // before it is created again.
                            string sSQLString = "SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID(@ObjectName) AND type in (N'P', N'PC')";
                            string sSQLString2 = "DROP PROCEDURE [dbo].[{0}]";
                            sSQLString2 = string.Format(sSQLString2, sEscapedName);
                            //open connection  
                            using (SqlConnection oConnection = new SqlConnection(sConnectionString))
                            {
                                oConnection.Open();
                                SqlCommand oCommand = new SqlCommand(sSQLString, oConnection);
                                // The 200-second timeout applies only to this existence check. The
                                // drop and create commands are new SqlCommand objects and keep the
                                // default timeout.
                                oCommand.CommandTimeout = 200;
                                oCommand.Parameters.AddWithValue("@ObjectName", "[dbo].[" + sEscapedName + "]");
                                // Late-bound VB comparison of the boxed COUNT(*) result against 0.
                                bChk = Operators.ConditionalCompareObjectGreater(oCommand.ExecuteScalar(), 0, false);
                                if (bChk)
                                {
                                    oCommand = new SqlCommand(sSQLString2, oConnection);
                                    oCommand.ExecuteNonQuery();
                                }

                                // Header and body are joined by a newline and sent as a single
                                // batch. SqlCommand does not understand GO separators, so the
                                // script must be one batch.
                                oCommand = new SqlCommand(sHeaderText + Environment.NewLine + sCommandText, oConnection);
                                oCommand.ExecuteNonQuery();
                            }
                            break;
                        }


                    case 2:
                        {
                            // FN, IF, TF, FS and FT cover scalar, inline, table-valued, CLR scalar
                            // and CLR table-valued functions.
                            string sSQLString = "SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID(@ObjectName) AND type in (N'FN', N'IF', N'TF', N'FS', N'FT')";
                            string sSQLString2 = "DROP FUNCTION [dbo].[{0}]";
                            sSQLString2 = string.Format(sSQLString2, sEscapedName);
                            //open connection  
                            using (SqlConnection oConnection = new SqlConnection(sConnectionString))
                            {
                                oConnection.Open();
                                SqlCommand oCommand = new SqlCommand(sSQLString, oConnection);
                                oCommand.CommandTimeout = 200;
                                oCommand.Parameters.AddWithValue("@ObjectName", "[dbo].[" + sEscapedName + "]");
                                bChk = Operators.ConditionalCompareObjectGreater(oCommand.ExecuteScalar(), 0, false);
                                if (bChk)
                                {
                                    oCommand = new SqlCommand(sSQLString2, oConnection);
                                    oCommand.ExecuteNonQuery();
                                }

                                oCommand = new SqlCommand(sHeaderText + Environment.NewLine + sCommandText, oConnection);
                                oCommand.ExecuteNonQuery();
                            }
                            break;
                        }

                    case 3:
                        {
                            // sys.views holds only views, so no type filter is needed here.
                            string sSQLString = "SELECT COUNT(*) FROM sys.views WHERE object_id = OBJECT_ID(@ObjectName)";
                            string sSQLString2 = "DROP VIEW [dbo].[{0}]";
                            sSQLString2 = string.Format(sSQLString2, sEscapedName);
                            //open connection  
                            using (SqlConnection oConnection = new SqlConnection(sConnectionString))
                            {
                                oConnection.Open();
                                SqlCommand oCommand = new SqlCommand(sSQLString, oConnection);
                                oCommand.CommandTimeout = 200;
                                oCommand.Parameters.AddWithValue("@ObjectName", "[dbo].[" + sEscapedName + "]");
                                bChk = Operators.ConditionalCompareObjectGreater(oCommand.ExecuteScalar(), 0, false);
                                if (bChk)
                                {
                                    oCommand = new SqlCommand(sSQLString2, oConnection);
                                    oCommand.ExecuteNonQuery();
                                }

                                oCommand = new SqlCommand(sHeaderText + Environment.NewLine + sCommandText, oConnection);
                                oCommand.ExecuteNonQuery();
                            }
                            break;
                        }
                }

                return mscSuccess;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        #endregion

        #region COMMAND BUTTON EVENT					
        //nhấn nút Import
        private void cmdImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Warns and stops when no row is selected. The finally block still resets the
                // cursor.
                if (dgrQueryList.SelectedRows.Count == 0)
                {
                    CommonFunction.ShowExclamation("Chưa có query nào được chọn để import.");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;

                // Each row adds 1, so the bar ends exactly at Maximum. For example, 5 selected
                // rows give Maximum 5 and five steps.
                prgBar.Maximum = dgrQueryList.SelectedRows.Count;
                prgBar.Value = 0;

                // append queries
                foreach (DataGridViewRow oRow in dgrQueryList.SelectedRows)
                {
                    // The row's ID is used as the object name and QueryKind as the object type.
                    // HeaderName and BodyName form the script.
                    oRow.Cells["Log"].Value = AppendQuery(Conversions.ToInteger(oRow.Cells["QueryKind"].Value), Conversions.ToString(oRow.Cells["ID"].Value), Conversions.ToString(oRow.Cells["HeaderName"].Value), Conversions.ToString(oRow.Cells["BodyName"].Value));
                    prgBar.Value += 1;
                    // Pumps messages so the progress bar and Log cells repaint during this
                    // synchronous loop. User clicks are also processed before the loop finishes.
                    Application.DoEvents();
                }
                dgrQueryList.Refresh();
            }
            catch (Exception ex)
            {
                // Only failures outside AppendQuery reach here, such as a cell that cannot be
                // converted. Such a failure stops the remaining rows.
                CommonFunction.ShowExclamation(ex.Message);
            }          
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        // Select all
        private void cmdSelectAll_Click(object sender, EventArgs e)
        {
            // With FullRowSelect, each row selected here appears in SelectedRows, which Import
            // processes.
            for (int i = 0; i < dgrQueryList.Rows.Count; i++)
                dgrQueryList.Rows[i].Selected = true;
        }

        // Unselect all
        private void cmdDeselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgrQueryList.Rows.Count; i++)
                dgrQueryList.Rows[i].Selected = false;
        }

        // nhấn nút Close
        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
