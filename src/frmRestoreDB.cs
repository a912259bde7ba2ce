/*
 * A dialog gathers a backup file, a target database name and a folder to restore into, then passes
 * them with the connection string in strConnect to CommonFunction.RestoreDatabase. If that call
 * throws, the exception's message is shown in a message box. The Button properties attach their
 * Click handlers inside their setters, so the events are live only after the constructor has run
 * InitializeComponent. The constructor also fills a set of command templates: T-SQL for the
 * backup, sqlcmd arguments, shell commands to create folders and compress files, and forfiles
 * cleanup commands.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SyroRex
{
    [DesignerGenerated]
    public class frmRestoreDB : Form
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it was created and
        /// disposal is explicit.
        /// </summary>
        private IContainer components;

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

        /// <summary>
        /// Public so the caller can set the connection string before the user presses restore; it
        /// starts empty and is passed unchanged to RestoreDatabase.
        /// </summary>
        public string strConnect;

        private string m_InstanceName;

        [AccessedThroughProperty("txtBackupPath")]
        private TextBox _txtBackupPath;

        [AccessedThroughProperty("btnBrowseFile")]
        private Button _btnBrowseFile;

        [AccessedThroughProperty("lblChonTep")]
        private Label _lblChonTep;

        [AccessedThroughProperty("btnCancel")]
        private Button _btnCancel;

        [AccessedThroughProperty("btnRestore")]
        private Button _btnRestore;

        [AccessedThroughProperty("lblRunning")]
        private Label _lblRunning;

        [AccessedThroughProperty("picRunning")]
        private PictureBox _picRunning;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("txtDatabaseName")]
        private TextBox _txtDatabaseName;

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        [AccessedThroughProperty("btnRestoreFolder")]
        private Button _btnRestoreFolder;

        [AccessedThroughProperty("txtRestorePath")]
        private TextBox _txtRestorePath;

        public frmRestoreDB()
        {
            // T-SQL backup body where {0} is a folder and ? is the database-name marker that
            // sp_MSforeachdb replaces. Its quotes are doubled because the text is meant to sit
            // inside the quoted @command2 string of strCommand. CONVERT style 105 gives
            // dd-mm-yyyy, so database Sales with folder D:\Bk writes to
            // D:\Bk\Sales_dd-mm-yyyy.mbk. NOINIT appends to an existing file, and STATS = 10
            // prints progress at each tenth.
            strBackupCmd = "print N''---------Backup database startting---------'' DECLARE @BackupPath VARCHAR(255) SET @BackupPath = N''{0}\\?_''+ CONVERT (NVARCHAR(10), GETDATE(),105)+''.mbk'' BACKUP DATABASE [?] TO  DISK = @BackupPath WITH NOFORMAT, NOINIT,  NAME = N''?-Full Database Backup'', SKIP, NOREWIND, NOUNLOAD, BUFFERCOUNT = 10, BLOCKSIZE = 65536, MAXTRANSFERSIZE=2097152,  STATS = 10 print N''---------Backup database completed---------'' ";
            // sqlcmd arguments: {0} is the server for -S, {1} is a comma-separated list of names
            // in the doubled-quote form such as N''Sales'',N''Hr'', {2} is the block run for each
            // matching database, and -o writes all printed output to {3}\Log\Log.txt.
            strCommand = "-S {0} -Q \"sp_MSforeachdb @command1='print N''---------------------?---------------------''', @command2 = 'if N''?'' in ({1}) BEGIN {2} END'\" -o \"{3}\\Log\\Log.txt\"";
            strDescription = string.Empty;
            strTitle = string.Empty;
            // Shell command to create the folder given as {0}; the quotes keep paths with spaces
            // intact.
            strCreateFolder = "MD \"{0}\"";
            // {0} is the archiver's executable path; %1 and %2 are left in the text as positional
            // parameters, and -ep1 leaves the folder part of the path out of the archive.
            strCompressWithWinRar = "\"{0}\" a -ep1 %1.rar %2";
            strCompressWith7Zip = "\"{0}\" a %1.zip %2";
            // Deletes, without asking, the .mbk file whose base name fills %1 inside folder {0}.
            strDeleteFile = "DEL /Q \"{0}\\%1.mbk\"";
            strCompressStep = string.Empty;
            // Default extension of the files to clean up; it is "mbk", the same extension the
            // backup command writes.
            strExtensionCompress = "mbk";
            // Two forfiles lines for folder {0} that select only files whose name ends in the
            // current date taken from substrings of %date%. The first runs the compress command
            // {1} with each file's base name and full path. The second runs command {3} with the
            // base name on files of extension {2}.
            strCompressFile = "@forfiles /p \"{0}\" /M *_%date:~7,2%-%date:~4,2%-%date:~10,4%.mbk  /c \"cmd /c {1} @fname @path\" \r\n@forfiles /p \"{0}\" /M *_%date:~7,2%-%date:~4,2%-%date:~10,4%.{2}  /c \"cmd /c {3} @fname\"";
            // Searches {0} recursively for files with extension {2} whose last change is {1} or
            // more days old, and deletes each one that is not a directory.
            strDeleteBackupFileCmd = "@forfiles /s /p \"{0}\" /M *.{2} /d -{1}  /c \"cmd /c if @isdir==FALSE del @file /q\"";
            // Fixed absolute folder; it is not taken from the install location.
            strProgramFolder = "C:\\DRAMEVIA_Group\\DRAMEVIA_All_In_One_Database_Tool";
            strConnect = string.Empty;
            // Must run after the field defaults above; it assigns the control properties whose
            // setters hook up the Click handlers.
            InitializeComponent();
        }

        /// <summary>
        /// Standard Form disposal, with base.Dispose in finally so the form's own handle is
        /// released even if disposing the container throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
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
        /// Builds and lays out the controls. Each assignment goes through a property, so the four
        /// buttons get their Click handlers here. BeginInit/EndInit on the picture box and
        /// SuspendLayout/ResumeLayout bracket the changes so layout runs once at the end.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            txtBackupPath = new TextBox();
            btnBrowseFile = new Button();
            lblChonTep = new Label();
            btnCancel = new Button();
            btnRestore = new Button();
            lblRunning = new Label();
            picRunning = new PictureBox();
            Label1 = new Label();
            txtDatabaseName = new TextBox();
            Label2 = new Label();
            btnRestoreFolder = new Button();
            txtRestorePath = new TextBox();
            ((System.ComponentModel.ISupportInitialize)picRunning).BeginInit();
            SuspendLayout();
            txtBackupPath.Location = new Point(267, 52);
            txtBackupPath.Margin = new Padding(6);
            txtBackupPath.Multiline = true;
            txtBackupPath.Name = "txtBackupPath";
            txtBackupPath.Size = new Size(692, 42);
            txtBackupPath.TabIndex = 13;
            btnBrowseFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBrowseFile.Location = new Point(969, 51);
            btnBrowseFile.Margin = new Padding(6);
            btnBrowseFile.Name = "btnBrowseFile";
            btnBrowseFile.Size = new Size(60, 44);
            btnBrowseFile.TabIndex = 14;
            btnBrowseFile.Text = "...";
            btnBrowseFile.UseVisualStyleBackColor = true;
            lblChonTep.AutoSize = true;
            lblChonTep.Location = new Point(25, 61);
            lblChonTep.Margin = new Padding(6, 0, 6, 0);
            lblChonTep.Name = "lblChonTep";
            lblChonTep.Size = new Size(213, 25);
            lblChonTep.TabIndex = 12;
            lblChonTep.Text = "Chọn file phục hồi (*)";
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Location = new Point(861, 372);
            btnCancel.Margin = new Padding(6);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(168, 44);
            btnCancel.TabIndex = 17;
            btnCancel.Text = "Hủy bỏ";
            btnCancel.UseVisualStyleBackColor = true;
            btnRestore.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnRestore.Location = new Point(681, 372);
            btnRestore.Margin = new Padding(6);
            btnRestore.Name = "btnRestore";
            btnRestore.Size = new Size(168, 44);
            btnRestore.TabIndex = 16;
            btnRestore.Text = "Phục hồi";
            btnRestore.UseVisualStyleBackColor = true;
            lblRunning.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblRunning.AutoSize = true;
            lblRunning.Location = new Point(75, 382);
            lblRunning.Margin = new Padding(6, 0, 6, 0);
            lblRunning.Name = "lblRunning";
            lblRunning.Size = new Size(289, 25);
            lblRunning.TabIndex = 19;
            lblRunning.Text = "Running Restore Database...";
            lblRunning.Visible = false;
            picRunning.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            picRunning.Image = My.Resources.Resources.Loading32;
            picRunning.Location = new Point(30, 372);
            picRunning.Margin = new Padding(6);
            picRunning.Name = "picRunning";
            picRunning.Size = new Size(39, 42);
            picRunning.TabIndex = 18;
            picRunning.TabStop = false;
            picRunning.Visible = false;
            Label1.AutoSize = true;
            Label1.Location = new Point(25, 122);
            Label1.Margin = new Padding(6, 0, 6, 0);
            Label1.Name = "Label1";
            Label1.Size = new Size(196, 25);
            Label1.TabIndex = 12;
            Label1.Text = "Tên dữ liệu kế toán";
            txtDatabaseName.Location = new Point(267, 113);
            txtDatabaseName.Margin = new Padding(6);
            txtDatabaseName.Multiline = true;
            txtDatabaseName.Name = "txtDatabaseName";
            txtDatabaseName.Size = new Size(692, 42);
            txtDatabaseName.TabIndex = 13;
            Label2.AutoSize = true;
            Label2.Location = new Point(25, 182);
            Label2.Margin = new Padding(6, 0, 6, 0);
            Label2.Name = "Label2";
            Label2.Size = new Size(240, 25);
            Label2.TabIndex = 12;
            Label2.Text = "Đường dẫn lưu DLKT (*)";
            btnRestoreFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRestoreFolder.Location = new Point(969, 172);
            btnRestoreFolder.Margin = new Padding(6);
            btnRestoreFolder.Name = "btnRestoreFolder";
            btnRestoreFolder.Size = new Size(60, 44);
            btnRestoreFolder.TabIndex = 14;
            btnRestoreFolder.Text = "...";
            btnRestoreFolder.UseVisualStyleBackColor = true;
            txtRestorePath.Location = new Point(267, 173);
            txtRestorePath.Margin = new Padding(6);
            txtRestorePath.Multiline = true;
            txtRestorePath.Name = "txtRestorePath";
            txtRestorePath.Size = new Size(692, 42);
            txtRestorePath.TabIndex = 13;
            AutoScaleDimensions = new SizeF(12f, 25f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1054, 429);
            Controls.Add(lblRunning);
            Controls.Add(picRunning);
            Controls.Add(btnCancel);
            Controls.Add(btnRestore);
            Controls.Add(txtRestorePath);
            Controls.Add(txtDatabaseName);
            Controls.Add(txtBackupPath);
            Controls.Add(btnRestoreFolder);
            Controls.Add(btnBrowseFile);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(lblChonTep);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRestoreDB";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Phục hồi dữ liệu";
            ((System.ComponentModel.ISupportInitialize)picRunning).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual TextBox txtBackupPath
        {
            [DebuggerNonUserCode()]
            get
            {
                return _txtBackupPath;
            }
            // Synchronized setters lock on the form instance, so two threads cannot replace a
            // control at once.
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _txtBackupPath = value;
            }
        }

        internal virtual Button btnBrowseFile
        {
            [DebuggerNonUserCode()]
            get
            {
                return _btnBrowseFile;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // Unhooks the handler from the old button before storing the new one, so replacing
                // the button never leaves the handler attached twice or on a stale control; a null
                // value simply detaches.
                EventHandler handler = btnBrowseFile_Click;
                if (_btnBrowseFile != null)
                {
                    _btnBrowseFile.Click -= handler;
                }
                _btnBrowseFile = value;
                if (_btnBrowseFile != null)
                {
                    _btnBrowseFile.Click += handler;
                }
            }
        }

        internal virtual Label lblChonTep
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblChonTep;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblChonTep = value;
            }
        }

        internal virtual Button btnCancel
        {
            [DebuggerNonUserCode()]
            get
            {
                return _btnCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = btnCancel_Click;
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= handler;
                }
                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += handler;
                }
            }
        }

        internal virtual Button btnRestore
        {
            [DebuggerNonUserCode()]
            get
            {
                return _btnRestore;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = btnRestore_Click;
                if (_btnRestore != null)
                {
                    _btnRestore.Click -= handler;
                }
                _btnRestore = value;
                if (_btnRestore != null)
                {
                    _btnRestore.Click += handler;
                }
            }
        }

        internal virtual Label lblRunning
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblRunning;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblRunning = value;
            }
        }

        internal virtual PictureBox picRunning
        {
            [DebuggerNonUserCode()]
            get
            {
                return _picRunning;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _picRunning = value;
            }
        }

        internal virtual Label Label1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual TextBox txtDatabaseName
        {
            [DebuggerNonUserCode()]
            get
            {
                return _txtDatabaseName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _txtDatabaseName = value;
            }
        }

        internal virtual Label Label2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual Button btnRestoreFolder
        {
            [DebuggerNonUserCode()]
            get
            {
                return _btnRestoreFolder;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = btnRestoreFolder_Click;
                if (_btnRestoreFolder != null)
                {
                    _btnRestoreFolder.Click -= handler;
                }
                _btnRestoreFolder = value;
                if (_btnRestoreFolder != null)
                {
                    _btnRestoreFolder.Click += handler;
                }
            }
        }

        internal virtual TextBox txtRestorePath
        {
            [DebuggerNonUserCode()]
            get
            {
                return _txtRestorePath;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _txtRestorePath = value;
            }
        }

        /// <summary>
        /// Plain stored value set by the caller; the restore call in this form uses strConnect
        /// rather than this property.
        /// </summary>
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

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnRestoreFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // Acts only when the user confirms and the chosen path is not empty; the compare is
            // binary, so only an exact empty string is rejected.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK && Operators.CompareString(folderBrowserDialog.SelectedPath, string.Empty, TextCompare: false) != 0)
            {
                char[] vietnameseLetters = new char[]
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
                // These are the lowercase Vietnamese letters with a diacritic, d with stroke among
                // them. The path is lowercased first, so capital forms of these letters are refused
                // as well; on a refused path the text box keeps its previous value.
                if (folderBrowserDialog.SelectedPath.ToLower().IndexOfAny(vietnameseLetters) > 0)
                {
                    CommonFunction.ShowExclamation("Thư mục sao lưu không được chứa chữ tiếng Việt có dấu.");
                }
                else
                {
                    txtRestorePath.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            // Offers the .mbk filter first, so the dialog opens showing that filter; the .bak and
            // all-files entries allow other backup files.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "DRAMEVIA Backup Files (*.mbk)|*.mbk|SQL Files (*.bak)|*.bak|All Files (*.*)|*.*";
            // On cancel the current path in the text box is left as it was.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtBackupPath.Text = openFileDialog.FileName;
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // The three text boxes are trimmed but not checked here, so empty values reach
                // RestoreDatabase as empty strings, and any rule on them is enforced there.
                CommonFunction.RestoreDatabase(txtBackupPath.Text.Trim(), txtRestorePath.Text.Trim(), strConnect, txtDatabaseName.Text.Trim());
            }
            catch (Exception ex)
            {
                // The dialog stays open so the user can correct the input.
                MessageBox.Show(ex.Message, "Thông báo.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
