/*
 * Lists the user databases on a SQL Server instance in a details-mode ListView, one row per
 * database with its state, data and log file paths, sizes in MB, creation time and collation. The
 * constructor hooks Shown and builds the controls. When the form is shown, GetListData runs one
 * catalog query over strConnect and adds each result row as a ListViewItem, using the same column
 * order the designer gave the headers. Callers must assign strConnect after construction and
 * before showing the form, since the constructor resets it to empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SyroRex
{
	[DesignerGenerated()]
	public class frmListData : Form
	{
		private IContainer components;

		/// <summary>
		/// Each control lives in a backing field behind a virtual property whose accessors are
		/// synchronized on the instance; in this form the setters only store the value.
		/// </summary>
		GroupBox _grbData;
		
		internal virtual GroupBox grbData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _grbData;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_grbData = value;
			}
		}
		
		ListView _grdListData;
		
		internal virtual ListView grdListData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _grdListData;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_grdListData = value;
			}
		}
		
		/// <summary>
		/// Headers are added to grdListData in the order database, status, mdf_file, log_file,
		/// smd_SizeMB, sld_SizeMB, created, collec; GetListData builds each row's values in that
		/// same order, so the two must change together.
		/// </summary>
		ColumnHeader _database;
		
		internal virtual ColumnHeader database
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _database;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_database = value;
			}
		}
		
		ColumnHeader _mdf_file;
		
		internal virtual ColumnHeader mdf_file
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _mdf_file;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_mdf_file = value;
			}
		}
		
		ColumnHeader _log_file;
		
		internal virtual ColumnHeader log_file
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _log_file;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_log_file = value;
			}
		}
		
		ColumnHeader _smd_SizeMB;
		
		internal virtual ColumnHeader smd_SizeMB
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _smd_SizeMB;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_smd_SizeMB = value;
			}
		}
		
		ColumnHeader _sld_SizeMB;
		
		internal virtual ColumnHeader sld_SizeMB
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _sld_SizeMB;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_sld_SizeMB = value;
			}
		}
		
		ColumnHeader _created;
		
		internal virtual ColumnHeader created
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _created;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_created = value;
			}
		}
		
		ColumnHeader _collec;
		
		internal virtual ColumnHeader collec
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _collec;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_collec = value;
			}
		}
		ColumnHeader _status;
		
		internal virtual ColumnHeader status
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _status;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_status = value;
			}
		}
		
		/// <summary>
		/// The Shown handler is attached before InitializeComponent, and the connection fields
		/// start empty, so the form connects only with what the caller stores in strConnect
		/// afterwards.
		/// </summary>
		public frmListData()
		{
			Shown += new EventHandler(this.frmListData_Shown);
			strConnect = string.Empty;
			strServer = string.Empty;
			strDatabase = string.Empty;
			InitializeComponent();
		}
		
		/// <summary>
		/// The components container is released only on an explicit dispose; the finally block lets
		/// base cleanup run even if that throws.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.grbData = new GroupBox();
			this.grdListData = new ListView();
			this.database = new ColumnHeader();
			this.status = new ColumnHeader();
			this.mdf_file = new ColumnHeader();
			this.log_file = new ColumnHeader();
			this.smd_SizeMB = new ColumnHeader();
			this.sld_SizeMB = new ColumnHeader();
			this.created = new ColumnHeader();
			this.collec = new ColumnHeader();
			this.grbData.SuspendLayout();
			this.SuspendLayout();
			//
			//grbData
			//
			this.grbData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grbData.Controls.Add(this.grdListData);
			this.grbData.Location = new System.Drawing.Point(11, 11);
			this.grbData.Margin = new Padding(2);
			this.grbData.Name = "grbData";
			this.grbData.Padding = new Padding(2);
			this.grbData.Size = new System.Drawing.Size(1121, 319);
			this.grbData.TabIndex = 71;
			this.grbData.TabStop = false;
			this.grbData.Text = "Database";
			//
			//grdListData
			//
			this.grdListData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdListData.BackColor = System.Drawing.SystemColors.Window;
			this.grdListData.BorderStyle = BorderStyle.None;
			this.grdListData.Columns.AddRange(new ColumnHeader[] { this.database, this.status, this.mdf_file, this.log_file, this.smd_SizeMB, this.sld_SizeMB, this.created, this.collec });
			this.grdListData.FullRowSelect = true;
			this.grdListData.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.grdListData.Location = new System.Drawing.Point(2, 14);
			this.grdListData.Margin = new Padding(2);
			this.grdListData.Name = "grdListData";
			this.grdListData.Size = new System.Drawing.Size(1116, 303);
			this.grdListData.TabIndex = 56;
			this.grdListData.UseCompatibleStateImageBehavior = false;
			this.grdListData.View = View.Details;
			//
			//database
			//
			this.database.Text = "Tên dữ liệu";
			this.database.Width = 150;
			//
			//status
			//
			this.status.Text = "Status";
			this.status.Width = 80;
			//
			//mdf_file
			//
			this.mdf_file.Text = "File Data";
			this.mdf_file.Width = 200;
			//
			//log_file
			//
			this.log_file.Text = "File Log";
			this.log_file.Width = 200;
			//
			//smd_SizeMB
			//
			this.smd_SizeMB.Text = "Data Size (MB)";
			this.smd_SizeMB.TextAlign = HorizontalAlignment.Right;
			this.smd_SizeMB.Width = 85;
			//
			//sld_SizeMB
			//
			this.sld_SizeMB.Text = "Log Size (MB)";
			this.sld_SizeMB.TextAlign = HorizontalAlignment.Right;
			this.sld_SizeMB.Width = 85;
			//
			//created
			//
			this.created.Text = "Ngày tạo";
			this.created.Width = 130;
			//
			//collec
			//
			this.collec.Text = "Collation";
			this.collec.Width = 180;
			//
			//frmListData
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1143, 341);
			this.Controls.Add(this.grbData);
			this.MinimizeBox = false;
			this.Name = "frmListData";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Danh sách Database";
			this.grbData.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private string m_InstanceName;
		public string InstanceName
		{
			get { return m_InstanceName; }
			set { m_InstanceName = value; }
		}
		
		/// <summary>
		/// Passed unchanged to SqlConnection in GetListData.
		/// </summary>
		public string strConnect;
		private string strServer;
		public string strDatabase;

		/// <summary>
		/// Clears the list first, so each call replaces the rows rather than appending to them.
		/// </summary>
		private void GetListData()
		{
			grdListData.Items.Clear();
			
			// sys.master_files is joined twice, with type 0 for the data file and type 1 for the
			// log file. Because both joins are inner, a database with two data files yields two
			// rows, and one lacking either file type is left out. database_id > 4 skips the four
			// system databases.
			string danh_sach_csdl = "SELECT d.name AS 'database',\r\n";
			danh_sach_csdl += "d.state_desc As status, \r\n";
			danh_sach_csdl += "mdf.physical_name AS 'mdf_file',\r\n";
			danh_sach_csdl += "ldf.physical_name AS 'log_file',\r\n";
			// size counts 8 KB pages, and integer division truncates: 1000 pages gives 8000 KB,
			// and 8000 / 1024 gives 7 MB.
			danh_sach_csdl += "mdf.[size]* 8 / 1024 AS smd_SizeMB,\r\n";
			danh_sach_csdl += "ldf.[size] * 8 / 1024 AS sld_SizeMB,\r\n";
			danh_sach_csdl += "d.create_date As created,\r\n";
			danh_sach_csdl += "d.collation_name As collec\r\n";
			danh_sach_csdl += "FROM sys.databases d\r\n";
			danh_sach_csdl += "INNER Join sys.master_files mdf ON d.database_id = mdf.database_id And mdf.[type] = 0\r\n";
			danh_sach_csdl += "INNER Join sys.master_files ldf ON d.database_id = ldf.database_id And ldf.[type] = 1\r\n";
			danh_sach_csdl += "WHERE d.database_id > 4\r\n";			

			try
			{
				SqlConnection cnn = new SqlConnection(strConnect);
				SqlCommand cmd = new SqlCommand(danh_sach_csdl, cnn);

				// A freshly constructed connection is always Closed, so Open always runs here.
				if (cnn.State == ConnectionState.Closed)
				{
					cnn.Open();
				}
				
				// CloseConnection makes reader.Close also close cnn.
				SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				while (reader.Read())
				{
					// Columns are read by their query aliases. A NULL value becomes an empty
					// string through DBNull.ToString, and created is shown in the current
					// culture's date format.
					string[] arrInfo = new[] {
						reader["database"].ToString(),
						reader["status"].ToString(),
						reader["mdf_file"].ToString(),
						reader["log_file"].ToString(),
						reader["smd_SizeMB"].ToString(),
						reader["sld_SizeMB"].ToString(),
						reader["created"].ToString(),
						reader["collec"].ToString()
					};
					// The first array element becomes the item text under the database column, and
					// the rest fill the sub-items.
					ListViewItem lvi = new ListViewItem(arrInfo);
					grdListData.Items.Add(lvi);
				}
				reader.Close();
				cmd.Dispose();
				cnn.Dispose();
			}
			catch (Exception exc)
			{
				// Rows added before a failure stay in the list; the error only produces a message
				// box.
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Shown is raised only on the first display, so the list loads once per form instance.
		/// </summary>
		private void frmListData_Shown(object sender, EventArgs e)
		{
			GetListData();
        }
	}
}
