/*
 * Reads the header of a SQL Server backup file and shows it to the user. The browse button puts
 * the chosen path into the text box. The view button sends RESTORE HEADERONLY for that path over
 * the connection string the caller stored in strConnect. It then turns the returned
 * DatabaseVersion build into a SQL Server release name and shows it with the old server and
 * database names and the raw build. Failures are caught and shown as a warning instead of
 * propagating.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace SyroRex
{
    public partial class frmInfoFileBackup
    {
        string strBackupCmd = "print N''---------Backup database startting---------'' DECLARE @BackupPath VARCHAR(255) SET @BackupPath = N''{0}\\?_''+ CONVERT (NVARCHAR(10), GETDATE(),105)+''.mbk'' BACKUP DATABASE [?] TO  DISK = @BackupPath WITH NOFORMAT, NOINIT,  NAME = N''?-Full Database Backup'', SKIP, NOREWIND, NOUNLOAD, BUFFERCOUNT = 10, BLOCKSIZE = 65536, MAXTRANSFERSIZE=2097152,  STATS = 10 print N''---------Backup database completed---------'' ";
        string strCommand = "-S {0} -Q \"sp_MSforeachdb @command1='print N''---------------------?---------------------''', @command2 = 'if N''?'' in ({1}) BEGIN {2} END'\" -o \"{3}\\Log\\Log.txt\"";
        string strDescription = string.Empty;
        string strTitle = string.Empty;
        // --- define in command line command for folder, winrar, 7zip, delete
        // create folder for file backup
        string strCreateFolder = "MD \"{0}\"";

        // compress folder with winrar
        string strCompressWithWinRar = "\"{0}\" a -ep1 %1.rar %2";
        // compress folder with 7zip
        string strCompressWith7Zip = "\"{0}\" a %1.zip %2";
        // delete file folder only
        string strDeleteFile = "DEL /Q \"{0}\\%1.mbk\"";

        string strCompressStep = string.Empty;

        string strExtensionCompress = "mbk";
        // Nen 1 file
        string strCompressFile = "@forfiles /p \"{0}\" /M *_%date:~7,2%-%date:~4,2%-%date:~10,4%.mbk  /c \"cmd /c {1} @fname @path\" \r\n@forfiles /p \"{0}\" /M *_%date:~7,2%-%date:~4,2%-%date:~10,4%.{2}  /c \"cmd /c {3} @fname\"";       
      
        string strDeleteBackupFileCmd = "@forfiles /s /p \"{0}\" /M *.{2} /d -{1}  /c \"cmd /c if @isdir==FALSE del @file /q\"";
           
        // -------------------------------------------------------------------------------

        string strProgramFolder = "C:\\DRAMEVIA_Group\\DRAMEVIA_All_In_One_Database_Tool";

        private string m_InstanceName;
        /// <summary>
        /// Connection string used by btnViewInfoDB_Click; it must be set before that button is
        /// clicked, or opening the connection fails and the error dialog is shown.
        /// </summary>
        public string strConnect = string.Empty;

        public frmInfoFileBackup()
        {
            InitializeComponent();
        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Three filter entries; the first (*.mbk) is selected by default, and "All Files"
            // still lets any file be chosen and sent to the server.
            dlg.Filter = "DRAMEVIA Backup Files (*.mbk)|*.mbk|SQL Files (*.bak)|*.bak|All Files (*.*)|*.*";

            // If the dialog is cancelled, the text box keeps whatever path it already had.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBackupFileInfo.Text = dlg.FileName;
            }
        }

        private void btnInfoFile_Click(object sender, EventArgs e)
        {

        }

        public string InstanceName
        {
            get
            {
                return m_InstanceName; 
            }
            set
            {
                m_InstanceName = value; 
            }
        }

        private void btnViewInfoDB_Click(object sender, EventArgs e)
        {
            string message = string.Empty;
            SqlConnection con = new SqlConnection(strConnect);
            // Trim means a path of only spaces is treated as no file chosen and goes to the else
            // branch.
            if (txtBackupFileInfo.Text.Trim() != "")
            {
                try
                {
                    string sqlString = "RESTORE HEADERONLY FROM DISK = @BackupFile";

                    SqlCommand sqlcmd = new SqlCommand(sqlString, con);
                    // The path is passed as a parameter rather than spliced into the SQL text.
                    // RESTORE resolves it on the SQL Server machine, so it must be reachable from
                    // the server, not only from this client.
                    sqlcmd.Parameters.AddWithValue("@BackupFile", txtBackupFileInfo.Text.Trim());

                    // The connection was just created, so it is always Closed here and is opened
                    // once.
                    if (con.State == System.Data.ConnectionState.Closed)
                    {
                        con.Open();
                    }
                    // CloseConnection makes reader.Close() below also close the connection.
                    SqlDataReader reader = sqlcmd.ExecuteReader(CommandBehavior.CloseConnection);
                    string databaseversion = string.Empty;

                    // RESTORE HEADERONLY returns one row per backup set in the file. message is
                    // reassigned on each row, so with several sets the last row's text is what
                    // gets shown.
                    while (reader.Read())
                    {
                        // Compared as a string. For example, a header with DatabaseVersion 661
                        // matches the 2008 R2 branch and message ends with "SQL build: 661". A
                        // build not listed here leaves databaseversion without a release name from
                        // that row, but the raw build is still appended.
                        string versionNumber = reader["DatabaseVersion"].ToString();
                        if (versionNumber == "539")
                        {
                            databaseversion = "SQL Server 2000";
                        }
                        else if (versionNumber == "611")
                        {
                            databaseversion = "SQL Server 2005";
                        }
                        else if (versionNumber == "612")
                        {
                            databaseversion = "SQL Server 2005 SP2";
                        }
                        else if (versionNumber == "655")
                        {
                            databaseversion = "SQL Server 2008";
                        }
                        else if (versionNumber == "660" || versionNumber == "661")
                        {
                            databaseversion = "SQL Server 2008 R2";
                        }
                        else if (versionNumber == "684" || versionNumber == "706")
                        {
                            databaseversion = "SQL Server 2012";
                        }
                        else if (versionNumber == "782")
                        {
                            databaseversion = "SQL Server 2014";
                        }
                        else if (versionNumber == "852")
                        {
                            databaseversion = "SQL Server 2016";
                        }
                        message = "- Tên Máy chủ cũ:  " + reader["ServerName"].ToString() + "\r\n- Tên Data cũ:  " + reader["DatabaseName"].ToString() + "\r\n- Phiên bản SQL:  " + databaseversion.Trim() + "\r\n- SQL build: " + reader["DatabaseVersion"].ToString();
                    }
                    reader.Close();
                    sqlcmd.Dispose();
                    con.Dispose();
                    // Reached after every row has been read. If the query returned no rows,
                    // message is still empty when shown.
                    CommonFunction.ShowInfomation(message);
                }
                catch (Exception ex)
                {
                    // Disposing here releases the connection if Open, ExecuteReader or a column
                    // lookup threw. ex.Message is shown ahead of the fixed list of likely causes.
                    con.Dispose();
                    CommonFunction.ShowExclamation(ex.Message + "\r\n\r\n*** Không đọc được thông tin từ file Backup.\r\nCó thể:\r\n  - File Backup chạy trên phiên bản SQL cao hơn\r\n  - Hoặc file Backup bị lỗi\r\n  - Hoặc không phải dữ liệu SQL !");
                }
            }
            else
            {
                CommonFunction.ShowExclamation("Chưa chọn file ! Chọn lại file để xem thông tin");
                // Returns focus to the path box so the user can enter or browse for a file again.
                txtBackupFileInfo.Focus();
            }


        }
    }
}
