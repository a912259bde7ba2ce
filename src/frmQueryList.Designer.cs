using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace SyroRex
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmQueryList : System.Windows.Forms.Form
    {
        [DebuggerNonUserCode()]
        public frmQueryList()
        {
            Load += new EventHandler(frmQueryList_Load);
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("cmdSelectAll")]
        private Button _cmdSelectAll;
        [AccessedThroughProperty("cmdClose")]
        private Button _cmdClose;
        [AccessedThroughProperty("cmdImport")]
        private Button _cmdImport;
        [AccessedThroughProperty("cmdDeselectAll")]
        private Button _cmdDeselectAll;
        [AccessedThroughProperty("dgrQueryList")]
        private DataGridView _dgrQueryList;
        [AccessedThroughProperty("frmQueryList_Fill_Panel")]
        private Panel _frmQueryList_Fill_Panel;
        [AccessedThroughProperty("prgBar")]
        private ProgressBar _prgBar;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var DataGridViewCellStyle1 = new DataGridViewCellStyle();
            var DataGridViewCellStyle2 = new DataGridViewCellStyle();
            cmdSelectAll = new Button();
            cmdClose = new Button();
            cmdImport = new Button();
            cmdDeselectAll = new Button();
            dgrQueryList = new DataGridView();
            frmQueryList_Fill_Panel = new Panel();
            prgBar = new ProgressBar();
            ((System.ComponentModel.ISupportInitialize)dgrQueryList).BeginInit();
            frmQueryList_Fill_Panel.SuspendLayout();
            SuspendLayout();
            // 
            // cmdSelectAll
            // 
            cmdSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdSelectAll.Location = new Point(416, 365);
            cmdSelectAll.Name = "cmdSelectAll";
            cmdSelectAll.Size = new Size(71, 23);
            cmdSelectAll.TabIndex = 3;
            cmdSelectAll.Text = "Select &All";
            cmdSelectAll.UseVisualStyleBackColor = true;
            // 
            // cmdClose
            // 
            cmdClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdClose.Location = new Point(416, 64);
            cmdClose.Name = "cmdClose";
            cmdClose.Size = new Size(71, 23);
            cmdClose.TabIndex = 2;
            cmdClose.Text = "&Close";
            cmdClose.UseVisualStyleBackColor = true;
            // 
            // cmdImport
            // 
            cmdImport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdImport.Location = new Point(416, 36);
            cmdImport.Name = "cmdImport";
            cmdImport.Size = new Size(71, 23);
            cmdImport.TabIndex = 1;
            cmdImport.Text = "&Import";
            cmdImport.UseVisualStyleBackColor = true;
            // 
            // cmdDeselectAll
            // 
            cmdDeselectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdDeselectAll.Location = new Point(416, 393);
            cmdDeselectAll.Name = "cmdDeselectAll";
            cmdDeselectAll.Size = new Size(71, 24);
            cmdDeselectAll.TabIndex = 4;
            cmdDeselectAll.Text = "&Deselect All";
            cmdDeselectAll.UseVisualStyleBackColor = true;
            // 
            // dgrQueryList
            // 
            dgrQueryList.AllowUserToAddRows = false;
            dgrQueryList.AllowUserToDeleteRows = false;
            dgrQueryList.AllowUserToOrderColumns = true;
            dgrQueryList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgrQueryList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle1.BackColor = SystemColors.InactiveCaptionText;
            DataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            DataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = SystemColors.InactiveCaptionText;
            DataGridViewCellStyle1.SelectionForeColor = SystemColors.InactiveCaptionText;
            DataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgrQueryList.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            dgrQueryList.Location = new Point(8, 36);
            dgrQueryList.Name = "dgrQueryList";
            dgrQueryList.ReadOnly = true;
            DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle2.BackColor = SystemColors.InactiveCaptionText;
            DataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            DataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            DataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgrQueryList.RowHeadersDefaultCellStyle = DataGridViewCellStyle2;
            dgrQueryList.RowHeadersVisible = false;
            dgrQueryList.ScrollBars = ScrollBars.Vertical;
            dgrQueryList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgrQueryList.Size = new Size(403, 380);
            dgrQueryList.TabIndex = 0;
            // 
            // frmQueryList_Fill_Panel
            // 
            frmQueryList_Fill_Panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            frmQueryList_Fill_Panel.BackColor = SystemColors.GradientInactiveCaption;
            frmQueryList_Fill_Panel.Controls.Add(dgrQueryList);
            frmQueryList_Fill_Panel.Controls.Add(prgBar);
            frmQueryList_Fill_Panel.Controls.Add(cmdDeselectAll);
            frmQueryList_Fill_Panel.Controls.Add(cmdSelectAll);
            frmQueryList_Fill_Panel.Controls.Add(cmdClose);
            frmQueryList_Fill_Panel.Controls.Add(cmdImport);
            frmQueryList_Fill_Panel.Cursor = Cursors.Default;
            frmQueryList_Fill_Panel.Location = new Point(1, -27);
            frmQueryList_Fill_Panel.Name = "frmQueryList_Fill_Panel";
            frmQueryList_Fill_Panel.Size = new Size(496, 443);
            frmQueryList_Fill_Panel.TabIndex = 1;
            // 
            // prgBar
            // 
            prgBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            prgBar.Location = new Point(8, 424);
            prgBar.Name = "prgBar";
            prgBar.Size = new Size(404, 13);
            prgBar.TabIndex = 5;
            // 
            // frmQueryList
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.InactiveCaptionText;
            ClientSize = new Size(493, 416);
            Controls.Add(frmQueryList_Fill_Panel);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(509, 454);
            Name = "frmQueryList";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DRAMEVIA Query List";
            ((System.ComponentModel.ISupportInitialize)dgrQueryList).EndInit();
            frmQueryList_Fill_Panel.ResumeLayout(false);
            ResumeLayout(false);
        }

        internal virtual Button cmdSelectAll { [DebuggerNonUserCode()] get{ return _cmdSelectAll; } [MethodImpl(MethodImplOptions.Synchronized)] [DebuggerNonUserCode()] set { EventHandler handler = new EventHandler(cmdSelectAll_Click);
            if (_cmdSelectAll != null) {
                _cmdSelectAll.Click -= handler;
            }

            _cmdSelectAll = value;
            if (_cmdSelectAll != null) {
                _cmdSelectAll.Click += handler;
            }
        } }
        internal virtual Button cmdClose { [DebuggerNonUserCode()] get{ return _cmdClose; } [MethodImpl(MethodImplOptions.Synchronized)] [DebuggerNonUserCode()] set { EventHandler handler = new EventHandler(cmdClose_Click);
            if (_cmdClose != null) {
                _cmdClose.Click -= handler;
            }

            _cmdClose = value;
            if (_cmdClose != null) {
                _cmdClose.Click += handler;
            }
        } }
        internal virtual Button cmdImport { [DebuggerNonUserCode()] get{ return _cmdImport; } [MethodImpl(MethodImplOptions.Synchronized)] [DebuggerNonUserCode()] set { EventHandler handler = new EventHandler(cmdImport_Click);
            if (_cmdImport != null) {
                _cmdImport.Click -= handler;
            }

            _cmdImport = value;
            if (_cmdImport != null) {
                _cmdImport.Click += handler;
            }
        } }
        internal virtual Button cmdDeselectAll { [DebuggerNonUserCode()] get{ return _cmdDeselectAll; } [MethodImpl(MethodImplOptions.Synchronized)] [DebuggerNonUserCode()] set { EventHandler handler = new EventHandler(cmdDeselectAll_Click);
            if (_cmdDeselectAll != null) {
                _cmdDeselectAll.Click -= handler;
            }

            _cmdDeselectAll = value;
            if (_cmdDeselectAll != null) {
                _cmdDeselectAll.Click += handler;
            }
        } }
        internal virtual DataGridView dgrQueryList { [DebuggerNonUserCode()] get{ return _dgrQueryList; } [MethodImpl(MethodImplOptions.Synchronized)] [DebuggerNonUserCode()] set{ _dgrQueryList = value; } }
        internal virtual Panel frmQueryList_Fill_Panel { [DebuggerNonUserCode()] get{ return _frmQueryList_Fill_Panel; } [MethodImpl(MethodImplOptions.Synchronized)] [DebuggerNonUserCode()] set{ _frmQueryList_Fill_Panel = value; } }
        internal virtual ProgressBar prgBar { [DebuggerNonUserCode()] get{ return _prgBar; } [MethodImpl(MethodImplOptions.Synchronized)] [DebuggerNonUserCode()] set{ _prgBar = value; } }
    }
}
