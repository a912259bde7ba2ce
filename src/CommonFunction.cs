using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using SyroRex.My;

namespace SyroRex
{
    public class CommonFunction
    {
        /// <summary>
        /// This is the base address for updates, and CheckInternetConnection pings its host.
        /// </summary>
        public static string strUrlUpdate = "http://download.vendor.example/HTKT/Tools/SyroRex";

        #region Methods

        /// <summary>
        /// Hiển thị message báo lỗi
        /// </summary>
        public static void ShowExclamation(string strMessage)
        {
            // The caption is the assembly name here and in the other single-argument message
            // helpers.
            MessageBox.Show(strMessage, MyProject.Application.Info.AssemblyName,
                 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Hiển thị mess hỏi người sd
        /// </summary>
        public static DialogResult ShowQuestion(string strMessage)
        {
            // Yes is the default button, so pressing Enter answers Yes.
            DialogResult dlgResult = MessageBox.Show(strMessage, MyProject.Application.Info.AssemblyName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            return dlgResult;
        }

        /// <summary>
        /// Hiển thị message thông hỏi, thông báo
        /// </summary>
        public static void ShowInfomation(string strMessage)
        {
            MessageBox.Show(strMessage, MyProject.Application.Info.AssemblyName,
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Hien thi message thong bao voi ten tieu de tuy y
        /// </summary>
        public static void ShowInfomation(string strMessage, string strTitle)
        {
            MessageBox.Show(strMessage, strTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }



        /// <summary>
        /// Hiển thị mess báo lỗi
        /// </summary>
        public static void ShowError(string strMessage)
        {
            MessageBox.Show(strMessage, MyProject.Application.Info.AssemblyName,
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        

        /// <summary>
        /// Kiểm tra kết nối internet
        /// </summary>
        /// <returns>false : khong lay duoc thong tin tu internet
        ///          true : lấy được thông tin từ internet
        /// </returns>
        public static bool CheckInternetConnection()
        {
            try
            {
                Ping Pingsend = new Ping();
                string address = "download.vendor.example";
                byte[] buffer = new byte[32];
                int timeout = 5000;
                PingOptions Option = new PingOptions();
                PingReply reply = Pingsend.Send(address, timeout, buffer, Option);

                if (reply.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Phương thức thực hiện câu lệnh SQL và trả về trạng thái thực hiện.
        /// </summary>
        /// <param name="strConnect">Đường dẫn đến cơ sở dữ liệu </param>
        /// <param name="strQuery">Câu lệnh sql</param> 
        public static bool ExecuteNonQuery(string strConnect, string strQuery)
        {
            bool bStatus = false;
            try
            {
                SqlConnection sqlConnect = new SqlConnection(strConnect);
                SqlCommand sqlCmd = new SqlCommand(strQuery, sqlConnect);
                if (sqlConnect.State == ConnectionState.Closed)
                {
                    sqlConnect.Open();
                }
                sqlCmd.ExecuteNonQuery();
                bStatus = true;
                sqlCmd.Dispose();
                sqlConnect.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bStatus;
        }

        /// <summary>
        /// Thực hiện câu lệnh SQL có tham số và trả về trạng thái thực hiện.
        /// </summary>
        /// <param name="strConnect">Đường dẫn đến cơ sở dữ liệu </param>
        /// <param name="strQuery">Câu lệnh sql</param>
        /// <param name="parameters">Tham số của câu lệnh</param>
        private static bool ExecuteNonQuery(string strConnect, string strQuery, SqlParameter[] parameters)
        {
            bool bStatus = false;
            try
            {
                SqlConnection sqlConnect = new SqlConnection(strConnect);
                SqlCommand sqlCmd = new SqlCommand(strQuery, sqlConnect);
                sqlCmd.Parameters.AddRange(parameters);
                if (sqlConnect.State == ConnectionState.Closed)
                {
                    sqlConnect.Open();
                }
                sqlCmd.ExecuteNonQuery();
                bStatus = true;
                sqlCmd.Dispose();
                sqlConnect.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bStatus;
        }

        /// <summary>
        /// Phương thưc backup ra file
        /// </summary>
        /// <param name="strPath">Duong dan file backup</param>        
        /// <param name="strConnect">string conection</param>
        /// <param name="strDatabaseName">Ten database</param>
        public static bool BackupDataNew(string strPath, string strConnect, string strDatabaseName)
        {
            bool bStatus = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                SqlConnection sqlConnect = new SqlConnection(strConnect);
                // WITH FORMAT writes a new media header, so any backup sets already in the file at
                // strPath are overwritten rather than appended.
                SqlCommand sqlCmd = new SqlCommand("BACKUP DATABASE @DatabaseName"
                                                  + "  TO DISK = @Path"
                                                  + "  WITH FORMAT", sqlConnect);
                sqlCmd.Parameters.AddWithValue("@DatabaseName", (object)strDatabaseName ?? DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Path", (object)strPath ?? DBNull.Value);
                if (sqlConnect.State == ConnectionState.Closed)
                {
                    sqlConnect.Open();
                }
                // CommandTimeout is in seconds, so 150000 allows about 41.7 hours for a large
                // backup.
                sqlCmd.CommandTimeout = 150000;
                sqlCmd.ExecuteNonQuery();
                bStatus = true;
                sqlCmd.Dispose();
                sqlConnect.Close();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Thông báo.");
            }
            return bStatus;
        }

        /// <summary>
        /// Phục hồi dữ liệu từ file
        /// </summary>
        /// <param name="strPath">Đường dẫn file backup</param>
        /// <param name="fileLocation">Thư mục chứa file dữ liệu</param>
        /// <param name="strConnect">string conect</param>
        /// <param name="dataName">Ten database</param>
        public static bool RestoreDatabase(string strPath, string fileLocation, string strConnect, string dataName)
        {
            // The wait cursor is reset in the finally block, so it returns to default whether the
            // restore succeeds or throws.
            bool bStatus = false;
            Cursor.Current = Cursors.WaitCursor;
            SqlConnection objCnn = new SqlConnection(strConnect);
            try
            {
                // REPLACE overwrites an existing database of the same name, and STATS = 10 reports
                // progress every 10 percent.
                string sSQL = "RESTORE DATABASE @DatabaseName FROM  DISK = @Path " +
                    "WITH  MOVE @DataLogicalName TO @DataFile,  " +
                    "MOVE @LogLogicalName TO @LogFile,  " +
                    "NOUNLOAD,  REPLACE,  STATS = 10";
                // The data file's logical name is taken to equal the database name, and the log's
                // is that name plus "log". MOVE puts both files in fileLocation. For example,
                // dataName "Acc" and fileLocation "D:\Data" give "D:\Data\Acc.smd" and
                // "D:\Data\AccLog.sld".
                SqlParameter[] arrParameters = new SqlParameter[]
                {
                    new SqlParameter("@DatabaseName", (object)dataName ?? DBNull.Value),
                    new SqlParameter("@Path", (object)strPath ?? DBNull.Value),
                    new SqlParameter("@DataLogicalName", (object)dataName ?? DBNull.Value),
                    new SqlParameter("@DataFile", fileLocation + "\\" + dataName + ".smd"),
                    new SqlParameter("@LogLogicalName", dataName + "log"),
                    new SqlParameter("@LogFile", fileLocation + "\\" + dataName + "Log.sld")
                };
                // The restore runs from master on the same server, taken from the given
                // connection's DataSource, because SQL Server cannot restore a database while this
                // session is using it. Windows authentication is used here whatever credentials
                // the given connection string holds.
                string strCon = string.Format("Server={0};Database=master;Integrated Security=SSPI",
                   objCnn.DataSource);
                bStatus = ExecuteNonQuery(strCon, sSQL, arrParameters);
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Có lỗi phát sinh trong quá trình phục"
                                 + " hồi dữ liệu.\n -  {0}", e.Message), "Thông báo.",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return bStatus;
        }


        /// <summary>
        /// Lay tên database
        /// </summary>
        /// <param name="strConnect">string connect</param>
        public static string GetNameDatabase(string strConnect)
        {
            string strDatabaseName = string.Empty;
            try
            {
                SqlConnection sqlConnect = new SqlConnection(strConnect);
                // The NAME column of sysfiles holds a logical file name. RestoreDatabase uses its
                // dataName value as the data file's logical name.
                strDatabaseName = Convert.ToString(ExecuteScalar("SELECT TOP 1 NAME FROM SYSFILES ", sqlConnect));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Thông báo.");
            }
            return strDatabaseName;
        }

        /// <summary>
        /// Lay duong dan vat ly file database
        /// </summary>
        /// <param name="strConnect">string connect</param>
        public static object GetPathPhisicalDatabase(ref string strConnect)
        {
            string retVal = "";

            try
            {
                SqlConnection sqlConnect = new SqlConnection(strConnect);

                // This reads sysfiles of the database named in the connection string. It runs with
                // a fresh connection because ExecuteScalar closes the one it is given.
                string pathFile = Convert.ToString(ExecuteScalar("SELECT TOP 1 FILENAME FROM SYSFILES ", sqlConnect));

                // This keeps the folder with its trailing backslash, so "C:\Data\Acc.mdf" gives
                // "C:\Data\". With no backslash, LastIndexOf returns -1 and the result is an empty
                // string.
                retVal = pathFile.Substring(0, pathFile.LastIndexOf(@"\") + 1);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Thông báo.");
            }
            return retVal;
        }

        /// <summary>
        /// Execute Sql Command text and return one value
        /// </summary>
        /// <param name="sCommand">Sql Command text</param>
        /// <param name="sqlConect">sql connect</param>
        public static Object ExecuteScalar(string sCommand, SqlConnection sqlConect)
        {
            Object retObj = null;
            try
            {
                SqlCommand sqlCmd = null;
                //Check Sql Connect
                if (sqlConect.State == ConnectionState.Closed)
                {
                    sqlConect.Open();
                }
                sqlCmd = new SqlCommand(sCommand, sqlConect);
                retObj = sqlCmd.ExecuteScalar();

                sqlCmd.Dispose();
                sqlConect.Close();
            }
            catch (Exception e)
            {
                sqlConect.Close();
                MessageBox.Show(e.Message, "Thông báo",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return retObj;
        }
        #endregion
    }


}
