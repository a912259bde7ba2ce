namespace SyroRex
{
    public partial class frmInfoFileBackup : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.txtBackupFileInfo = new System.Windows.Forms.TextBox();
            this.btnInfoFile = new System.Windows.Forms.Button();
            this.lblChonTep = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnViewInfoDB = new System.Windows.Forms.Button();
            this.lblRunning = new System.Windows.Forms.Label();
            this.picRunning = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picRunning)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBackupFileInfo
            // 
            this.txtBackupFileInfo.Location = new System.Drawing.Point(250, 58);
            this.txtBackupFileInfo.Margin = new System.Windows.Forms.Padding(6);
            this.txtBackupFileInfo.Name = "txtBackupFileInfo";
            this.txtBackupFileInfo.Size = new System.Drawing.Size(705, 31);
            this.txtBackupFileInfo.TabIndex = 13;
            this.txtBackupFileInfo.WordWrap = false;
            // 
            // btnInfoFile
            // 
            this.btnInfoFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfoFile.Location = new System.Drawing.Point(969, 51);
            this.btnInfoFile.Margin = new System.Windows.Forms.Padding(6);
            this.btnInfoFile.Name = "btnInfoFile";
            this.btnInfoFile.Size = new System.Drawing.Size(60, 44);
            this.btnInfoFile.TabIndex = 14;
            this.btnInfoFile.Text = "...";
            this.btnInfoFile.UseVisualStyleBackColor = true;
            this.btnInfoFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
            this.btnInfoFile.Click += new System.EventHandler(this.btnInfoFile_Click);
            // 
            // lblChonTep
            // 
            this.lblChonTep.AutoSize = true;
            this.lblChonTep.Location = new System.Drawing.Point(25, 61);
            this.lblChonTep.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblChonTep.Name = "lblChonTep";
            this.lblChonTep.Size = new System.Drawing.Size(212, 25);
            this.lblChonTep.TabIndex = 12;
            this.lblChonTep.Text = "Chọn file cần xem (*)";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(861, 120);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(168, 44);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Hủy bỏ";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnViewInfoDB
            // 
            this.btnViewInfoDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewInfoDB.Location = new System.Drawing.Point(681, 120);
            this.btnViewInfoDB.Margin = new System.Windows.Forms.Padding(6);
            this.btnViewInfoDB.Name = "btnViewInfoDB";
            this.btnViewInfoDB.Size = new System.Drawing.Size(168, 44);
            this.btnViewInfoDB.TabIndex = 16;
            this.btnViewInfoDB.Text = "Xem thông tin";
            this.btnViewInfoDB.UseVisualStyleBackColor = true;
            this.btnViewInfoDB.Click += new System.EventHandler(this.btnViewInfoDB_Click);
            // 
            // lblRunning
            // 
            this.lblRunning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRunning.AutoSize = true;
            this.lblRunning.Location = new System.Drawing.Point(75, 130);
            this.lblRunning.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblRunning.Name = "lblRunning";
            this.lblRunning.Size = new System.Drawing.Size(313, 25);
            this.lblRunning.TabIndex = 19;
            this.lblRunning.Text = "Running Infomation Database...";
            this.lblRunning.Visible = false;
            // 
            // picRunning
            // 
            this.picRunning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picRunning.Image = global::SyroRex.My.Resources.Resources.Loading32;
            this.picRunning.Location = new System.Drawing.Point(30, 120);
            this.picRunning.Margin = new System.Windows.Forms.Padding(6);
            this.picRunning.Name = "picRunning";
            this.picRunning.Size = new System.Drawing.Size(39, 42);
            this.picRunning.TabIndex = 18;
            this.picRunning.TabStop = false;
            this.picRunning.Visible = false;
            // 
            // frmInfoFileBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 177);
            this.Controls.Add(this.lblRunning);
            this.Controls.Add(this.picRunning);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnViewInfoDB);
            this.Controls.Add(this.txtBackupFileInfo);
            this.Controls.Add(this.btnInfoFile);
            this.Controls.Add(this.lblChonTep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfoFileBackup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Xem thông tin file MBK, BAK";
            ((System.ComponentModel.ISupportInitialize)(this.picRunning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal System.Windows.Forms.TextBox txtBackupFileInfo;
        internal System.Windows.Forms.Button btnInfoFile;
        internal System.Windows.Forms.Label lblChonTep;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnViewInfoDB;
        internal System.Windows.Forms.Label lblRunning;
        internal System.Windows.Forms.PictureBox picRunning;
    }
}
