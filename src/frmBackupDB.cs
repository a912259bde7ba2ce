/*
 * A fixed dialog that backs up one SQL Server database to a file: the user picks a database, gets
 * a suggested file name, chooses a folder and starts the backup. The database list is reloaded
 * through strConnect each time the combo opens, and choosing an entry fills in the file name and
 * remembers the database in strDatabase. The backup click checks the three inputs, shows a busy
 * indicator and passes the full target path to a BackgroundWorker, which calls
 * CommonFunction.BackupDataNew off the UI thread. The completion handler then reports success and
 * restores the controls. Each control property attaches its event handlers when a control is
 * assigned to it, so the assignments in InitializeComponent are what connect the handlers.
 */
namespace SyroRex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DesignerGenerated]
    public class frmBackupDB : Form
    {
        /// <summary>
        /// Designer container released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        [AccessedThroughProperty("txtBackupPath")]
        private TextBox _txtBackupPath;
        [AccessedThroughProperty("btnBrowseBK")]
        private Button _btnBrowseBK;
        [AccessedThroughProperty("btnClose")]
        private Button _btnClose;
        [AccessedThroughProperty("btnBackup")]
        private Button _btnBackup;
        [AccessedThroughProperty("lblRunning")]
        private Label _lblRunning;
        [AccessedThroughProperty("picRunning")]
        private PictureBox _picRunning;
        [AccessedThroughProperty("txtTenFileSaoLuu")]
        private TextBox _txtTenFileSaoLuu;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("Label5")]
        private Label _Label5;
        [AccessedThroughProperty("Label4")]
        private Label _Label4;
        [AccessedThroughProperty("bgBackup")]
        private BackgroundWorker _bgBackup;
        [AccessedThroughProperty("cboDatabase2")]
        private ComboBox _cboDatabase2;
        private string strBackupCmd;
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
        private string m_InstanceName;
        /// <summary>
        /// Connection string, empty at construction. Both the database list and the backup read it,
        /// and nothing in this class assigns it beyond the empty start.
        /// </summary>
        public string strConnect;
        /// <summary>
        /// Name of the database to back up. The selection handler and the backup click write it on
        /// the UI thread, and the worker thread reads it. It is set before RunWorkerAsync, so the
        /// worker sees the value of the click that started it.
        /// </summary>
        public string strDatabase;

        /// <summary>
        /// The string fields get their values before InitializeComponent runs. InitializeComponent
        /// builds the controls and, through the property setters, attaches the click, combo and
        /// worker handlers.
        /// </summary>
        public frmBackupDB()
        {
            strBackupCmd = "print N''---------Backup database startting---------'' DECLARE @BackupPath VARCHAR(255) SET @BackupPath = N''{0}\\?_''+ CONVERT (NVARCHAR(10), GETDATE(),105)+''.mbk'' BACKUP DATABASE [?] TO  DISK = @BackupPath WITH NOFORMAT, NOINIT,  NAME = N''?-Full Database Backup'', SKIP, NOREWIND, NOUNLOAD, BUFFERCOUNT = 10, BLOCKSIZE = 65536, MAXTRANSFERSIZE=2097152,  STATS = 10 print N''---------Backup database completed---------'' ";
            strCommand = "-S {0} -Q \"sp_MSforeachdb @command1='print N''---------------------?---------------------''', @command2 = 'if N''?'' in ({1}) BEGIN {2} END'\" -o \"{3}\\Log\\Log.txt\"";
            strDescription = string.Empty;
            strTitle = string.Empty;
            strCreateFolder = "MD \"{0}\"";
            strCompressWithWinRar = "\"{0}\" a -ep1 %1.rar %2";
            strCompressWith7Zip = "\"{0}\" a %1.zip %2";
            strDeleteFile = "DEL /Q \"{0}\\%1.mbk\"";
            strCompressStep = string.Empty;
            strExtensionCompress = "mbk";
            strCompressFile = "@forfiles /p \"{0}\" /M *_%date:~7,2%-%date:~4,2%-%date:~10,4%.mbk  /c \"cmd /c {1} @fname @path\" \r\n@forfiles /p \"{0}\" /M *_%date:~7,2%-%date:~4,2%-%date:~10,4%.{2}  /c \"cmd /c {3} @fname\"";
            strDeleteBackupFileCmd = "@forfiles /s /p \"{0}\" /M *.{2} /d -{1}  /c \"cmd /c if @isdir==FALSE del @file /q\"";
            strProgramFolder = "C:\\DRAMEVIA_Group\\DRAMEVIA_All_In_One_Database_Tool";
            strConnect = string.Empty;
            strDatabase = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// The finally block makes the base Form dispose even if disposing the container throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Each control is assigned through its property, not its backing field. The assignments to
        /// btnBrowseBK, btnClose, btnBackup, bgBackup and cboDatabase2 therefore also subscribe
        /// their handlers. SuspendLayout and BeginInit hold back layout and image setup until every
        /// property is set.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.txtBackupPath = new System.Windows.Forms.TextBox();
            this.btnBrowseBK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.lblRunning = new System.Windows.Forms.Label();
            this.picRunning = new System.Windows.Forms.PictureBox();
            this.txtTenFileSaoLuu = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.bgBackup = new System.ComponentModel.BackgroundWorker();
            this.cboDatabase2 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picRunning)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBackupPath
            // 
            this.txtBackupPath.Location = new System.Drawing.Point(250, 168);
            this.txtBackupPath.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.txtBackupPath.Multiline = true;
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.Size = new System.Drawing.Size(702, 31);
            this.txtBackupPath.TabIndex = 13;
            // 
            // btnBrowseBK
            // 
            this.btnBrowseBK.Location = new System.Drawing.Point(968, 161);
            this.btnBrowseBK.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btnBrowseBK.Name = "btnBrowseBK";
            this.btnBrowseBK.Size = new System.Drawing.Size(60, 45);
            this.btnBrowseBK.TabIndex = 14;
            this.btnBrowseBK.Text = "...";
            this.btnBrowseBK.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnClose.Location = new System.Drawing.Point(862, 239);
            this.btnClose.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(168, 45);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnBackup
            // 
            this.btnBackup.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnBackup.Location = new System.Drawing.Point(682, 239);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(168, 45);
            this.btnBackup.TabIndex = 16;
            this.btnBackup.Text = "Sao lưu";
            this.btnBackup.UseVisualStyleBackColor = true;
            // 
            // lblRunning
            // 
            this.lblRunning.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.lblRunning.AutoSize = true;
            this.lblRunning.Location = new System.Drawing.Point(100, 249);
            this.lblRunning.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblRunning.Name = "lblRunning";
            this.lblRunning.Size = new System.Drawing.Size(286, 25);
            this.lblRunning.TabIndex = 19;
            this.lblRunning.Text = "Running Backup Database...";
            this.lblRunning.Visible = false;
            // 
            // picRunning
            // 
            this.picRunning.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.picRunning.Image = global::SyroRex.My.Resources.Resources.Loading32;
            this.picRunning.Location = new System.Drawing.Point(30, 230);
            this.picRunning.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.picRunning.Name = "picRunning";
            this.picRunning.Size = new System.Drawing.Size(68, 62);
            this.picRunning.TabIndex = 18;
            this.picRunning.TabStop = false;
            this.picRunning.Visible = false;
            // 
            // txtTenFileSaoLuu
            // 
            this.txtTenFileSaoLuu.Location = new System.Drawing.Point(250, 115);
            this.txtTenFileSaoLuu.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.txtTenFileSaoLuu.Name = "txtTenFileSaoLuu";
            this.txtTenFileSaoLuu.Size = new System.Drawing.Size(702, 31);
            this.txtTenFileSaoLuu.TabIndex = 13;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(26, 52);
            this.Label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(184, 25);
            this.Label3.TabIndex = 12;
            this.Label3.Text = "Dữ liệu kế toán (*)";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(26, 171);
            this.Label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(199, 25);
            this.Label5.TabIndex = 12;
            this.Label5.Text = "Lưu vào thư mục (*)";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(26, 118);
            this.Label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(219, 25);
            this.Label4.TabIndex = 12;
            this.Label4.Text = "Đặt tên file sao lưu (*)";
            // 
            // cboDatabase2
            // 
            this.cboDatabase2.FormattingEnabled = true;
            this.cboDatabase2.Location = new System.Drawing.Point(250, 48);
            this.cboDatabase2.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.cboDatabase2.Name = "cboDatabase2";
            this.cboDatabase2.Size = new System.Drawing.Size(702, 33);
            this.cboDatabase2.TabIndex = 20;
            // 
            // frmBackupDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12.0F, 25.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 298);
            this.Controls.Add(this.cboDatabase2);
            this.Controls.Add(this.lblRunning);
            this.Controls.Add(this.picRunning);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.txtTenFileSaoLuu);
            this.Controls.Add(this.txtBackupPath);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.btnBrowseBK);
            this.Controls.Add(this.Label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupDB";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup dữ liệu";
            ((System.ComponentModel.ISupportInitialize)(this.picRunning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual TextBox txtBackupPath
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._txtBackupPath;
            }
            // Synchronized makes the setter lock on the form instance, so two assignments to a
            // control property cannot interleave.
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._txtBackupPath = value;
            }
        }

        internal virtual Button btnBrowseBK
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._btnBrowseBK;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // A fresh delegate to the same method on the same instance compares equal to the
                // one added earlier, so the -= below removes the old subscription. The handler is
                // detached from the old button before the new one is stored, so a replaced button
                // no longer calls into this form.
                EventHandler handler = new EventHandler(this.btnBrowseBK_Click);
                if (this._btnBrowseBK != null)
                {
                    this._btnBrowseBK.Click -= handler;
                }
                this._btnBrowseBK = value;
                if (this._btnBrowseBK != null)
                {
                    this._btnBrowseBK.Click += handler;
                }
            }
        }

        internal virtual Button btnClose
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._btnClose;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = new EventHandler(this.btnClose_Click);
                if (this._btnClose != null)
                {
                    this._btnClose.Click -= handler;
                }
                this._btnClose = value;
                if (this._btnClose != null)
                {
                    this._btnClose.Click += handler;
                }
            }
        }

        internal virtual Button btnBackup
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._btnBackup;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = new EventHandler(this.btnBackup_Click);
                if (this._btnBackup != null)
                {
                    this._btnBackup.Click -= handler;
                }
                this._btnBackup = value;
                if (this._btnBackup != null)
                {
                    this._btnBackup.Click += handler;
                }
            }
        }

        internal virtual Label lblRunning
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._lblRunning;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._lblRunning = value;
            }
        }

        internal virtual PictureBox picRunning
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._picRunning;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._picRunning = value;
            }
        }

        internal virtual TextBox txtTenFileSaoLuu
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._txtTenFileSaoLuu;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._txtTenFileSaoLuu = value;
            }
        }

        internal virtual Label Label3
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._Label3 = value;
            }
        }

        internal virtual Label Label5
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._Label5 = value;
            }
        }

        internal virtual Label Label4
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._Label4 = value;
            }
        }

        internal virtual BackgroundWorker bgBackup
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._bgBackup;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // Both worker events move together from the old worker to the new one. Without
                // this, DoWork could run with no completion handler, or the other way round.
                RunWorkerCompletedEventHandler runWorkerCompletedHandler = new RunWorkerCompletedEventHandler(this.bgBackup_RunWorkerCompleted);
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.bgBackup_DoWork);
                if (this._bgBackup != null)
                {
                    this._bgBackup.RunWorkerCompleted -= runWorkerCompletedHandler;
                    this._bgBackup.DoWork -= doWorkHandler;
                }
                this._bgBackup = value;
                if (this._bgBackup != null)
                {
                    this._bgBackup.RunWorkerCompleted += runWorkerCompletedHandler;
                    this._bgBackup.DoWork += doWorkHandler;
                }
            }
        }

        internal virtual ComboBox cboDatabase2
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._cboDatabase2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // DropDown reloads the list and SelectedIndexChanged names the file. Both follow
                // the combo when it is replaced.
                EventHandler dropDownHandler = new EventHandler(this.cboDatabase2_DropDown);
                EventHandler selectedIndexChangedHandler = new EventHandler(this.cboDatabase2_SelectedIndexChanged);
                if (this._cboDatabase2 != null)
                {
                    this._cboDatabase2.DropDown -= dropDownHandler;
                    this._cboDatabase2.SelectedIndexChanged -= selectedIndexChangedHandler;
                }
                this._cboDatabase2 = value;
                if (this._cboDatabase2 != null)
                {
                    this._cboDatabase2.DropDown += dropDownHandler;
                    this._cboDatabase2.SelectedIndexChanged += selectedIndexChangedHandler;
                }
            }
        }

        public string InstanceName
        {
            get
            {
                return this.m_InstanceName;
            }
            set
            {
                this.m_InstanceName = value;
            }
        }

        private void cboDatabase2_DropDown(object sender, EventArgs e)
        {
            try
            {
                // The old binding is cleared before the new table is set. This makes the list
                // refresh every time it opens, so databases created since the last opening appear.
                this.cboDatabase2.DataSource = null;
                // The query text comes from Command.strGetDatabaseList. The bindings below expect
                // its result to have a column called name.
                SqlDataAdapter adapter = new SqlDataAdapter(Command.strGetDatabaseList, this.strConnect);
                DataTable dataTable = new DataTable();
                // Fill opens and closes the connection itself. A bad or empty strConnect throws
                // here and is caught below.
                adapter.Fill(dataTable);
                this.cboDatabase2.DisplayMember = "name";
                this.cboDatabase2.ValueMember = "name";
                // DataSource is set last so the display and value members are already in place.
                // Binding a non-empty table can select the first row, which raises
                // SelectedIndexChanged and fills in a file name.
                this.cboDatabase2.DataSource = dataTable;
            }
            catch (Exception ex)
            {
                // On failure the list stays unbound and empty.
                CommonFunction.ShowExclamation(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            // All three conditions are evaluated; a backup starts only when none is empty. The
            // combo text is compared as it is, while the file name and the folder are trimmed
            // first.
            if (((Operators.CompareString(this.cboDatabase2.Text, "", false) != 0) & (Operators.CompareString(this.txtTenFileSaoLuu.Text.Trim(), "", false) != 0)) & (Operators.CompareString(this.txtBackupPath.Text.Trim(), "", false) != 0))
            {
                this.lblRunning.Visible = true;
                this.picRunning.Visible = true;
                // A BackgroundWorker that is still busy throws InvalidOperationException from
                // RunWorkerAsync, so this button stays disabled while the backup runs.
                this.btnBackup.Enabled = false;
                // The database and the target are read here, on the UI thread: the database as
                // typed or picked in the combo, and the folder, a backslash and the file name,
                // for example "D:\Bak" + "\" + "KT_..._byTools.mbk".
                this.strDatabase = this.cboDatabase2.Text.Trim();
                // The string passed here becomes e.Argument in bgBackup_DoWork.
                this.bgBackup.RunWorkerAsync(this.txtBackupPath.Text.Trim() + @"\" + this.txtTenFileSaoLuu.Text.Trim());
            }
            else
            {
                // Nothing starts and the busy indicator stays hidden when any field is empty.
                CommonFunction.ShowExclamation("Chưa nhập đủ các thông tin, cần kiểm tra lại!");
            }
        }

        private void btnBrowseBK_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Cancel, or OK with an empty path, leaves the current folder unchanged.
            if ((dialog.ShowDialog() == DialogResult.OK) && (Operators.CompareString(dialog.SelectedPath, string.Empty, false) != 0))
            {
                // The lowercase Vietnamese letters with a diacritic: every vowel with its marks and
                // tones, and d with stroke. ToLower lets the uppercase forms match as well.
                char[] vietnameseLetters = new char[] { 
                    'ă', 'ắ', 'ằ', 'ẳ', 'ặ', 'â', 'ấ', 'ầ', 'ẩ', 'ậ', 'ô', 'ố', 'ồ', 'ổ', 'ộ', 
                    'ơ', 'ớ', 'ờ', 'ở', 'ợ', 'ư', 'ứ', 'ừ', 'ử', 'ự',
                    'á', 'à', 'ả', 'ã', 'ạ', 'ẵ', 'ẫ', 'đ', 'é', 'è', 'ẻ', 'ẽ', 'ẹ', 'ê', 'ế',
                    'ề', 'ể', 'ễ', 'ệ', 'í', 'ì', 'ỉ', 'ĩ', 'ị', 'ó', 'ò', 'ỏ', 'õ', 'ọ', 'ỗ',
                    'ỡ', 'ú', 'ù', 'ủ', 'ũ', 'ụ', 'ữ', 'ý', 'ỳ', 'ỷ', 'ỹ', 'ỵ'
                 };
                // IndexOfAny finds a letter from the list anywhere after the first character of
                // the lowercased path. A hit shows the warning and keeps the previous folder.
                if (dialog.SelectedPath.ToLower().IndexOfAny(vietnameseLetters) > 0)
                {
                    CommonFunction.ShowExclamation("Thư mục sao lưu không được chứa chữ tiếng Việt có dấu.");
                }
                else
                {
                    // Only a folder that passes the letter check is copied into the text box.
                    this.txtBackupPath.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, with the target that the click handler passes. The result
        /// tells the completion handler whether the backup succeeded.
        /// </summary>
        private void bgBackup_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // BackupDataNew receives the full file path, the connection string and the
                // database name. Its return value is read as a Boolean by the completion handler.
                e.Result = CommonFunction.BackupDataNew(Conversions.ToString(e.Argument), this.strConnect, this.strDatabase);
            }
            catch (Exception ex)
            {
                // Exceptions are shown here and not rethrown, so e.Error is always null by the
                // time RunWorkerCompleted runs, and e.Result stays null.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread because the worker was started from a click handler. It hides the
        /// busy indicator after both a successful and a failed backup, and reports success only
        /// when the worker's result says so; a failure was already shown.
        /// </summary>
        private void bgBackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Conversions.ToBoolean turns a null Result into false. A backup that threw in DoWork
            // therefore shows no success message.
            if (Conversions.ToBoolean(e.Result))
            {
                CommonFunction.ShowInfomation("Đã sao lưu thành công!");
            }
            this.picRunning.Visible = false;
            this.lblRunning.Visible = false;
            // The worker is no longer busy when this event runs, so re-enabling the button here
            // lets the next backup start without an exception.
            this.btnBackup.Enabled = true;
        }

        private void cboDatabase2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For database "KT" at five past two in the afternoon, under a culture whose afternoon
            // designator is PM, the name becomes "KT_" plus the date in yyyyMMdd form plus
            // "_0205PM_byTools.mbk". The hh format gives a 12-hour clock, so tt is what separates
            // morning from afternoon.
            this.txtTenFileSaoLuu.Text = this.cboDatabase2.Text.Trim() + "_" + DateAndTime.Now.ToString("yyyyMMdd_hhmmtt") + "_byTools.mbk";
            // The backup click sets strDatabase again from the combo text, so a name typed
            // without choosing from the list is the one backed up.
            this.strDatabase = this.cboDatabase2.Text.Trim();
        }
    }
}
