using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
namespace SyroRex
{
    [DesignerGenerated()]
    public partial class frmUploadFile
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowseFile = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ProgressBarUpload = new System.Windows.Forms.ProgressBar();
            this.bgUpload = new System.ComponentModel.BackgroundWorker();
            this.lblPercent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(48, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Chọn file";
            //
            //txtFileName
            //
            this.txtFileName.Location = new System.Drawing.Point(66, 9);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(242, 20);
            this.txtFileName.TabIndex = 1;
            //
            //btnBrowseFile
            //
            this.btnBrowseFile.Location = new System.Drawing.Point(314, 7);
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Size = new System.Drawing.Size(31, 23);
            this.btnBrowseFile.TabIndex = 2;
            this.btnBrowseFile.Text = "...";
            this.btnBrowseFile.UseVisualStyleBackColor = true;
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(12, 38);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(32, 13);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Email";
            //
            //txtEmail
            //
            this.txtEmail.Location = new System.Drawing.Point(66, 35);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(242, 20);
            this.txtEmail.TabIndex = 4;
            //
            //btnUpload
            //
            this.btnUpload.Location = new System.Drawing.Point(195, 86);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(72, 23);
            this.btnUpload.TabIndex = 6;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            //
            //btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(273, 86);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Đóng";
            this.btnClose.UseVisualStyleBackColor = true;
            //
            //ProgressBarUpload
            //
            this.ProgressBarUpload.Location = new System.Drawing.Point(66, 61);
            this.ProgressBarUpload.Name = "ProgressBarUpload";
            this.ProgressBarUpload.Size = new System.Drawing.Size(242, 17);
            this.ProgressBarUpload.TabIndex = 5;
            //
            //lblPercent
            //
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(313, 65);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(0, 13);
            this.lblPercent.TabIndex = 8;
            //
            //frmUploadFile
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 121);
            this.Controls.Add(this.ProgressBarUpload);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnBrowseFile);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUploadFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lấy dữ liệu về DRAMEVIA";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }
        private System.Windows.Forms.TextBox _txtFileName;

        internal virtual System.Windows.Forms.TextBox txtFileName
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtFileName;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtFileName = value;
            }
        }
        private System.Windows.Forms.Button _btnBrowseFile;

        internal virtual System.Windows.Forms.Button btnBrowseFile
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnBrowseFile;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = this.btnBrowseFile_Click;
                if (this._btnBrowseFile != null)
                {
                    this._btnBrowseFile.Click -= handler;
                }
                this._btnBrowseFile = value;
                if (this._btnBrowseFile != null)
                {
                    this._btnBrowseFile.Click += handler;
                }
            }
        }
        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }
        private System.Windows.Forms.TextBox _txtEmail;

        internal virtual System.Windows.Forms.TextBox txtEmail
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtEmail;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtEmail = value;
            }
        }
        private System.Windows.Forms.Button _btnUpload;

        internal virtual System.Windows.Forms.Button btnUpload
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnUpload;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = this.btnUpload_Click;
                if (this._btnUpload != null)
                {
                    this._btnUpload.Click -= handler;
                }
                this._btnUpload = value;
                if (this._btnUpload != null)
                {
                    this._btnUpload.Click += handler;
                }
            }
        }
        private System.Windows.Forms.Button _btnClose;

        internal virtual System.Windows.Forms.Button btnClose
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnClose;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = this.btnClose_Click;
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
        private System.Windows.Forms.ProgressBar _ProgressBarUpload;

        internal virtual System.Windows.Forms.ProgressBar ProgressBarUpload
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ProgressBarUpload;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ProgressBarUpload = value;
            }
        }
        private System.ComponentModel.BackgroundWorker _bgUpload;

        internal virtual System.ComponentModel.BackgroundWorker bgUpload
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _bgUpload;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler doWorkHandler = this.bgUpload_DoWork;
                System.ComponentModel.RunWorkerCompletedEventHandler runWorkerCompletedHandler = this.bgUpload_RunWorkerCompleted;
                if (this._bgUpload != null)
                {
                    this._bgUpload.DoWork -= doWorkHandler;
                    this._bgUpload.RunWorkerCompleted -= runWorkerCompletedHandler;
                }
                this._bgUpload = value;
                if (this._bgUpload != null)
                {
                    this._bgUpload.DoWork += doWorkHandler;
                    this._bgUpload.RunWorkerCompleted += runWorkerCompletedHandler;
                }
            }
        }
        private System.Windows.Forms.Label _lblPercent;

        internal virtual System.Windows.Forms.Label lblPercent
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblPercent;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPercent = value;
            }
        }
    }
}
