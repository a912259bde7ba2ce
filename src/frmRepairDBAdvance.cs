/*
 * Guides a repair of a damaged database against a healthy database of the same version on a chosen
 * local SQL Server instance. The server combo lists running instances found in the registry.
 * Leaving that combo, or committing a database choice, runs a script from the Scripts folder
 * through ExecuteReader, which also copies the server text into strServer and shows the returned
 * version beside the combo. Repair first checks through ValidateData that the server and both
 * databases open and that the two version labels match, then runs the repair scripts on a
 * background worker while a busy indicator shows. Backup writes the error database to a chosen
 * file. strConnectionString is shared state set by whichever call last ran LoadConnectionString.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Windows.Forms;

namespace SyroRex
{
	[DesignerGenerated]
	public class frmRepairDBAdvance : Form
	{
		/// <summary>
		/// Disposed along with the form when assigned; Dispose allows it to be null.
		/// </summary>
		private IContainer components;

		[AccessedThroughProperty("cboServer")]
		private ComboBox _cboServer;

		[AccessedThroughProperty("cboBlankDatabase")]
		private ComboBox _cboBlankDatabase;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("Label4")]
		private Label _Label4;

		[AccessedThroughProperty("Label5")]
		private Label _Label5;

		[AccessedThroughProperty("Label6")]
		private Label _Label6;

		[AccessedThroughProperty("Label7")]
		private Label _Label7;

		[AccessedThroughProperty("Label8")]
		private Label _Label8;

		[AccessedThroughProperty("Label9")]
		private Label _Label9;

		[AccessedThroughProperty("Label10")]
		private Label _Label10;

		[AccessedThroughProperty("Label11")]
		private Label _Label11;

		[AccessedThroughProperty("Label12")]
		private Label _Label12;

		[AccessedThroughProperty("Label13")]
		private Label _Label13;

		[AccessedThroughProperty("Label14")]
		private Label _Label14;

		[AccessedThroughProperty("cboErrorDatabase")]
		private ComboBox _cboErrorDatabase;

		[AccessedThroughProperty("btnRepair")]
		private Button _btnRepair;

		[AccessedThroughProperty("Label15")]
		private Label _Label15;

		[AccessedThroughProperty("Label17")]
		private Label _Label17;

		[AccessedThroughProperty("Label16")]
		private Label _Label16;

		[AccessedThroughProperty("Label18")]
		private Label _Label18;

		[AccessedThroughProperty("Label19")]
		private Label _Label19;

		[AccessedThroughProperty("Label20")]
		private Label _Label20;

		[AccessedThroughProperty("btnBackup")]
		private Button _btnBackup;

		[AccessedThroughProperty("linkDemo")]
		private LinkLabel _linkDemo;

		[AccessedThroughProperty("Panel1")]
		private Panel _Panel1;

		[AccessedThroughProperty("lblServer")]
		private Label _lblServer;

		[AccessedThroughProperty("lblBlankDB")]
		private Label _lblBlankDB;

		[AccessedThroughProperty("lblErrorDatabase")]
		private Label _lblErrorDatabase;

		[AccessedThroughProperty("bgRepair")]
		private BackgroundWorker _bgRepair;

		[AccessedThroughProperty("picRepair")]
		private PictureBox _picRepair;

		[AccessedThroughProperty("lblRepair")]
		private Label _lblRepair;

		/// <summary>
		/// Set only by ExecuteReader from the server combo's text. It stays empty until the combo
		/// loses focus holding text or a database pick triggers a version lookup, and ValidateData
		/// rejects it while empty.
		/// </summary>
		private string strServer;

		/// <summary>
		/// Follows the blank-database combo: its text on every change and its selected value on a
		/// committed pick.
		/// </summary>
		private string strBlankDatabase;

		/// <summary>
		/// Follows the error-database combo in the same two ways as the blank database.
		/// </summary>
		private string strErrorDatabase;

		/// <summary>
		/// Rewritten on every LoadConnectionString call, so its database is whichever one was
		/// loaded last. The backup and the repair worker both rely on ValidateData(false) having
		/// left it on the error database.
		/// </summary>
		private string strConnectionString;

		private string strBackupDatabase;

		public frmRepairDBAdvance()
		{
			this.strServer = string.Empty;
			this.strBlankDatabase = string.Empty;
			this.strErrorDatabase = string.Empty;
			// BACKUP accepts variables for the database name and the file, so all three values go
			// in as parameters. INIT overwrites any backup sets already in the target file, and
			// STATS = 10 reports progress every ten percent.
			this.strBackupDatabase = "BACKUP Database @DatabaseName TO  DISK = @FileName WITH NOFORMAT, INIT, NAME = @BackupName, SKIP, NOREWIND, NOUNLOAD, STATS = 10 ";
			this.InitializeComponent();
		}

		/// <summary>
		/// Releases the container only on explicit disposal and always runs the base disposal.
		/// </summary>
		[DebuggerNonUserCode]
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
		/// Designer layout: numbered step labels, the three combos in tab order 0 to 2, and hidden
		/// version labels, busy picture and busy text that the handlers show later.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.cboServer = new ComboBox();
			this.cboBlankDatabase = new ComboBox();
			this.Label2 = new Label();
			this.Label1 = new Label();
			this.Label3 = new Label();
			this.Label4 = new Label();
			this.Label5 = new Label();
			this.Label6 = new Label();
			this.Label7 = new Label();
			this.Label8 = new Label();
			this.Label9 = new Label();
			this.Label10 = new Label();
			this.Label11 = new Label();
			this.Label12 = new Label();
			this.Label13 = new Label();
			this.Label14 = new Label();
			this.cboErrorDatabase = new ComboBox();
			this.btnRepair = new Button();
			this.Label15 = new Label();
			this.Label17 = new Label();
			this.Label16 = new Label();
			this.Label18 = new Label();
			this.Label19 = new Label();
			this.Label20 = new Label();
			this.btnBackup = new Button();
			this.linkDemo = new LinkLabel();
			this.Panel1 = new Panel();
			this.lblServer = new Label();
			this.lblBlankDB = new Label();
			this.lblErrorDatabase = new Label();
			this.bgRepair = new BackgroundWorker();
			this.picRepair = new PictureBox();
			this.lblRepair = new Label();
			this.Panel1.SuspendLayout();
			((ISupportInitialize)this.picRepair).BeginInit();
			this.SuspendLayout();
			//
			// cboServer
			//
			this.cboServer.FormattingEnabled = true;
			this.cboServer.Location = new Point(285, 224);
			this.cboServer.Name = "cboServer";
			this.cboServer.Size = new Size(208, 21);
			this.cboServer.TabIndex = 0;
			//
			// cboBlankDatabase
			//
			this.cboBlankDatabase.FormattingEnabled = true;
			this.cboBlankDatabase.Location = new Point(285, 250);
			this.cboBlankDatabase.Name = "cboBlankDatabase";
			this.cboBlankDatabase.Size = new Size(208, 21);
			this.cboBlankDatabase.TabIndex = 1;
			//
			// Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label2.Location = new Point(83, 251);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(187, 15);
			this.Label2.TabIndex = 14;
			this.Label2.Text = "Dữ liệu không lỗi cùng phiên bản";
			//
			// Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label1.Location = new Point(83, 225);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(69, 15);
			this.Label1.TabIndex = 13;
			this.Label1.Text = "SQL Server";
			//
			// Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.Label3.Location = new Point(174, 8);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(416, 24);
			this.Label3.TabIndex = 17;
			this.Label3.Text = "CHỨC NĂNG SỬA LỖI DỮ LIỆU NÂNG CAO";
			//
			// Label4
			//
			this.Label4.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label4.ForeColor = Color.Red;
			this.Label4.Location = new Point(97, 32);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(562, 42);
			this.Label4.TabIndex = 17;
			this.Label4.Text = "(Chỉ dùng trên máy có cài tool sửa dữ liệu và đã áp dụng chức năng sửa lỗi dữ liệu và đăng ký dữ liệu bên ngoài chưa được)";
			this.Label4.TextAlign = ContentAlignment.MiddleLeft;
			//
			// Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label5.Location = new Point(85, 95);
			this.Label5.Name = "Label5";
			this.Label5.Size = new Size(434, 15);
			this.Label5.TabIndex = 18;
			this.Label5.Text = "+ Nếu sửa lỗi file sao lưu (mbk, bak) thì chuyển đuôi file thành bak rồi dùng tool";
			//
			// Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label6.ForeColor = Color.Red;
			this.Label6.Location = new Point(515, 95);
			this.Label6.Name = "Label6";
			this.Label6.Size = new Size(180, 15);
			this.Label6.TabIndex = 18;
			this.Label6.Text = "SysTools SQL Backup Recovery";
			//
			// Label7
			//
			this.Label7.AutoSize = true;
			this.Label7.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label7.Location = new Point(96, 117);
			this.Label7.Name = "Label7";
			this.Label7.Size = new Size(207, 15);
			this.Label7.TabIndex = 18;
			this.Label7.Text = "để đọc file sao lưu và export vào SQL";
			//
			// Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label8.Location = new Point(85, 139);
			this.Label8.Name = "Label8";
			this.Label8.Size = new Size(478, 15);
			this.Label8.TabIndex = 18;
			this.Label8.Text = "+ Nếu sửa lỗi file data (đuôi smd, mdf, mbd) thì chuyển đuôi file thành mdf rồi dùng tool";
			//
			// Label9
			//
			this.Label9.AutoSize = true;
			this.Label9.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label9.Location = new Point(96, 162);
			this.Label9.Name = "Label9";
			this.Label9.Size = new Size(191, 15);
			this.Label9.TabIndex = 18;
			this.Label9.Text = "để đọc file data và export vào SQL";
			//
			// Label10
			//
			this.Label10.AutoSize = true;
			this.Label10.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label10.ForeColor = Color.Red;
			this.Label10.Location = new Point(559, 139);
			this.Label10.Name = "Label10";
			this.Label10.Size = new Size(170, 15);
			this.Label10.TabIndex = 18;
			this.Label10.Text = "Stellar Phoenix SQL Recovery";
			//
			// Label11
			//
			this.Label11.AutoSize = true;
			this.Label11.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.Label11.Location = new Point(28, 197);
			this.Label11.Name = "Label11";
			this.Label11.Size = new Size(55, 15);
			this.Label11.TabIndex = 18;
			this.Label11.Text = "Bước 2:";
			//
			// Label12
			//
			this.Label12.AutoSize = true;
			this.Label12.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.Label12.Location = new Point(28, 95);
			this.Label12.Name = "Label12";
			this.Label12.Size = new Size(55, 15);
			this.Label12.TabIndex = 18;
			this.Label12.Text = "Bước 1:";
			//
			// Label13
			//
			this.Label13.AutoSize = true;
			this.Label13.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label13.Location = new Point(85, 197);
			this.Label13.Name = "Label13";
			this.Label13.Size = new Size(85, 15);
			this.Label13.TabIndex = 18;
			this.Label13.Text = "Sửa lỗi dữ liệu";
			//
			// Label14
			//
			this.Label14.AutoSize = true;
			this.Label14.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label14.Location = new Point(83, 278);
			this.Label14.Name = "Label14";
			this.Label14.Size = new Size(199, 15);
			this.Label14.TabIndex = 14;
			this.Label14.Text = "Dữ liệu lỗi (sau khi export ở bước 1)";
			//
			// cboErrorDatabase
			//
			this.cboErrorDatabase.FormattingEnabled = true;
			this.cboErrorDatabase.Location = new Point(285, 276);
			this.cboErrorDatabase.Name = "cboErrorDatabase";
			this.cboErrorDatabase.Size = new Size(208, 21);
			this.cboErrorDatabase.TabIndex = 2;
			//
			// btnRepair
			//
			this.btnRepair.Location = new Point(418, 303);
			this.btnRepair.Name = "btnRepair";
			this.btnRepair.Size = new Size(75, 21);
			this.btnRepair.TabIndex = 3;
			this.btnRepair.Text = "Sửa lỗi";
			this.btnRepair.UseVisualStyleBackColor = true;
			//
			// Label15
			//
			this.Label15.AutoSize = true;
			this.Label15.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.Label15.Location = new Point(27, 340);
			this.Label15.Name = "Label15";
			this.Label15.Size = new Size(55, 15);
			this.Label15.TabIndex = 18;
			this.Label15.Text = "Bước 3:";
			//
			// Label17
			//
			this.Label17.AutoSize = true;
			this.Label17.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label17.Location = new Point(84, 340);
			this.Label17.Name = "Label17";
			this.Label17.Size = new Size(57, 15);
			this.Label17.TabIndex = 18;
			this.Label17.Text = "Chạy tool";
			//
			// Label16
			//
			this.Label16.AutoSize = true;
			this.Label16.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label16.ForeColor = Color.Red;
			this.Label16.Location = new Point(138, 340);
			this.Label16.Name = "Label16";
			this.Label16.Size = new Size(85, 15);
			this.Label16.TabIndex = 18;
			this.Label16.Text = "SQL Compare";
			//
			// Label18
			//
			this.Label18.AutoSize = true;
			this.Label18.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label18.Location = new Point(229, 342);
			this.Label18.Name = "Label18";
			this.Label18.Size = new Size(360, 13);
			this.Label18.TabIndex = 18;
			this.Label18.Text = "từ dữ liệu không lỗi cùng phiên bản với dữ liệu lỗi để tạo lại cấu trúc dữ liệu";
			//
			// Label19
			//
			this.Label19.AutoSize = true;
			this.Label19.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.Label19.Location = new Point(27, 369);
			this.Label19.Name = "Label19";
			this.Label19.Size = new Size(55, 15);
			this.Label19.TabIndex = 18;
			this.Label19.Text = "Bước 4:";
			//
			// Label20
			//
			this.Label20.AutoSize = true;
			this.Label20.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.Label20.Location = new Point(85, 369);
			this.Label20.Name = "Label20";
			this.Label20.Size = new Size(245, 15);
			this.Label20.TabIndex = 18;
			this.Label20.Text = "Nếu không còn lỗi thì sao lưu dữ liệu đã sửa";
			//
			// btnBackup
			//
			this.btnBackup.Location = new Point(336, 367);
			this.btnBackup.Name = "btnBackup";
			this.btnBackup.Size = new Size(75, 21);
			this.btnBackup.TabIndex = 4;
			this.btnBackup.Text = "Sao lưu";
			this.btnBackup.UseVisualStyleBackColor = true;
			//
			// linkDemo
			//
			this.linkDemo.AutoSize = true;
			this.linkDemo.Location = new Point(643, 388);
			this.linkDemo.Name = "linkDemo";
			this.linkDemo.Size = new Size(86, 13);
			this.linkDemo.TabIndex = 20;
			this.linkDemo.TabStop = true;
			this.linkDemo.Text = "Xem video demo";
			//
			// Panel1
			//
			this.Panel1.BackColor = Color.Moccasin;
			this.Panel1.Controls.Add(this.Label3);
			this.Panel1.Controls.Add(this.Label4);
			this.Panel1.Location = new Point(1, 1);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new Size(754, 83);
			this.Panel1.TabIndex = 21;
			//
			// lblServer
			//
			this.lblServer.AutoSize = true;
			this.lblServer.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.lblServer.Location = new Point(499, 225);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new Size(77, 15);
			this.lblServer.TabIndex = 13;
			this.lblServer.Text = "--> SQL2005";
			this.lblServer.Visible = false;
			//
			// lblBlankDB
			//
			this.lblBlankDB.AutoSize = true;
			this.lblBlankDB.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.lblBlankDB.Location = new Point(499, 251);
			this.lblBlankDB.Name = "lblBlankDB";
			this.lblBlankDB.Size = new Size(141, 15);
			this.lblBlankDB.TabIndex = 13;
			this.lblBlankDB.Text = "--> DRAMEVIA SME 2012 R83";
			this.lblBlankDB.Visible = false;
			//
			// lblErrorDatabase
			//
			this.lblErrorDatabase.AutoSize = true;
			this.lblErrorDatabase.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.lblErrorDatabase.Location = new Point(499, 277);
			this.lblErrorDatabase.Name = "lblErrorDatabase";
			this.lblErrorDatabase.Size = new Size(141, 15);
			this.lblErrorDatabase.TabIndex = 13;
			this.lblErrorDatabase.Text = "--> DRAMEVIA SME 2012 R83";
			this.lblErrorDatabase.Visible = false;
			//
			// picRepair
			//
			this.picRepair.BackColor = Color.Transparent;
			this.picRepair.Image = SyroRex.My.Resources.Resources.Loading32;
			this.picRepair.Location = new Point(502, 303);
			this.picRepair.Name = "picRepair";
			this.picRepair.Size = new Size(21, 21);
			this.picRepair.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picRepair.TabIndex = 22;
			this.picRepair.TabStop = false;
			this.picRepair.Visible = false;
			//
			// lblRepair
			//
			this.lblRepair.AutoSize = true;
			this.lblRepair.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.lblRepair.Location = new Point(529, 305);
			this.lblRepair.Name = "lblRepair";
			this.lblRepair.Size = new Size(85, 15);
			this.lblRepair.TabIndex = 13;
			this.lblRepair.Text = "Đang sửa lỗi...";
			this.lblRepair.Visible = false;
			//
			// frmRepairDBAdvance
			//
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(753, 410);
			this.Controls.Add(this.picRepair);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.linkDemo);
			this.Controls.Add(this.btnBackup);
			this.Controls.Add(this.btnRepair);
			this.Controls.Add(this.Label16);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.Label12);
			this.Controls.Add(this.Label19);
			this.Controls.Add(this.Label15);
			this.Controls.Add(this.Label11);
			this.Controls.Add(this.Label20);
			this.Controls.Add(this.Label18);
			this.Controls.Add(this.Label17);
			this.Controls.Add(this.Label13);
			this.Controls.Add(this.Label9);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.cboServer);
			this.Controls.Add(this.cboErrorDatabase);
			this.Controls.Add(this.Label14);
			this.Controls.Add(this.cboBlankDatabase);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.lblRepair);
			this.Controls.Add(this.lblErrorDatabase);
			this.Controls.Add(this.lblBlankDB);
			this.Controls.Add(this.lblServer);
			this.Controls.Add(this.Label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRepairDBAdvance";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Sửa lỗi dữ liệu nâng cao";
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			((ISupportInitialize)this.picRepair).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual ComboBox cboServer
		{
			[DebuggerNonUserCode]
			get
			{
				return this._cboServer;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				// Both handlers are moved from the old combo to the new one, so reassigning the
				// property never leaves a double subscription.
				EventHandler dropDownHandler = new EventHandler(this.cboServer_DropDown);
				EventHandler lostFocusHandler = new EventHandler(this.cboServer_LostFocus);
				if (this._cboServer != null)
				{
					this._cboServer.DropDown -= dropDownHandler;
					this._cboServer.LostFocus -= lostFocusHandler;
				}
				this._cboServer = value;
				if (this._cboServer != null)
				{
					this._cboServer.DropDown += dropDownHandler;
					this._cboServer.LostFocus += lostFocusHandler;
				}
			}
		}

		internal virtual ComboBox cboBlankDatabase
		{
			[DebuggerNonUserCode]
			get
			{
				return this._cboBlankDatabase;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				EventHandler textChangedHandler = new EventHandler(this.cboBlankDatabase_TextChanged);
				// The handler named for SelectedIndexChanged is attached to
				// SelectionChangeCommitted. It therefore runs only when the user commits a pick,
				// not when code rebinds the list.
				EventHandler selectionChangeCommittedHandler = new EventHandler(this.cboBlankDatabase_SelectedIndexChanged);
				EventHandler dropDownHandler = new EventHandler(this.cboBlankDatabase_DropDown);
				if (this._cboBlankDatabase != null)
				{
					this._cboBlankDatabase.TextChanged -= textChangedHandler;
					this._cboBlankDatabase.SelectionChangeCommitted -= selectionChangeCommittedHandler;
					this._cboBlankDatabase.DropDown -= dropDownHandler;
				}
				this._cboBlankDatabase = value;
				if (this._cboBlankDatabase != null)
				{
					this._cboBlankDatabase.TextChanged += textChangedHandler;
					this._cboBlankDatabase.SelectionChangeCommitted += selectionChangeCommittedHandler;
					this._cboBlankDatabase.DropDown += dropDownHandler;
				}
			}
		}

		internal virtual Label Label2
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label2 = value;
			}
		}

		internal virtual Label Label1
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label1 = value;
			}
		}

		internal virtual Label Label3
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label3 = value;
			}
		}

		internal virtual Label Label4
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label4;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label4 = value;
			}
		}

		internal virtual Label Label5
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label5;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label5 = value;
			}
		}

		internal virtual Label Label6
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label6;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label6 = value;
			}
		}

		internal virtual Label Label7
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label7;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label7 = value;
			}
		}

		internal virtual Label Label8
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label8;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label8 = value;
			}
		}

		internal virtual Label Label9
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label9;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label9 = value;
			}
		}

		internal virtual Label Label10
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label10;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label10 = value;
			}
		}

		internal virtual Label Label11
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label11;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label11 = value;
			}
		}

		internal virtual Label Label12
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label12;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label12 = value;
			}
		}

		internal virtual Label Label13
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label13;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label13 = value;
			}
		}

		internal virtual Label Label14
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label14;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label14 = value;
			}
		}

		internal virtual ComboBox cboErrorDatabase
		{
			[DebuggerNonUserCode]
			get
			{
				return this._cboErrorDatabase;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				// As with the blank combo, committed picks and text edits update strErrorDatabase
				// through separate handlers.
				EventHandler selectionChangeCommittedHandler = new EventHandler(this.cboErrorDatabase_SelectionChangeCommitted);
				EventHandler dropDownHandler = new EventHandler(this.cboErrorDatabase_DropDown);
				EventHandler textChangedHandler = new EventHandler(this.cboErrorDatabase_TextChanged);
				if (this._cboErrorDatabase != null)
				{
					this._cboErrorDatabase.SelectionChangeCommitted -= selectionChangeCommittedHandler;
					this._cboErrorDatabase.DropDown -= dropDownHandler;
					this._cboErrorDatabase.TextChanged -= textChangedHandler;
				}
				this._cboErrorDatabase = value;
				if (this._cboErrorDatabase != null)
				{
					this._cboErrorDatabase.SelectionChangeCommitted += selectionChangeCommittedHandler;
					this._cboErrorDatabase.DropDown += dropDownHandler;
					this._cboErrorDatabase.TextChanged += textChangedHandler;
				}
			}
		}

		internal virtual Button btnRepair
		{
			[DebuggerNonUserCode]
			get
			{
				return this._btnRepair;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				EventHandler handler = new EventHandler(this.btnRepair_Click);
				if (this._btnRepair != null)
				{
					this._btnRepair.Click -= handler;
				}
				this._btnRepair = value;
				if (this._btnRepair != null)
				{
					this._btnRepair.Click += handler;
				}
			}
		}

		internal virtual Label Label15
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label15;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label15 = value;
			}
		}

		internal virtual Label Label17
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label17;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label17 = value;
			}
		}

		internal virtual Label Label16
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label16;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label16 = value;
			}
		}

		internal virtual Label Label18
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label18;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label18 = value;
			}
		}

		internal virtual Label Label19
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label19;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label19 = value;
			}
		}

		internal virtual Label Label20
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label20;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label20 = value;
			}
		}

		internal virtual Button btnBackup
		{
			[DebuggerNonUserCode]
			get
			{
				return this._btnBackup;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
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

		internal virtual LinkLabel linkDemo
		{
			[DebuggerNonUserCode]
			get
			{
				return this._linkDemo;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._linkDemo = value;
			}
		}

		internal virtual Panel Panel1
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Panel1;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Panel1 = value;
			}
		}

		internal virtual Label lblServer
		{
			[DebuggerNonUserCode]
			get
			{
				return this._lblServer;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._lblServer = value;
			}
		}

		internal virtual Label lblBlankDB
		{
			[DebuggerNonUserCode]
			get
			{
				return this._lblBlankDB;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._lblBlankDB = value;
			}
		}

		internal virtual Label lblErrorDatabase
		{
			[DebuggerNonUserCode]
			get
			{
				return this._lblErrorDatabase;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._lblErrorDatabase = value;
			}
		}

		internal virtual BackgroundWorker bgRepair
		{
			[DebuggerNonUserCode]
			get
			{
				return this._bgRepair;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				// DoWork runs on a pool thread and RunWorkerCompleted runs back on the thread that
				// started the worker; both are wired here.
				RunWorkerCompletedEventHandler runWorkerCompletedHandler = new RunWorkerCompletedEventHandler(this.bgRepair_RunWorkerCompleted);
				DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.bgRepair_DoWork);
				if (this._bgRepair != null)
				{
					this._bgRepair.RunWorkerCompleted -= runWorkerCompletedHandler;
					this._bgRepair.DoWork -= doWorkHandler;
				}
				this._bgRepair = value;
				if (this._bgRepair != null)
				{
					this._bgRepair.RunWorkerCompleted += runWorkerCompletedHandler;
					this._bgRepair.DoWork += doWorkHandler;
				}
			}
		}

		internal virtual PictureBox picRepair
		{
			[DebuggerNonUserCode]
			get
			{
				return this._picRepair;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._picRepair = value;
			}
		}

		internal virtual Label lblRepair
		{
			[DebuggerNonUserCode]
			get
			{
				return this._lblRepair;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._lblRepair = value;
			}
		}

		private void LoadConnectionString(string strDatabase)
		{
			// Connection Timeout=1800 lets the open wait up to 1800 seconds. For example, server
			// .\SQLEXPRESS and database master give Data Source=.\SQLEXPRESS;Initial
			// Catalog=master;Integrated Security=True;Connection Timeout=1800.
			this.strConnectionString = "Data Source=" + this.strServer + ";Initial Catalog=" + strDatabase + ";Integrated Security=True;Connection Timeout=1800";
		}

		/// <summary>
		/// Checks in order: a server is entered; then, unless only the server is tested, a
		/// blank-database name is entered; then master, the blank database and the error database
		/// each open. The first failure shows its message and returns false. With
		/// blnTestConnectServerOnly the check stops after master. It leaves strConnectionString on
		/// the last database it tried.
		/// </summary>
		private bool ValidateData(bool blnTestConnectServerOnly = false)
		{
			bool result;
			if (Operators.CompareString(this.strServer, string.Empty, false) == 0)
			{
				CommonFunction.ShowExclamation("Bạn cần nhập Server SQL");
				this.cboServer.Focus();
				result = false;
			}
			else if (!blnTestConnectServerOnly && Operators.CompareString(this.strBlankDatabase, string.Empty, false) == 0)
			{
				CommonFunction.ShowExclamation("Bạn cần nhập tên Database");
				this.cboBlankDatabase.Focus();
				result = false;
			}
			else
			{
				// Master is opened first so that a wrong server name is reported separately from a
				// wrong database name.
				this.LoadConnectionString("master");
				SqlConnection sqlConnection = new SqlConnection(this.strConnectionString);
				try
				{
					sqlConnection.Open();
				}
				catch (Exception)
				{
					CommonFunction.ShowExclamation("Tên server không đúng.");
					this.cboServer.Focus();
					result = false;
					return result;
				}
				finally
				{
					// The finally closes the connection on both paths, including the early return
					// from the catch.
					sqlConnection.Close();
				}
				if (!blnTestConnectServerOnly)
				{
					this.LoadConnectionString(this.strBlankDatabase);
					// The same SqlConnection is reused; its connection string can be changed only
					// while it is closed, which the finally above ensures.
					sqlConnection.ConnectionString = this.strConnectionString;
					try
					{
						sqlConnection.Open();
					}
					catch (Exception)
					{
						CommonFunction.ShowExclamation("Tên dữ liệu mẫu không đúng.");
						this.cboServer.Focus();
						result = false;
						return result;
					}
					finally
					{
						sqlConnection.Close();
					}
					this.LoadConnectionString(this.strErrorDatabase);
					sqlConnection.ConnectionString = this.strConnectionString;
					try
					{
						sqlConnection.Open();
					}
					catch (Exception)
					{
						CommonFunction.ShowExclamation("Tên dữ liệu lỗi không đúng.");
						this.cboServer.Focus();
						result = false;
						return result;
					}
					finally
					{
						sqlConnection.Close();
					}
				}
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Reloads the blank-database list from the server each time it opens.
		/// </summary>
		private void cboBlankDatabase_DropDown(object sender, EventArgs e)
		{
			try
			{
				// Unbinding first leaves the list empty when the server check fails.
				this.cboBlankDatabase.DataSource = null;
				// Only the server is tested here, since no database needs to be chosen yet.
				if (this.ValidateData(true))
				{
					// The list comes from master on strServer, the value last copied from the
					// server combo, which is not necessarily what the combo shows now.
					SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(Command.strGetDatabaseList, "Data Source=" + this.strServer + ";Initial Catalog=master;Integrated Security=True");
					DataTable dataTable = new DataTable();
					sqlDataAdapter.Fill(dataTable);
					this.cboBlankDatabase.DataSource = dataTable;
					this.cboBlankDatabase.DisplayMember = "name";
					this.cboBlankDatabase.ValueMember = "name";
				}
				else
				{
					this.cboServer.Focus();
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		/// <summary>
		/// Any failure to query the service, such as a name with no such service, counts as not
		/// running.
		/// </summary>
		public bool CheckServicesStart(string strServicesName)
		{
			bool result;
			try
			{
				using (ServiceController serviceController = new ServiceController(strServicesName))
				{
					result = (serviceController.Status == ServiceControllerStatus.Running);
				}
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Lists the local instances whose database service is running.
		/// </summary>
		private void cboServer_DropDown(object sender, EventArgs e)
		{
			try
			{
				this.cboServer.Items.Clear();
				// The blank-database list is dropped as well, because it belongs to the previously
				// chosen server.
				this.cboBlankDatabase.DataSource = null;
				// Each value name under this key is treated as an instance name; the key is opened
				// read-only, and a missing key leaves the list empty.
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\Instance Names\\SQL", false);
				if (registryKey != null)
				{
					string[] valueNames = registryKey.GetValueNames();
					int i = 0;
					while (i < valueNames.Length)
					{
						string item = valueNames[i];
						// Only instances whose MSSQL$ service is running are offered. For example,
						// the value SQLEXPRESS is checked as service MSSQL$SQLEXPRESS and listed
						// as .\SQLEXPRESS.
						if (this.CheckServicesStart("MSSQL$" + item))
						{
							this.cboServer.Items.Add(".\\" + item);
						}
						i++;
					}
					registryKey.Close();
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		/// <summary>
		/// Fills the error-database list the same way as the blank list; when the server check
		/// fails, focus stays in this combo.
		/// </summary>
		private void cboErrorDatabase_DropDown(object sender, EventArgs e)
		{
			try
			{
				this.cboErrorDatabase.DataSource = null;
				if (this.ValidateData(true))
				{
					SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(Command.strGetDatabaseList, "Data Source=" + this.strServer + ";Initial Catalog=master;Integrated Security=True");
					DataTable dataTable = new DataTable();
					sqlDataAdapter.Fill(dataTable);
					this.cboErrorDatabase.DataSource = dataTable;
					this.cboErrorDatabase.DisplayMember = "name";
					this.cboErrorDatabase.ValueMember = "name";
				}
				else
				{
					this.cboErrorDatabase.Focus();
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		/// <summary>
		/// Leaving the server combo is what sets the server: the lookup copies its text to
		/// strServer and shows the instance's version beside it.
		/// </summary>
		private void cboServer_LostFocus(object sender, EventArgs e)
		{
			try
			{
				// Nothing is looked up while the server combo is empty, so leaving it blank keeps
				// the previous strServer.
				if (Operators.CompareString(this.cboServer.Text, string.Empty, false) != 0)
				{
					// GetSQLVersion runs against master; an empty answer, including any failure,
					// hides the label.
					string version = this.ExecuteReader("master", "GetSQLVersion");
					this.lblServer.Text = version;
					this.lblServer.Visible = (Operators.CompareString(version, string.Empty, false) != 0);
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		/// <summary>
		/// Runs Scripts\&lt;strFileName&gt;.sql from the current working directory against
		/// strDatabaseName. It returns the first column of the last row as a string, or an empty
		/// string when there are no rows or anything fails.
		/// </summary>
		private string ExecuteReader(string strDatabaseName, string strFileName)
		{
			string result;
			try
			{
				string value = string.Empty;
				// This is the only place strServer is taken from the combo, so every version
				// lookup also sets the server choice.
				this.strServer = this.cboServer.Text;
				this.LoadConnectionString(strDatabaseName);
				FileInfo fileInfo = new FileInfo(Environment.CurrentDirectory + "\\Scripts\\" + strFileName + ".sql");
				// The script text is a format string in which {0} becomes the database name.
				// Literal braces in the script must be doubled, or Format throws and the result is
				// empty.
				string cmdText = string.Format(File.ReadAllText(fileInfo.FullName), strDatabaseName);
				using (SqlConnection sqlConnection = new SqlConnection(this.strConnectionString))
				{
					using (SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection))
					{
						sqlConnection.Open();
						// A version lookup gives up after five seconds of execution; opening the
						// connection is bounded separately by the 1800-second connection timeout.
						sqlCommand.CommandTimeout = 5;
						SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
						if (sqlDataReader.HasRows)
						{
							while (sqlDataReader.Read())
							{
								// Each row overwrites value, so a multi-row result yields the last
								// row. GetString fails on a NULL or non-string first column, which
								// makes the result empty.
								value = sqlDataReader.GetString(0);
							}
						}
					}
				}
				result = value;
			}
			catch (Exception)
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// On a committed pick in the blank combo, this records the name and shows that database's
		/// version from the GetDBVersion script.
		/// </summary>
		private void cboBlankDatabase_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A missing selected value compares equal to the empty string below, which skips
				// the lookup.
				this.strBlankDatabase = Conversions.ToString(this.cboBlankDatabase.SelectedValue);
				if (Operators.CompareString(this.cboServer.Text, string.Empty, false) != 0 && Operators.CompareString(this.strBlankDatabase, string.Empty, false) != 0)
				{
					string version = this.ExecuteReader(this.strBlankDatabase, "GetDBVersion");
					this.lblBlankDB.Text = version;
					this.lblBlankDB.Visible = (Operators.CompareString(version, string.Empty, false) != 0);
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		private void cboBlankDatabase_TextChanged(object sender, EventArgs e)
		{
			// Typed text also counts, so a name entered by hand reaches ValidateData without any
			// version lookup.
			this.strBlankDatabase = this.cboBlankDatabase.Text;
		}

		/// <summary>
		/// Records the committed error database and shows its version, which btnRepair_Click later
		/// compares with the blank database's version.
		/// </summary>
		private void cboErrorDatabase_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				this.strErrorDatabase = Conversions.ToString(this.cboErrorDatabase.SelectedValue);
				// Unlike the blank-database handler, this checks only the combo's own text and not
				// the server combo.
				if (Operators.CompareString(this.cboErrorDatabase.Text, string.Empty, false) != 0)
				{
					string version = this.ExecuteReader(this.strErrorDatabase, "GetDBVersion");
					this.lblErrorDatabase.Text = version;
					this.lblErrorDatabase.Visible = (Operators.CompareString(version, string.Empty, false) != 0);
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		private void cboErrorDatabase_TextChanged(object sender, EventArgs e)
		{
			// Typed text reaches strErrorDatabase here without a version lookup.
			this.strErrorDatabase = this.cboErrorDatabase.Text;
		}

		private void btnRepair_Click(object sender, EventArgs e)
		{
			try
			{
				// The server and both databases must answer, and both version labels must have
				// been read: a label is shown only when its lookup returned a version.
				if (!this.ValidateData(false))
				{
					return;
				}
				// Only the blank label's visibility is tested; equality then requires the error
				// label to hold the same text. For example, two identical version strings pass,
				// while a hidden blank label fails even if both texts are empty.
				if (!this.lblBlankDB.Visible || Operators.CompareString(this.lblBlankDB.Text, this.lblErrorDatabase.Text, false) != 0)
				{
					CommonFunction.ShowExclamation("Phiên bản dữ liệu mẫu và dữ liệu lỗi khác nhau. Vui lòng kiểm tra lại.");
				}
				else
				{
					// While the worker runs, the busy indicators show and the disabled button
					// blocks a second RunWorkerAsync, which would throw; RunWorkerCompleted undoes
					// all three.
					this.lblRepair.Visible = true;
					this.picRepair.Visible = true;
					this.btnRepair.Enabled = false;
					this.bgRepair.RunWorkerAsync();
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		/// <summary>
		/// Backs up the error database to a file the user picks, after the same checks the repair
		/// uses.
		/// </summary>
		private void btnBackup_Click(object sender, EventArgs e)
		{
			try
			{
				// ValidateData(false) leaves strConnectionString on the error database, and the
				// backup runs on that connection.
				if (this.ValidateData(false))
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					// Offers the error database's name with the .mbk extension as the default
					// file.
					saveFileDialog.FileName = this.cboErrorDatabase.Text + ".mbk";
					saveFileDialog.Filter = "DRAMEVIA Database Backup File (*.mbk)|*.mbk|SQL Database Backup File (*.bak)|*.bak|All Files (*.*)|*.*";
					// The non-short-circuit & evaluates both sides, so an empty file name after OK
					// also skips the backup.
					if (saveFileDialog.ShowDialog() == DialogResult.OK & Operators.CompareString(saveFileDialog.FileName, string.Empty, false) != 0)
					{
						using (SqlConnection sqlConnection = new SqlConnection(this.strConnectionString))
						{
							using (SqlCommand sqlCommand = new SqlCommand(this.strBackupDatabase, sqlConnection))
							{
								sqlCommand.Parameters.AddWithValue("@DatabaseName", this.cboErrorDatabase.Text);
								sqlCommand.Parameters.AddWithValue("@FileName", saveFileDialog.FileName);
								sqlCommand.Parameters.AddWithValue("@BackupName", this.cboErrorDatabase.Text + "-Full Database Backup");
								sqlConnection.Open();
								// The backup may run up to 300 seconds before the command times
								// out.
								sqlCommand.CommandTimeout = 300;
								sqlCommand.ExecuteNonQuery();
								CommonFunction.ShowInfomation("Đã sao lưu tới file: " + saveFileDialog.FileName);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		/// <summary>
		/// Runs off the UI thread, so the form stays responsive while each script runs for up to
		/// 300 seconds.
		/// </summary>
		private void bgRepair_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				try
				{
					// Both scripts are format strings. The repair script gets {0} as the blank
					// database and {1} as the error database; the second script gets them the
					// other way round.
					FileInfo fileInfo = new FileInfo(Environment.CurrentDirectory + "\\Scripts\\RepairDataAfterRunTool.sql");
					string script = string.Format(File.ReadAllText(fileInfo.FullName), this.strBlankDatabase, this.strErrorDatabase) + "\r\n";
					// strConnectionString still points at the error database, where ValidateData
					// in btnRepair_Click left it.
					using (SqlConnection sqlConnection = new SqlConnection(this.strConnectionString))
					{
						using (SqlCommand sqlCommand = new SqlCommand(script, sqlConnection))
						{
							sqlConnection.Open();
							sqlCommand.CommandTimeout = 300;
							sqlCommand.ExecuteNonQuery();
						}
					}
					// The second script runs only when the error database's version label contains
					// one particular edition name.
					if (this.lblErrorDatabase.Text.Contains("DRAMEVIA SME.NET 2015"))
					{
						fileInfo = new FileInfo(Environment.CurrentDirectory + "\\Scripts\\Recreate_SYSData_SME2015.sql");
						script = string.Format(File.ReadAllText(fileInfo.FullName), this.strErrorDatabase, this.strBlankDatabase) + "\r\n";
						using (SqlConnection sqlConnection2 = new SqlConnection(this.strConnectionString))
						{
							using (SqlCommand sqlCommand2 = new SqlCommand(script, sqlConnection2))
							{
								sqlConnection2.Open();
								sqlCommand2.CommandTimeout = 300;
								sqlCommand2.ExecuteNonQuery();
							}
						}
					}
					// Tells the completion handler that the repair ran through.
					e.Result = true;
				}
				catch (Exception ex)
				{
					// A failed script leaves e.Result unset, so the completion handler shows no
					// success message.
					CommonFunction.ShowExclamation(ex.Message);
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}

		private void bgRepair_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// Restores the form whether the worker succeeded or not.
				this.lblRepair.Visible = false;
				this.picRepair.Visible = false;
				this.btnRepair.Enabled = true;
				// e.Result is true only when DoWork reached its end; an unset result converts to
				// false.
				if (Conversions.ToBoolean(e.Result))
				{
					CommonFunction.ShowInfomation("Sửa lỗi thành công");
				}
			}
			catch (Exception ex)
			{
				CommonFunction.ShowExclamation(ex.Message);
			}
		}
	}
}
