/*
 * Lists the databases of a SQL Server instance, collects a daily start time and maintenance
 * options, and registers Windows Task Scheduler tasks that repeat that work every day. On load the
 * form fills a grid with a tick column. On OK, GetSelectDatabase turns the ticked rows into a
 * quoted list, and GetCommandLine fills the sqlcmd template with that list and the chosen shrink,
 * backup and rebuild steps. The click handler then writes helper batch files under the program
 * folder's Command subfolder and registers the tasks. InstanceName must be set before the form is
 * shown, because the load query and sqlcmd's -S argument both read it.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32.TaskScheduler;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace SyroRex
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmCreateTaskBackup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Assigns the templates before InitializeComponent. The {n} slots are filled later by
        /// string.Format, while the %n, %date% and @ tokens are left for cmd.exe and forfiles to
        /// expand when the task runs.
        /// </summary>
        public frmCreateTaskBackup()
        {
            // Load is wired here rather than in the designer file; its handler queries the
            // instance, so InstanceName has to be set before Show.
            Load += new EventHandler(frmCreateTaskBackup_Load);
            // T-SQL that runs per database inside @command2: ? is the database name put in by
            // sp_MSforeachdb and {0} is the folder. Quotes are doubled because the block sits
            // inside a string literal. Style 105 gives day-month-year, so a database Sales writes
            // Sales_dd-mm-yyyy.mbk, and NOINIT appends when that file already exists.
            strBackupCmd = "print N''---------Backup database startting---------'' DECLARE @BackupPath VARCHAR(255) SET @BackupPath = N''{0}\\?_''+ CONVERT (NVARCHAR(10), GETDATE(),105)+''.mbk'' BACKUP DATABASE [?] TO  DISK = @BackupPath WITH NOFORMAT, NOINIT,  NAME = N''?-Full Database Backup'', SKIP, NOREWIND, NOUNLOAD, BUFFERCOUNT = 10, BLOCKSIZE = 65536, MAXTRANSFERSIZE=2097152,  STATS = 10 print N''---------Backup database completed---------'' ";
            strShrinkCmd = "print N''---------Shrink database startting---------'' DBCC SHRINKDATABASE(N''?'') print N''---------Shrink database completed---------'' ";
            // One literal level deeper, inside sp_MSforeachtable's @command1, so its quotes are
            // doubled twice. & is declared as the per-table placeholder because ? is already
            // replaced by the outer database loop.
            strRebuildCmd = "print N''---------Rebuild Index startting---------'' EXEC [?].dbo.sp_MSforeachtable @command1 = ''print N''''&''''  DBCC DBREINDEX (N''''&'''') '',@replacechar = ''&'' print N''---------Rebuild Index completed---------'' ";
            // {0} is the -S instance, {1} the database list, {2} the joined steps, and {3} the
            // folder whose Log\Log.txt receives output through -o. @command1 prints a separator
            // for every database, while @command2 runs steps only for listed names, e.g. {1} =
            // N''Sales'',N''HR''.
            strCommand = "-S {0} -Q \"sp_MSforeachdb @command1='print N''---------------------?---------------------''', @command2 = 'if N''?'' in ({1}) BEGIN {2} END'\" -o \"{3}\\Log\\Log.txt\"";
            strDescription = string.Empty;
            strTitle = string.Empty;
            // Written into CreateFolder.bat, the first action of the main task.
            strCreateFolder = "MD \"{0}\"";
            // Archiver lines for StepCompress.bat: {0} is the executable, %1 the file name without
            // extension and %2 the full path, which forfiles passes as @fname @path.
            strCompressWithWinRar = "\"{0}\" a -ep1 %1.rar %2";
            strCompressWith7Zip = "\"{0}\" a %1.zip %2";
            // Deletes the .mbk whose base name arrives as %1; it is called once for each archive
            // made that day.
            strDeleteFile = "DEL /Q \"{0}\\%1.mbk\"";
            strCompressStep = string.Empty;
            // Extension the compress and delete batches match; it stays mbk unless the click
            // handler finds an archiver and switches it to rar or zip.
            strExtensionCompress = "mbk";
            // Two forfiles passes over the backup folder. The first compresses each .mbk whose
            // date suffix is built from %date% substrings, and the second runs the delete step for
            // each archive with that suffix. {1} and {3} are the helper batch paths and {2} the
            // archive extension.
            strCompressFile = "@forfiles /p \"{0}\" /M *_%date:~7,2%-%date:~4,2%-%date:~10,4%.mbk  /c \"cmd /c {1} @fname @path\" \r\n@forfiles /p \"{0}\" /M *_%date:~7,2%-%date:~4,2%-%date:~10,4%.{2}  /c \"cmd /c {3} @fname\"";
            // {0} is the folder, {1} the age in days and {2} the extension. /s recurses, /d -N
            // selects files last modified at least N days ago, and the @isdir test leaves folders
            // alone.
            strDeleteBackupFileCmd = "@forfiles /s /p \"{0}\" /M *.{2} /d -{1}  /c \"cmd /c if @isdir==FALSE del @file /q\"";
            // Holds the Command batch files, and also the Log output when backup is not ticked.
            strProgramFolder = "C:\\DRAMEVIA_Group\\DRAMEVIA_All_In_One_Database_Tool";
            InitializeComponent();
        }

        #region "Các biến cục bộ"

        private string strBackupCmd;
        private string strShrinkCmd;
        private string strRebuildCmd;
        private string strCommand;
        private string strDescription;
        private string strTitle;
        private string strCreateFolder;
        private string strCompressWithWinRar;
        private string strCompressWith7Zip;
        private string strDeleteFile;
        private string strCompressStep;
        private string strExtensionCompress;
        private string strCompressFile;
        private string strDeleteBackupFileCmd;
        private string strProgramFolder;

        #endregion "Các biến cục bộ"

        #region "Thuộc tính"

        private string m_InstanceName = null;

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

        #endregion "Thuộc tính"

        #region "Các phương thức private"

        /// <summary>
        /// Overwrites the template fields with their formatted text, so it can run only once per
        /// form instance; the click handler calls it only when the task is then registered. Steps
        /// always run in the order shrink, backup, rebuild. The log folder is the backup path when
        /// backup is checked, otherwise the program folder.
        /// </summary>
        private void GetCommandLine(string strSelectDatabase)
        {
            // Filled first so every branch that includes backup gets the finished text. A quote
            // becomes four because the path sits two literal levels deep: C:\O'Neil becomes
            // C:\O''''Neil.
            strBackupCmd = string.Format(strBackupCmd, txtBackupPath.Text.Replace("'", "''''"));
            if (chkShrinkDatabase.Checked)
            {
                if (chkBackup.Checked)
                {
                    if (chkRebuildIndex.Checked)
                    {
                        // Each of the eight shrink/backup/rebuild combinations sets the command,
                        // title and description. The title is also the task name, so two runs with
                        // the same ticks register under one name.
                        strCommand = string.Format(strCommand, m_InstanceName, strSelectDatabase, strShrinkCmd + strBackupCmd + strRebuildCmd, txtBackupPath.Text);
                        strTitle = "Shirnk Database, Backup Database, Rebuild Index";
                        strDescription = "Task thực hiện Shrink database, Backup Database, Rebuild Index hàng ngày. Dữ liệu được sao lưu tự động lúc " + dteStartTime.Value.ToShortTimeString() + " vào thư mục: " + txtBackupPath.Text + ". Kết quả thực hiện được lưu vào: " + txtBackupPath.Text + "\\Log.";
                    }
                    else
                    {
                        strCommand = string.Format(strCommand, m_InstanceName, strSelectDatabase, strShrinkCmd + strBackupCmd, txtBackupPath.Text);
                        strTitle = "Shirnk Database, Backup Database";
                        strDescription = "Task thực hiện Shrink database, Backup Database hàng ngày. Dữ liệu được sao lưu tự động lúc " + dteStartTime.Value.ToShortTimeString() + " vào thư mục: " + txtBackupPath.Text + ". Kết quả thực hiện được lưu vào: " + txtBackupPath.Text + "\\Log.";
                    }
                }
                else
                {
                    if (chkRebuildIndex.Checked)
                    {
                        strCommand = string.Format(strCommand, m_InstanceName, strSelectDatabase, strShrinkCmd + strRebuildCmd, strProgramFolder);
                        strTitle = "Shirnk Database, Rebuild Index";
                        strDescription = "Task thực hiện Shrink database, Rebuild Index hàng ngày. Kết quả thực hiện được lưu vào: " + strProgramFolder + "\\Log.";
                    }
                    else
                    {
                        strCommand = string.Format(strCommand, m_InstanceName, strSelectDatabase, strShrinkCmd, strProgramFolder);
                        strTitle = "Shirnk Database";
                        strDescription = "Task thực hiện Shrink database hàng ngày. Kết quả thực hiện được lưu vào: " + strProgramFolder + "\\Log.";
                    }
                }
            }
            else
            {
                if (chkBackup.Checked)
                {
                    if (chkRebuildIndex.Checked)
                    {
                        strCommand = string.Format(strCommand, m_InstanceName, strSelectDatabase, strBackupCmd + strRebuildCmd, txtBackupPath.Text);
                        strTitle = "Backup Database, Rebuild Index";
                        strDescription = "Task thực hiện Backup Database, Rebuild Index hàng ngày. Dữ liệu được sao lưu tự động lúc " + dteStartTime.Value.ToShortTimeString() + " vào thư mục: " + txtBackupPath.Text + ". Kết quả thực hiện được lưu vào: " + txtBackupPath.Text + "\\Log.";
                    }
                    else
                    {
                        strCommand = string.Format(strCommand, m_InstanceName, strSelectDatabase, strBackupCmd, txtBackupPath.Text);
                        strTitle = "Backup Database";
                        strDescription = "Task thực hiện Backup Database hàng ngày. Dữ liệu được sao lưu tự động lúc " + dteStartTime.Value.ToShortTimeString() + " vào thư mục: " + txtBackupPath.Text + ". Kết quả thực hiện được lưu vào: " + txtBackupPath.Text + "\\Log.";
                    }
                }
                else
                {
                    if (chkRebuildIndex.Checked)
                    {
                        strCommand = string.Format(strCommand, m_InstanceName, strSelectDatabase, strRebuildCmd, strProgramFolder);
                        strTitle = "Rebuild Index";
                        strDescription = "Task thực hiện Rebuild Index hàng ngày. Kết quả thực hiện được lưu vào: " + strProgramFolder + "\\Log.";
                    }
                    else
                    {
                        // strTitle and strDescription keep their earlier values here; they are
                        // read only when strCommand is non-empty.
                        strCommand = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the IN-list from ticked rows, where column 0 is the tick box added on load and
        /// column 1 is the name. Sales and HR ticked give N''Sales'',N''HR'' after the trailing
        /// comma is trimmed, O'Neil gives N''O''''Neil'', and no ticks give an empty string.
        /// </summary>
        private string GetSelectDatabase()
        {
            string strSelectDatabase = string.Empty;
            foreach (DataGridViewRow r in grdDatabase.Rows)
            {
                // Uses the VB comparison, so a never-touched row whose cell holds null counts as
                // unticked.
                if (Operators.ConditionalCompareObjectEqual(r.Cells[0].Value, true, false))
                {
                    strSelectDatabase += "N''" + Convert.ToString(r.Cells[1].Value).Replace("'", "''''") + "'',";
                }
            }
            return strSelectDatabase.TrimEnd(',');
        }

        /// <summary>
        /// Checks run in order: a database is chosen, the folder is given and exists, at least one
        /// action is ticked, and an archiver is found. Each failure shows a message and leaves the
        /// form open. Any exception from file writes or registration is shown by its message only.
        /// </summary>
        private void btnCreateTask_Click(object sender, EventArgs e)
        {
            try
            {
                string strSelectDatabase = GetSelectDatabase();
                string strArchiverPath = string.Empty;
                if (Operators.CompareString(strSelectDatabase, string.Empty, false) == 0)
                {
                    CommonFunction.ShowExclamation("Bạn chưa chọn dữ liệu.");
                    grdDatabase.Focus();
                }
                else
                {
                    // Both backups and the deletion task need the folder; the Log subfolder is
                    // created only when the folder exists.
                    if (chkBackup.Checked || chkDeleteBackupFile.Checked)
                    {
                        if (Operators.CompareString(txtBackupPath.Text, string.Empty, false) == 0)
                        {
                            CommonFunction.ShowExclamation("Bạn cần chọn thư mục lưu file sao lưu.");
                            return;
                        }
                        if (Directory.Exists(txtBackupPath.Text))
                        {
                            Directory.CreateDirectory(txtBackupPath.Text + "\\Log");
                        }
                        else
                        {
                            CommonFunction.ShowExclamation("Thư mục chứa file sao lưu không tồn tại.");
                            return;
                        }
                    }
                    else
                    {
                        // Neither option uses the backup folder, so the Log output goes under the
                        // program folder instead.
                        Directory.CreateDirectory(strProgramFolder + "\\Log");
                    }
                    // The helper batch files written later go here; CreateDirectory does nothing
                    // if the folder already exists.
                    Directory.CreateDirectory(strProgramFolder + "\\Command");
                    // This check comes after the folders are created, so they may exist even when
                    // no action was chosen.
                    if (!chkBackup.Checked && !chkShrinkDatabase.Checked && !chkRebuildIndex.Checked && !chkDeleteBackupFile.Checked)
                    {
                        CommonFunction.ShowExclamation("Bạn cần chọn 1 hành động Shirnk, Backup, RebuildIndex, Xóa file sao lưu.");
                    }
                    else
                    {
                        // Tries four fixed install paths in order and takes the first one found.
                        // The first two give rar and the last two give zip, and that extension is
                        // what the compress and delete batches match.
                        if (chkCompressFile.Checked)
                        {
                            if (File.Exists("C:\\Program Files\\WinRAR\\WinRAR.exe"))
                            {
                                strArchiverPath = "C:\\Program Files\\WinRAR\\WinRAR.exe";
                                strCompressStep = string.Format(strCompressWithWinRar, strArchiverPath);
                                strExtensionCompress = "rar";
                            }
                            else if (File.Exists("C:\\Program Files (x86)\\WinRAR\\WinRAR.exe"))
                            {
                                strArchiverPath = "C:\\Program Files (x86)\\WinRAR\\WinRAR.exe";
                                strCompressStep = string.Format(strCompressWithWinRar, strArchiverPath);
                                strExtensionCompress = "rar";
                            }
                            else if (File.Exists("C:\\Program Files\\7-Zip\\7z.exe"))
                            {
                                strArchiverPath = "C:\\Program Files\\7-Zip\\7z.exe";
                                strCompressStep = string.Format(strCompressWith7Zip, strArchiverPath);
                                strExtensionCompress = "zip";
                            }
                            else if (File.Exists("C:\\Program Files (x86)\\7-Zip\\7z.exe"))
                            {
                                strArchiverPath = "C:\\Program Files (x86)\\7-Zip\\7z.exe";
                                strCompressStep = string.Format(strCompressWith7Zip, strArchiverPath);
                                strExtensionCompress = "zip";
                            }
                            else
                            {
                                CommonFunction.ShowExclamation("Bạn cần cài WinRar hoặc 7-Zip để thực hiện nén file.");
                                return;
                            }
                        }
                        // Builds the commands only now that nothing can return early, so the
                        // templates are still whole on a later click. With no SQL step chosen
                        // strCommand stays empty and only the deletion task is registered.
                        GetCommandLine(strSelectDatabase);
                        if (Operators.CompareString(strCommand, string.Empty, false) != 0)
                        {
                            using (TaskService service = new TaskService())
                            {
                                TaskDefinition td = service.NewTask();
                                td.RegistrationInfo.Author = "Trần Văn An - Technical Support - DRAMEVIA JSC";
                                // Runs as the local SYSTEM account, so sqlcmd's trusted connection
                                // and the folder writes use that account's rights.
                                td.Principal.UserId = "SYSTEM";
                                td.RegistrationInfo.Description = strDescription;
                                // Interval 1 means every day. StartBoundary takes the picker's
                                // date and time, which is today at the chosen hour by default.
                                DailyTrigger dailyTrigger = new DailyTrigger(1);
                                dailyTrigger.StartBoundary = dteStartTime.Value;
                                td.Triggers.Add(dailyTrigger);
                                StreamWriter writer = new StreamWriter(strProgramFolder + "\\Command\\CreateFolder.bat");
                                // The Log folder that sqlcmd's -o names: the backup path's when
                                // backup is checked, otherwise the program folder's.
                                writer.WriteLine(string.Format(strCreateFolder, (chkBackup.Checked ? txtBackupPath.Text : strProgramFolder) + "\\Log"));
                                writer.Flush();
                                writer.Close();
                                // Actions are added in run order: create the log folder, run
                                // sqlcmd, then compress. The first step makes sure the -o log
                                // folder exists before sqlcmd writes to it.
                                td.Actions.Add(new ExecAction(strProgramFolder + "\\Command\\CreateFolder.bat", null, null));
                                // sqlcmd.exe is given by name only, so it is looked up on the path
                                // when the task runs.
                                td.Actions.Add(new ExecAction("sqlcmd.exe", strCommand, null));
                                if (chkCompressFile.Checked)
                                {
                                    // These files are overwritten each time the handler gets here,
                                    // and every task registered from this form points at the same
                                    // paths.
                                    writer = new StreamWriter(strProgramFolder + "\\Command\\StepCompress.bat");
                                    writer.WriteLine(strCompressStep);
                                    writer.Flush();
                                    writer.Close();
                                    writer = new StreamWriter(strProgramFolder + "\\Command\\DeleteFile.bat");
                                    writer.WriteLine(string.Format(strDeleteFile, txtBackupPath.Text));
                                    writer.Flush();
                                    writer.Close();
                                    writer = new StreamWriter(strProgramFolder + "\\Command\\CompressBackupFile.bat");
                                    writer.WriteLine(string.Format(strCompressFile, txtBackupPath.Text, strProgramFolder + "\\Command\\StepCompress.bat", strExtensionCompress, strProgramFolder + "\\Command\\DeleteFile.bat"));
                                    writer.Flush();
                                    writer.Close();
                                    td.Actions.Add(new ExecAction(strProgramFolder + "\\Command\\CompressBackupFile.bat", null, null));
                                }
                                service.RootFolder.RegisterTaskDefinition(strTitle, td);
                            }
                        }
                        // Registered as a separate task even when strCommand is empty, with the
                        // same start time.
                        if (chkDeleteBackupFile.Checked)
                        {
                            using (TaskService taskService = new TaskService())
                            {
                                TaskDefinition td2 = taskService.NewTask();
                                td2.RegistrationInfo.Author = "Trần Văn An - Technical Support - DRAMEVIA JSC";
                                td2.Principal.UserId = "SYSTEM";
                                td2.RegistrationInfo.Description = "Task xóa file sao lưu quá " + numDeleteDay.Value + " ngày.";
                                StreamWriter streamWriter = new StreamWriter(strProgramFolder + "\\Command\\DeleteBackupFile.bat");
                                // The age passed is the spinner value plus one, so 30 becomes /d
                                // -31. The extension is mbk, or rar or zip when compression was
                                // set up in this click.
                                streamWriter.WriteLine(string.Format(strDeleteBackupFileCmd, txtBackupPath.Text, numDeleteDay.Value + 1m, strExtensionCompress));
                                streamWriter.Flush();
                                streamWriter.Close();
                                DailyTrigger dailyTrigger2 = new DailyTrigger(1);
                                dailyTrigger2.StartBoundary = dteStartTime.Value;
                                td2.Triggers.Add(dailyTrigger2);
                                td2.Actions.Add(new ExecAction(strProgramFolder + "\\Command\\DeleteBackupFile.bat", null, null));
                                // The name is fixed, so every registration from this form targets
                                // the same task name.
                                taskService.RootFolder.RegisterTaskDefinition("Xóa file sao lưu.", td2);
                            }
                        }
                        // Reached only when nothing threw; closing the form means the overwritten
                        // templates are not used again.
                        CommonFunction.ShowInfomation("Tạo task thành công!");
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunction.ShowExclamation(ex.Message);
            }
        }

        #endregion "Các phương thức private"

        #region "Các phương thức Event"

        private void frmCreateTaskBackup_Load(object sender, EventArgs e)
        {
            // Sets the default run time to 17:00 today; the date part also becomes the trigger's
            // first day.
            dteStartTime.Value = new DateTime(DateAndTime.Now.Year, DateAndTime.Now.Month, DateAndTime.Now.Day, 17, 0, 0);
            // Uses Windows authentication against master; Fill opens and closes the connection
            // itself.
            string strConnection = "Data Source=" + m_InstanceName + ";Initial Catalog=master;Integrated Security=True";
            SqlDataAdapter ada = new SqlDataAdapter(Command.strGetDatabaseList, strConnection);
            DataTable tblData = new DataTable();
            ada.Fill(tblData);
            // Added before DataSource is bound, so it becomes column 0 and the query's first
            // column lands at index 1. GetSelectDatabase and chkAllDatabase depend on those
            // positions.
            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            grdDatabase.Columns.Add(checkColumn);
            grdDatabase.DataSource = tblData;
            grdDatabase.Columns[0].Width = 50;
            grdDatabase.Columns[1].HeaderText = "Tên dữ liệu";
            grdDatabase.Columns[1].Width = 370;
            grdDatabase.Columns[1].ReadOnly = true;
            // Compression starts ticked only when an archiver exists at one of the same four paths
            // the click handler checks.
            if (File.Exists("C:\\Program Files\\WinRAR\\WinRAR.exe") || File.Exists("C:\\Program Files (x86)\\WinRAR\\WinRAR.exe") || File.Exists("C:\\Program Files\\7-Zip\\7z.exe") || File.Exists("C:\\Program Files (x86)\\7-Zip\\7z.exe"))
            {
                chkCompressFile.Checked = true;
            }
        }

        //Chọn nơi lưu file sao lưu
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fld = new FolderBrowserDialog();
            // Cancel or an empty selection leaves the current text unchanged.
            if (fld.ShowDialog() == DialogResult.OK && Operators.CompareString(fld.SelectedPath, string.Empty, false) != 0)
            {
                char[] chkThuMuc = new char[]
                {
                    'ă',
                    'ắ',
                    'ằ',
                    'ẳ',
                    'ặ',
                    'â',
                    'ấ',
                    'ầ',
                    'ẩ',
                    'ậ',
                    'ô',
                    'ố',
                    'ồ',
                    'ổ',
                    'ộ',
                    'ơ',
                    'ớ',
                    'ờ',
                    'ở',
                    'ợ',
                    'ư',
                    'ứ',
                    'ừ',
                    'ử',
                    'ự',
                    'á',
                    'à',
                    'ả',
                    'ã',
                    'ạ',
                    'ẵ',
                    'ẫ',
                    'đ',
                    'é',
                    'è',
                    'ẻ',
                    'ẽ',
                    'ẹ',
                    'ê',
                    'ế',
                    'ề',
                    'ể',
                    'ễ',
                    'ệ',
                    'í',
                    'ì',
                    'ỉ',
                    'ĩ',
                    'ị',
                    'ó',
                    'ò',
                    'ỏ',
                    'õ',
                    'ọ',
                    'ỗ',
                    'ỡ',
                    'ú',
                    'ù',
                    'ủ',
                    'ũ',
                    'ụ',
                    'ữ',
                    'ý',
                    'ỳ',
                    'ỷ',
                    'ỹ',
                    'ỵ'
                };
                // The path ends up in batch files and in the sqlcmd argument, so every lowercase
                // Vietnamese letter with a diacritic is rejected, and ToLower catches the capitals.
                // Index 0 is not tested, which is always a drive letter or a backslash in a
                // folder-dialog path.
                if (fld.SelectedPath.ToLower().IndexOfAny(chkThuMuc) > 0)
                {
                    CommonFunction.ShowExclamation("Thư mục sao lưu không được chứa chữ tiếng Việt có dấu.");
                }
                else
                {
                    txtBackupPath.Text = fld.SelectedPath;
                }
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Warns each time the option is ticked, then applies the same rule as
        /// chkBackup_CheckedChanged: the folder controls stay enabled while either option needs a
        /// folder.
        /// </summary>
        private void chkDeleteBackupFile_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDeleteBackupFile.Checked)
            {
                CommonFunction.ShowExclamation("Lưu ý: Tùy chọn này sẽ xóa tất cả các file trong thư mục sao lưu quá số ngày được chọn.");
            }
            bool result = false;
            if (chkBackup.Checked || chkDeleteBackupFile.Checked)
            {
                result = true;
            }
            txtBackupPath.Enabled = result;
            btnBrowse.Enabled = result;
        }

        /// <summary>
        /// Unticking backup disables the folder controls only when deletion is also off.
        /// </summary>
        private void chkBackup_CheckedChanged(object sender, EventArgs e)
        {
            bool result = false;
            if (chkBackup.Checked || chkDeleteBackupFile.Checked)
            {
                result = true;
            }
            txtBackupPath.Enabled = result;
            btnBrowse.Enabled = result;
        }

        /// <summary>
        /// Writes the tick into column 0 of every row; the null check skips a grid that was never
        /// bound to data.
        /// </summary>
        private void chkAllDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (grdDatabase.DataSource != null)
            {
                foreach (DataGridViewRow r in grdDatabase.Rows)
                {
                    r.Cells[0].Value = chkAllDatabase.Checked;
                }
            }
        }
        #endregion "Các phương thức Event"
    }
}
