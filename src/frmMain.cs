/*
 * Hosts the launcher window. A server box and a database combo feed the strConnect property, which
 * every tool button reads when clicked. Each button passes that string and the trimmed server text
 * to a modal tool form, which is disposed when it closes. The database combo reloads its list from
 * the server's master database each time it opens. Controls are created in InitializeComponent
 * through wrapping properties whose setters attach the handlers, so nothing responds until the
 * constructor has run it. Failures from the server or from reading a file are shown in a message
 * box and are not thrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SyroRex
{
	/// <summary>
	/// The main window: the SQL Server (and, for the query import, the database) is entered
	/// once here, and each tool opens from its button with that connection.
	/// </summary>
	[DesignerGenerated()]
	public class frmMain : Form
	{
		/// <summary>
		/// Disposed along with the form when set; Dispose allows it to stay null.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Each control lives in a private field reached through a property of the same name, and
		/// only event-bearing controls do more than store the value.
		/// </summary>
		[AccessedThroughProperty("lblServer")]
		private Label _lblServer;

		internal virtual Label lblServer
		{
			get
			{
				return _lblServer;
			}
			// Synchronized makes the setter lock on the form instance, so two threads cannot swap
			// the control at the same moment.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblServer = value;
			}
		}

		[AccessedThroughProperty("txtServer")]
		private TextBox _txtServer;

		internal virtual TextBox txtServer
		{
			get
			{
				return _txtServer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtServer = value;
			}
		}

		[AccessedThroughProperty("lblDatabase")]
		private Label _lblDatabase;

		internal virtual Label lblDatabase
		{
			get
			{
				return _lblDatabase;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDatabase = value;
			}
		}

		[AccessedThroughProperty("cboDatabase")]
		private ComboBox _cboDatabase;

		internal virtual ComboBox cboDatabase
		{
			get
			{
				return _cboDatabase;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The handler is detached from the old control before it is attached to the new
				// one, so each control keeps exactly one subscription however often the property
				// is set. A fresh delegate still removes the old one because delegates to the same
				// method on the same target compare equal.
				EventHandler cboDatabase_DropDownHandler = new EventHandler(this.cboDatabase_DropDown);
				if (_cboDatabase != null)
				{
					_cboDatabase.DropDown -= cboDatabase_DropDownHandler;
				}
				_cboDatabase = value;
				if (_cboDatabase != null)
				{
					_cboDatabase.DropDown += cboDatabase_DropDownHandler;
				}
			}
		}

		[AccessedThroughProperty("btnSystem")]
		private Button _btnSystem;

		internal virtual Button btnSystem
		{
			get
			{
				return _btnSystem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnSystem_ClickHandler = new EventHandler(this.btnSystem_Click);
				if (_btnSystem != null)
				{
					_btnSystem.Click -= btnSystem_ClickHandler;
				}
				_btnSystem = value;
				if (_btnSystem != null)
				{
					_btnSystem.Click += btnSystem_ClickHandler;
				}
			}
		}

		[AccessedThroughProperty("btnListData")]
		private Button _btnListData;

		internal virtual Button btnListData
		{
			get
			{
				return _btnListData;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnListData_ClickHandler = new EventHandler(this.btnListData_Click);
				if (_btnListData != null)
				{
					_btnListData.Click -= btnListData_ClickHandler;
				}
				_btnListData = value;
				if (_btnListData != null)
				{
					_btnListData.Click += btnListData_ClickHandler;
				}
			}
		}

		[AccessedThroughProperty("btnBackup")]
		private Button _btnBackup;

		internal virtual Button btnBackup
		{
			get
			{
				return _btnBackup;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnBackup_ClickHandler = new EventHandler(this.btnBackup_Click);
				if (_btnBackup != null)
				{
					_btnBackup.Click -= btnBackup_ClickHandler;
				}
				_btnBackup = value;
				if (_btnBackup != null)
				{
					_btnBackup.Click += btnBackup_ClickHandler;
				}
			}
		}

		[AccessedThroughProperty("btnRestore")]
		private Button _btnRestore;

		internal virtual Button btnRestore
		{
			get
			{
				return _btnRestore;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnRestore_ClickHandler = new EventHandler(this.btnRestore_Click);
				if (_btnRestore != null)
				{
					_btnRestore.Click -= btnRestore_ClickHandler;
				}
				_btnRestore = value;
				if (_btnRestore != null)
				{
					_btnRestore.Click += btnRestore_ClickHandler;
				}
			}
		}

		[AccessedThroughProperty("btnInfoFileBackup")]
		private Button _btnInfoFileBackup;

		internal virtual Button btnInfoFileBackup
		{
			get
			{
				return _btnInfoFileBackup;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnInfoFileBackup_ClickHandler = new EventHandler(this.btnInfoFileBackup_Click);
				if (_btnInfoFileBackup != null)
				{
					_btnInfoFileBackup.Click -= btnInfoFileBackup_ClickHandler;
				}
				_btnInfoFileBackup = value;
				if (_btnInfoFileBackup != null)
				{
					_btnInfoFileBackup.Click += btnInfoFileBackup_ClickHandler;
				}
			}
		}

		[AccessedThroughProperty("btnCreateTask")]
		private Button _btnCreateTask;

		internal virtual Button btnCreateTask
		{
			get
			{
				return _btnCreateTask;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnCreateTask_ClickHandler = new EventHandler(this.btnCreateTask_Click);
				if (_btnCreateTask != null)
				{
					_btnCreateTask.Click -= btnCreateTask_ClickHandler;
				}
				_btnCreateTask = value;
				if (_btnCreateTask != null)
				{
					_btnCreateTask.Click += btnCreateTask_ClickHandler;
				}
			}
		}

		[AccessedThroughProperty("btnQueryList")]
		private Button _btnQueryList;

		internal virtual Button btnQueryList
		{
			get
			{
				return _btnQueryList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnQueryList_ClickHandler = new EventHandler(this.btnQueryList_Click);
				if (_btnQueryList != null)
				{
					_btnQueryList.Click -= btnQueryList_ClickHandler;
				}
				_btnQueryList = value;
				if (_btnQueryList != null)
				{
					_btnQueryList.Click += btnQueryList_ClickHandler;
				}
			}
		}

		[AccessedThroughProperty("btnRepair")]
		private Button _btnRepair;

		internal virtual Button btnRepair
		{
			get
			{
				return _btnRepair;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnRepair_ClickHandler = new EventHandler(this.btnRepair_Click);
				if (_btnRepair != null)
				{
					_btnRepair.Click -= btnRepair_ClickHandler;
				}
				_btnRepair = value;
				if (_btnRepair != null)
				{
					_btnRepair.Click += btnRepair_ClickHandler;
				}
			}
		}

		[AccessedThroughProperty("btnUpload")]
		private Button _btnUpload;

		internal virtual Button btnUpload
		{
			get
			{
				return _btnUpload;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnUpload_ClickHandler = new EventHandler(this.btnUpload_Click);
				if (_btnUpload != null)
				{
					_btnUpload.Click -= btnUpload_ClickHandler;
				}
				_btnUpload = value;
				if (_btnUpload != null)
				{
					_btnUpload.Click += btnUpload_ClickHandler;
				}
			}
		}

		/// <summary>
		/// InitializeComponent must run before the form is shown, because it creates every control
		/// and, through the property setters, wires their events.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Releases the component container only on explicit disposal, and always lets the base
		/// Form release its handle and child controls, even if that first step throws.
		/// </summary>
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

		/// <summary>
		/// Designer layout: a fixed-border window 390 by 220 with the server box preset to
		/// .\SQLEXPRESS and nine tool buttons, three to a row.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblServer = new System.Windows.Forms.Label();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.lblDatabase = new System.Windows.Forms.Label();
			this.cboDatabase = new System.Windows.Forms.ComboBox();
			this.btnSystem = new System.Windows.Forms.Button();
			this.btnListData = new System.Windows.Forms.Button();
			this.btnBackup = new System.Windows.Forms.Button();
			this.btnRestore = new System.Windows.Forms.Button();
			this.btnInfoFileBackup = new System.Windows.Forms.Button();
			this.btnCreateTask = new System.Windows.Forms.Button();
			this.btnQueryList = new System.Windows.Forms.Button();
			this.btnRepair = new System.Windows.Forms.Button();
			this.btnUpload = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//lblServer
			//
			this.lblServer.AutoSize = true;
			this.lblServer.Location = new System.Drawing.Point(20, 23);
			this.lblServer.Name = "lblServer";
			this.lblServer.TabIndex = 0;
			this.lblServer.Text = "Máy chủ SQL";
			//
			//txtServer
			//
			this.txtServer.Location = new System.Drawing.Point(120, 20);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(250, 20);
			this.txtServer.TabIndex = 1;
			this.txtServer.Text = ".\\SQLEXPRESS";
			//
			//lblDatabase
			//
			this.lblDatabase.AutoSize = true;
			this.lblDatabase.Location = new System.Drawing.Point(20, 53);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.TabIndex = 2;
			this.lblDatabase.Text = "Dữ liệu";
			//
			//cboDatabase
			//
			this.cboDatabase.Location = new System.Drawing.Point(120, 50);
			this.cboDatabase.Name = "cboDatabase";
			this.cboDatabase.Size = new System.Drawing.Size(250, 21);
			this.cboDatabase.TabIndex = 3;
			//
			//btnSystem
			//
			this.btnSystem.Location = new System.Drawing.Point(20, 90);
			this.btnSystem.Name = "btnSystem";
			this.btnSystem.Size = new System.Drawing.Size(110, 32);
			this.btnSystem.TabIndex = 4;
			this.btnSystem.Text = "Thông tin hệ thống";
			this.btnSystem.UseVisualStyleBackColor = true;
			//
			//btnListData
			//
			this.btnListData.Location = new System.Drawing.Point(140, 90);
			this.btnListData.Name = "btnListData";
			this.btnListData.Size = new System.Drawing.Size(110, 32);
			this.btnListData.TabIndex = 5;
			this.btnListData.Text = "Danh sách dữ liệu";
			this.btnListData.UseVisualStyleBackColor = true;
			//
			//btnBackup
			//
			this.btnBackup.Location = new System.Drawing.Point(260, 90);
			this.btnBackup.Name = "btnBackup";
			this.btnBackup.Size = new System.Drawing.Size(110, 32);
			this.btnBackup.TabIndex = 6;
			this.btnBackup.Text = "Sao lưu dữ liệu";
			this.btnBackup.UseVisualStyleBackColor = true;
			//
			//btnRestore
			//
			this.btnRestore.Location = new System.Drawing.Point(20, 130);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(110, 32);
			this.btnRestore.TabIndex = 7;
			this.btnRestore.Text = "Phục hồi dữ liệu";
			this.btnRestore.UseVisualStyleBackColor = true;
			//
			//btnInfoFileBackup
			//
			this.btnInfoFileBackup.Location = new System.Drawing.Point(140, 130);
			this.btnInfoFileBackup.Name = "btnInfoFileBackup";
			this.btnInfoFileBackup.Size = new System.Drawing.Size(110, 32);
			this.btnInfoFileBackup.TabIndex = 8;
			this.btnInfoFileBackup.Text = "Thông tin file sao lưu";
			this.btnInfoFileBackup.UseVisualStyleBackColor = true;
			//
			//btnCreateTask
			//
			this.btnCreateTask.Location = new System.Drawing.Point(260, 130);
			this.btnCreateTask.Name = "btnCreateTask";
			this.btnCreateTask.Size = new System.Drawing.Size(110, 32);
			this.btnCreateTask.TabIndex = 9;
			this.btnCreateTask.Text = "Tạo task sao lưu";
			this.btnCreateTask.UseVisualStyleBackColor = true;
			//
			//btnQueryList
			//
			this.btnQueryList.Location = new System.Drawing.Point(20, 170);
			this.btnQueryList.Name = "btnQueryList";
			this.btnQueryList.Size = new System.Drawing.Size(110, 32);
			this.btnQueryList.TabIndex = 10;
			this.btnQueryList.Text = "Import query";
			this.btnQueryList.UseVisualStyleBackColor = true;
			//
			//btnRepair
			//
			this.btnRepair.Location = new System.Drawing.Point(140, 170);
			this.btnRepair.Name = "btnRepair";
			this.btnRepair.Size = new System.Drawing.Size(110, 32);
			this.btnRepair.TabIndex = 11;
			this.btnRepair.Text = "Sửa lỗi nâng cao";
			this.btnRepair.UseVisualStyleBackColor = true;
			//
			//btnUpload
			//
			this.btnUpload.Location = new System.Drawing.Point(260, 170);
			this.btnUpload.Name = "btnUpload";
			this.btnUpload.Size = new System.Drawing.Size(110, 32);
			this.btnUpload.TabIndex = 12;
			this.btnUpload.Text = "Upload file";
			this.btnUpload.UseVisualStyleBackColor = true;
			//
			//frmMain
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(390, 220);
			this.Controls.Add(this.btnUpload);
			this.Controls.Add(this.btnRepair);
			this.Controls.Add(this.btnQueryList);
			this.Controls.Add(this.btnCreateTask);
			this.Controls.Add(this.btnInfoFileBackup);
			this.Controls.Add(this.btnRestore);
			this.Controls.Add(this.btnBackup);
			this.Controls.Add(this.btnListData);
			this.Controls.Add(this.btnSystem);
			this.Controls.Add(this.cboDatabase);
			this.Controls.Add(this.lblDatabase);
			this.Controls.Add(this.txtServer);
			this.Controls.Add(this.lblServer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SyroRex - Công cụ hỗ trợ kỹ thuật";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The Windows authentication connection to the chosen database, or to master when none
		/// is chosen.
		/// </summary>
		internal string strConnect
		{
			get
			{
				// An empty or all-blank database choice falls back to master. For example, server
				// .\SQLEXPRESS with no database gives Data Source=.\SQLEXPRESS;Initial
				// Catalog=master;Integrated Security=True.
				string strDatabase = cboDatabase.Text.Trim() == "" ? "master" : cboDatabase.Text.Trim();
				return "Data Source=" + txtServer.Text.Trim() + ";Initial Catalog=" + strDatabase + ";Integrated Security=True";
			}
		}

		private void cboDatabase_DropDown(object sender, EventArgs e)
		{
			try
			{
				// The typed text is saved first because clearing the data source and binding a new
				// one replaces the combo's text.
				string strDatabase = cboDatabase.Text;
				// Unbinding before the fill lets a new table replace the old list each time the
				// list opens.
				cboDatabase.DataSource = null;
				// The list is always read from master on the current server, whatever database is
				// chosen.
				SqlDataAdapter adapter = new SqlDataAdapter(Command.strGetDatabaseList, "Data Source=" + txtServer.Text.Trim() + ";Initial Catalog=master;Integrated Security=True");
				DataTable dataTable = new DataTable();
				adapter.Fill(dataTable);
				cboDatabase.DataSource = dataTable;
				// The query's result must have a name column, which supplies both the shown text
				// and the value.
				cboDatabase.DisplayMember = "name";
				cboDatabase.ValueMember = "name";
				cboDatabase.Text = strDatabase;
			}
			catch (Exception ex)
			{
				// An unreachable server or a failed query leaves the list empty and only shows the
				// message.
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		private void btnSystem_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog once ShowDialog returns.
			using (frmSystem frm = new frmSystem())
			{
				frm.ShowDialog();
			}
		}

		private void btnListData_Click(object sender, EventArgs e)
		{
			using (frmListData frm = new frmListData())
			{
				// The connection string is built at this moment, so the tool gets whatever server
				// and database are entered when the button is clicked.
				frm.strConnect = strConnect;
				frm.InstanceName = txtServer.Text.Trim();
				frm.ShowDialog();
			}
		}

		private void btnBackup_Click(object sender, EventArgs e)
		{
			using (frmBackupDB frm = new frmBackupDB())
			{
				frm.strConnect = strConnect;
				frm.InstanceName = txtServer.Text.Trim();
				frm.ShowDialog();
			}
		}

		private void btnRestore_Click(object sender, EventArgs e)
		{
			using (frmRestoreDB frm = new frmRestoreDB())
			{
				frm.strConnect = strConnect;
				frm.InstanceName = txtServer.Text.Trim();
				frm.ShowDialog();
			}
		}

		private void btnInfoFileBackup_Click(object sender, EventArgs e)
		{
			using (frmInfoFileBackup frm = new frmInfoFileBackup())
			{
				frm.strConnect = strConnect;
				frm.InstanceName = txtServer.Text.Trim();
				frm.ShowDialog();
			}
		}

		private void btnCreateTask_Click(object sender, EventArgs e)
		{
			// Only the server name goes to the task form; it receives no connection string.
			using (frmCreateTaskBackup frm = new frmCreateTaskBackup())
			{
				frm.InstanceName = txtServer.Text.Trim();
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Asks for an .msq file, a DataSet in XML whose table holds the queries, and opens the
		/// import with its table. A Log column is added for the import's result on each row.
		/// </summary>
		private void btnQueryList_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "MSQ file (*.msq)|*.msq";
				// Cancelling the file dialog leaves the form unchanged.
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				try
				{
					DataSet ds = new DataSet();
					// ReadXml infers the schema from the file and only the first table is used. A
					// file with no tables fails at Tables[0] and ends in the catch below.
					ds.ReadXml(dlg.FileName);
					DataTable tbl = ds.Tables[0];
					// Checking first means a file saved with a Log column does not get a
					// duplicate, which Add would reject.
					if (!tbl.Columns.Contains("Log"))
					{
						tbl.Columns.Add("Log");
					}
					using (frmQueryList frm = new frmQueryList())
					{
						frm.ConnectionString = strConnect;
						frm.TableName = tbl;
						frm.ShowDialog();
					}
				}
				catch (Exception ex)
				{
					CommonFunction.ShowExclamation(ex.Message);
				}
			}
		}

		private void btnRepair_Click(object sender, EventArgs e)
		{
			// The repair tool opens with no connection; it picks its own server and databases.
			using (frmRepairDBAdvance frm = new frmRepairDBAdvance())
			{
				frm.ShowDialog();
			}
		}

		private void btnUpload_Click(object sender, EventArgs e)
		{
			using (frmUploadFile frm = new frmUploadFile())
			{
				frm.ShowDialog();
			}
		}
	}
}
