namespace SyroRex
{
    partial class frmCreateTaskBackup
    {
        private System.ComponentModel.IContainer components;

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

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.dteStartTime = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkShrinkDatabase = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtBackupPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkBackup = new System.Windows.Forms.CheckBox();
            this.chkRebuildIndex = new System.Windows.Forms.CheckBox();
            this.chkDeleteBackupFile = new System.Windows.Forms.CheckBox();
            this.numDeleteDay = new System.Windows.Forms.NumericUpDown();
            this.Label3 = new System.Windows.Forms.Label();
            this.grdDatabase = new System.Windows.Forms.DataGridView();
            this.chkAllDatabase = new System.Windows.Forms.CheckBox();
            this.chkCompressFile = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numDeleteDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatabase)).BeginInit();
            this.SuspendLayout();
            //
            // Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(20, 42);
            this.Label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(158, 25);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Thời điểm chạy";
            //
            // dteStartTime
            //
            this.dteStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dteStartTime.Location = new System.Drawing.Point(200, 35);
            this.dteStartTime.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.dteStartTime.Name = "dteStartTime";
            this.dteStartTime.ShowUpDown = true;
            this.dteStartTime.Size = new System.Drawing.Size(174, 31);
            this.dteStartTime.TabIndex = 1;
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(560, 646);
            this.btnOK.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(168, 44);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "Thực hiện";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnCreateTask_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(740, 646);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(168, 44);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Hủy bỏ";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // chkShrinkDatabase
            //
            this.chkShrinkDatabase.AutoSize = true;
            this.chkShrinkDatabase.Checked = true;
            this.chkShrinkDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShrinkDatabase.Location = new System.Drawing.Point(26, 96);
            this.chkShrinkDatabase.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkShrinkDatabase.Name = "chkShrinkDatabase";
            this.chkShrinkDatabase.Size = new System.Drawing.Size(548, 29);
            this.chkShrinkDatabase.TabIndex = 2;
            this.chkShrinkDatabase.Text = "Shrink database (Xóa Log, tối ưu dung lượng dữ liệu)";
            this.chkShrinkDatabase.UseVisualStyleBackColor = true;
            //
            // Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(20, 329);
            this.Label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(171, 25);
            this.Label2.TabIndex = 9;
            this.Label2.Text = "Lưu vào thư mục";
            //
            // txtBackupPath
            //
            this.txtBackupPath.Location = new System.Drawing.Point(200, 323);
            this.txtBackupPath.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.Size = new System.Drawing.Size(632, 31);
            this.txtBackupPath.TabIndex = 10;
            //
            // btnBrowse
            //
            this.btnBrowse.Location = new System.Drawing.Point(848, 319);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(60, 44);
            this.btnBrowse.TabIndex = 11;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            //
            // chkBackup
            //
            this.chkBackup.AutoSize = true;
            this.chkBackup.Checked = true;
            this.chkBackup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBackup.Location = new System.Drawing.Point(26, 140);
            this.chkBackup.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkBackup.Name = "chkBackup";
            this.chkBackup.Size = new System.Drawing.Size(279, 29);
            this.chkBackup.TabIndex = 3;
            this.chkBackup.Text = "Backup (Sao lưu dữ liệu)";
            this.chkBackup.UseVisualStyleBackColor = true;
            this.chkBackup.CheckedChanged += new System.EventHandler(this.chkBackup_CheckedChanged);
            //
            // chkRebuildIndex
            //
            this.chkRebuildIndex.AutoSize = true;
            this.chkRebuildIndex.Checked = true;
            this.chkRebuildIndex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRebuildIndex.Location = new System.Drawing.Point(26, 185);
            this.chkRebuildIndex.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkRebuildIndex.Name = "chkRebuildIndex";
            this.chkRebuildIndex.Size = new System.Drawing.Size(596, 29);
            this.chkRebuildIndex.TabIndex = 4;
            this.chkRebuildIndex.Text = "Rebuild Index (Sắp xếp lại dữ liệu, tối ưu truy xuất dữ liệu)";
            this.chkRebuildIndex.UseVisualStyleBackColor = true;
            //
            // chkDeleteBackupFile
            //
            this.chkDeleteBackupFile.AutoSize = true;
            this.chkDeleteBackupFile.Location = new System.Drawing.Point(26, 229);
            this.chkDeleteBackupFile.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkDeleteBackupFile.Name = "chkDeleteBackupFile";
            this.chkDeleteBackupFile.Size = new System.Drawing.Size(234, 29);
            this.chkDeleteBackupFile.TabIndex = 5;
            this.chkDeleteBackupFile.Text = "Xóa file sao lưu quá";
            this.chkDeleteBackupFile.UseVisualStyleBackColor = true;
            this.chkDeleteBackupFile.CheckedChanged += new System.EventHandler(this.chkDeleteBackupFile_CheckedChanged);
            //
            // numDeleteDay
            //
            this.numDeleteDay.Location = new System.Drawing.Point(276, 227);
            this.numDeleteDay.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.numDeleteDay.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numDeleteDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDeleteDay.Name = "numDeleteDay";
            this.numDeleteDay.Size = new System.Drawing.Size(102, 31);
            this.numDeleteDay.TabIndex = 6;
            this.numDeleteDay.Value = new decimal(new int[] { 30, 0, 0, 0 });
            //
            // Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(390, 231);
            this.Label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(59, 25);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "ngày";
            //
            // grdDatabase
            //
            this.grdDatabase.AllowUserToAddRows = false;
            this.grdDatabase.AllowUserToDeleteRows = false;
            this.grdDatabase.AllowUserToResizeRows = false;
            this.grdDatabase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatabase.Location = new System.Drawing.Point(26, 417);
            this.grdDatabase.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grdDatabase.MultiSelect = false;
            this.grdDatabase.Name = "grdDatabase";
            this.grdDatabase.RowHeadersVisible = false;
            this.grdDatabase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDatabase.ShowCellErrors = false;
            this.grdDatabase.ShowCellToolTips = false;
            this.grdDatabase.ShowEditingIcon = false;
            this.grdDatabase.ShowRowErrors = false;
            this.grdDatabase.Size = new System.Drawing.Size(882, 202);
            this.grdDatabase.TabIndex = 13;
            //
            // chkAllDatabase
            //
            this.chkAllDatabase.AutoSize = true;
            this.chkAllDatabase.Location = new System.Drawing.Point(26, 375);
            this.chkAllDatabase.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkAllDatabase.Name = "chkAllDatabase";
            this.chkAllDatabase.Size = new System.Drawing.Size(224, 29);
            this.chkAllDatabase.TabIndex = 12;
            this.chkAllDatabase.Text = "Chọn tất cả dữ liệu";
            this.chkAllDatabase.UseVisualStyleBackColor = true;
            this.chkAllDatabase.CheckedChanged += new System.EventHandler(this.chkAllDatabase_CheckedChanged);
            //
            // chkCompressFile
            //
            this.chkCompressFile.AutoSize = true;
            this.chkCompressFile.Location = new System.Drawing.Point(26, 273);
            this.chkCompressFile.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkCompressFile.Name = "chkCompressFile";
            this.chkCompressFile.Size = new System.Drawing.Size(626, 29);
            this.chkCompressFile.TabIndex = 8;
            this.chkCompressFile.Text = "Nén dữ liệu sau khi backup (Máy phải có WinRar hoặc 7-Zip)";
            this.chkCompressFile.UseVisualStyleBackColor = true;
            //
            // frmCreateTaskBackup
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(932, 712);
            this.Controls.Add(this.chkCompressFile);
            this.Controls.Add(this.chkAllDatabase);
            this.Controls.Add(this.grdDatabase);
            this.Controls.Add(this.numDeleteDay);
            this.Controls.Add(this.chkDeleteBackupFile);
            this.Controls.Add(this.chkRebuildIndex);
            this.Controls.Add(this.chkBackup);
            this.Controls.Add(this.txtBackupPath);
            this.Controls.Add(this.chkShrinkDatabase);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dteStartTime);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateTaskBackup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tạo task sao lưu hàng ngày";
            ((System.ComponentModel.ISupportInitialize)(this.numDeleteDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatabase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.DateTimePicker dteStartTime;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.CheckBox chkShrinkDatabase;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox txtBackupPath;
        internal System.Windows.Forms.Button btnBrowse;
        internal System.Windows.Forms.CheckBox chkBackup;
        internal System.Windows.Forms.CheckBox chkRebuildIndex;
        internal System.Windows.Forms.CheckBox chkDeleteBackupFile;
        internal System.Windows.Forms.NumericUpDown numDeleteDay;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.DataGridView grdDatabase;
        internal System.Windows.Forms.CheckBox chkAllDatabase;
        internal System.Windows.Forms.CheckBox chkCompressFile;
    }
}
