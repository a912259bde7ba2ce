/*
 * Gathers a picture of the local machine into one window: operating system, CPU, memory, login and
 * domain through InformationClass and a WMI query, the drive list from DriveInfo and
 * clsDiskInfoEx, running processes, Windows services, and installed programs read from the
 * registry uninstall keys. On Load, checking two radio buttons raises their CheckedChanged
 * handlers, which set the program and service filter fields and fill the program and service
 * lists. Load then fills the system, drive, process and framework panels and calls ReadSvcs once
 * more. The filter fields are the state that the radio button handlers share with ReadSvcs and
 * InstalledPrograms, and SmallImageList and LargeImageList grow in step with the program rows, so
 * a stored number finds each row's icon. Service rows can be started, stopped or restarted, a
 * process can be killed from its context menu, and Refresh All rebuilds every panel except the
 * programs.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Windows.Forms;
namespace SyroRex
{
	/// <summary>
	/// Each control lives in an underscore field reached through a property of the same name. The
	/// properties whose setters hold a handler attach it there, so InitializeComponent wires those
	/// events just by assigning the controls.
	/// </summary>
	[DesignerGenerated]
	public class frmSystem : Form
	{
		private enum ListCol
		{
			DisplayName,
			StartMode,
			State,
			PathName,
			Description
		}

		/// <summary>
		/// Container that owns the timer, the two context menus and the two image lists created in
		/// InitializeComponent; Dispose releases it.
		/// </summary>
		private IContainer components;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("ProgramsFoundLbl")]
		private Label _ProgramsFoundLbl;

		[AccessedThroughProperty("ComputerNameBox")]
		private TextBox _ComputerNameBox;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("GroupBox1")]
		private GroupBox _GroupBox1;

		[AccessedThroughProperty("Progbar")]
		private ProgressBar _Progbar;

		[AccessedThroughProperty("TextBoxFrameworkVersion")]
		private TextBox _TextBoxFrameworkVersion;

		[AccessedThroughProperty("TextBoxClrVersion")]
		private TextBox _TextBoxClrVersion;

		[AccessedThroughProperty("TextBoxClrServicePack")]
		private TextBox _TextBoxClrServicePack;

		[AccessedThroughProperty("LabelFrameworkServicePack")]
		private Label _LabelFrameworkServicePack;

		[AccessedThroughProperty("LabelCLRVersion")]
		private Label _LabelCLRVersion;

		[AccessedThroughProperty("LabelFrameworkVersion")]
		private Label _LabelFrameworkVersion;

		[AccessedThroughProperty("LabelFramework")]
		private Label _LabelFramework;

		[AccessedThroughProperty("LabelSeperatorBottom")]
		private Label _LabelSeperatorBottom;

		[AccessedThroughProperty("ListViewProcesses")]
		private ListView _ListViewProcesses;

		[AccessedThroughProperty("Process")]
		private ColumnHeader _Process;

		[AccessedThroughProperty("PID")]
		private ColumnHeader _PID;

		[AccessedThroughProperty("Threads")]
		private ColumnHeader _Threads;

		[AccessedThroughProperty("BasePriority")]
		private ColumnHeader _BasePriority;

		[AccessedThroughProperty("Memory")]
		private ColumnHeader _Memory;

		[AccessedThroughProperty("StartTime")]
		private ColumnHeader _StartTime;

		[AccessedThroughProperty("LabelTotalProcesses")]
		private Label _LabelTotalProcesses;

		[AccessedThroughProperty("ContextMenuStripProcesses")]
		private ContextMenuStrip _ContextMenuStripProcesses;

		[AccessedThroughProperty("MenuEndProcess")]
		private ToolStripMenuItem _MenuEndProcess;

		[AccessedThroughProperty("txtLoginName")]
		private TextBox _txtLoginName;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("txtDomain")]
		private TextBox _txtDomain;

		[AccessedThroughProperty("rbAllServices")]
		private RadioButton _rbAllServices;

		[AccessedThroughProperty("rbServicesSQL")]
		private RadioButton _rbServicesSQL;

		[AccessedThroughProperty("rbServicesDRAMEVIA")]
		private RadioButton _rbServicesDRAMEVIA;

		[AccessedThroughProperty("lbDomain")]
		private Label _lbDomain;

		[AccessedThroughProperty("GroupBox2")]
		private GroupBox _GroupBox2;

		[AccessedThroughProperty("GroupBox3")]
		private GroupBox _GroupBox3;

		[AccessedThroughProperty("GroupBox4")]
		private GroupBox _GroupBox4;

		[AccessedThroughProperty("rbAllPrograms")]
		private RadioButton _rbAllPrograms;

		[AccessedThroughProperty("rbSQLInstalled")]
		private RadioButton _rbSQLInstalled;

		[AccessedThroughProperty("rbDRAMEVIAInstalled")]
		private RadioButton _rbDRAMEVIAInstalled;

		[AccessedThroughProperty("rbDotnetInstalled")]
		private RadioButton _rbDotnetInstalled;

		[AccessedThroughProperty("Label6")]
		private Label _Label6;

		[AccessedThroughProperty("Label5")]
		private Label _Label5;

		[AccessedThroughProperty("LabelInstallDate2")]
		private Label _LabelInstallDate2;

		[AccessedThroughProperty("Label4")]
		private Label _Label4;

		[AccessedThroughProperty("TextBoxInstallDate")]
		private TextBox _TextBoxInstallDate;

		[AccessedThroughProperty("TextBoxFullName")]
		private TextBox _TextBoxFullName;

		[AccessedThroughProperty("LabelName")]
		private Label _LabelName;

		[AccessedThroughProperty("LabelTotalPhysical")]
		private Label _LabelTotalPhysical;

		[AccessedThroughProperty("LabelAvailablePhysical")]
		private Label _LabelAvailablePhysical;

		[AccessedThroughProperty("TimerTimeUp")]
		private System.Windows.Forms.Timer _TimerTimeUp;

		[AccessedThroughProperty("ContextMenuServices")]
		private ContextMenuStrip _ContextMenuServices;

		[AccessedThroughProperty("RestartServices")]
		private ToolStripMenuItem _RestartServices;

		[AccessedThroughProperty("StartServices")]
		private ToolStripMenuItem _StartServices;

		[AccessedThroughProperty("StopServices")]
		private ToolStripMenuItem _StopServices;

		[AccessedThroughProperty("cmdStop")]
		private Button _cmdStop;

		[AccessedThroughProperty("cmdStart")]
		private Button _cmdStart;

		[AccessedThroughProperty("cmdRefresh")]
		private Button _cmdRefresh;

		[AccessedThroughProperty("lvwServices")]
		private ListView _lvwServices;

		[AccessedThroughProperty("lchCaptions")]
		private ColumnHeader _lchCaptions;

		[AccessedThroughProperty("lchNames")]
		private ColumnHeader _lchNames;

		[AccessedThroughProperty("lchState")]
		private ColumnHeader _lchState;

		[AccessedThroughProperty("Label8")]
		private Label _Label8;

		[AccessedThroughProperty("Label7")]
		private Label _Label7;

		[AccessedThroughProperty("lvDriveInfo")]
		private ListView _lvDriveInfo;

		[AccessedThroughProperty("_hidden")]
		private ColumnHeader __hidden;

		[AccessedThroughProperty("Partition")]
		private ColumnHeader _Partition;

		[AccessedThroughProperty("ParentDrive")]
		private ColumnHeader _ParentDrive;

		[AccessedThroughProperty("DriveType")]
		private ColumnHeader _DriveType;

		[AccessedThroughProperty("FileSystem")]
		private ColumnHeader _FileSystem;

		[AccessedThroughProperty("DriveSize")]
		private ColumnHeader _DriveSize;

		[AccessedThroughProperty("FreeSpace")]
		private ColumnHeader _FreeSpace;

		[AccessedThroughProperty("GroupBox5")]
		private GroupBox _GroupBox5;

		[AccessedThroughProperty("ListViewPrograms")]
		private ListView _ListViewPrograms;

		[AccessedThroughProperty("DisplayName")]
		private ColumnHeader _DisplayName;

		[AccessedThroughProperty("Publisher")]
		private ColumnHeader _Publisher;

		[AccessedThroughProperty("DisplayVersion")]
		private ColumnHeader _DisplayVersion;

		[AccessedThroughProperty("HelpLink")]
		private ColumnHeader _HelpLink;

		[AccessedThroughProperty("HelpTelephone")]
		private ColumnHeader _HelpTelephone;

		[AccessedThroughProperty("InstallDate")]
		private ColumnHeader _InstallDate;

		[AccessedThroughProperty("EstimatedSize")]
		private ColumnHeader _EstimatedSize;

		[AccessedThroughProperty("IconIndex")]
		private ColumnHeader _IconIndex;

		[AccessedThroughProperty("SmallImageList")]
		private ImageList _SmallImageList;

		[AccessedThroughProperty("LargeImageList")]
		private ImageList _LargeImageList;

		[AccessedThroughProperty("GroupBox6")]
		private GroupBox _GroupBox6;

		[AccessedThroughProperty("LinkLabelHelpLink")]
		private LinkLabel _LinkLabelHelpLink;

		[AccessedThroughProperty("LabelDisplayName")]
		private Label _LabelDisplayName;

		[AccessedThroughProperty("LabelDisplayVersion")]
		private Label _LabelDisplayVersion;

		[AccessedThroughProperty("LabelDisplayVersionDesc")]
		private Label _LabelDisplayVersionDesc;

		[AccessedThroughProperty("LabelEstimatedSize")]
		private Label _LabelEstimatedSize;

		[AccessedThroughProperty("LabelEstSizeDesc")]
		private Label _LabelEstSizeDesc;

		[AccessedThroughProperty("LabelHelpTelephoneDesc")]
		private Label _LabelHelpTelephoneDesc;

		[AccessedThroughProperty("LabelHelpLinkDesc")]
		private Label _LabelHelpLinkDesc;

		[AccessedThroughProperty("LabelInstallDateDesc")]
		private Label _LabelInstallDateDesc;

		[AccessedThroughProperty("LabelHelpTelephone")]
		private Label _LabelHelpTelephone;

		[AccessedThroughProperty("LabelInstallDate")]
		private Label _LabelInstallDate;

		[AccessedThroughProperty("txtComputerName")]
		private TextBox _txtComputerName;

		[AccessedThroughProperty("PictureBoxProgram")]
		private PictureBox _PictureBoxProgram;

		[AccessedThroughProperty("labelNumberPrograms")]
		private Label _labelNumberPrograms;

		[AccessedThroughProperty("PictureBoxPanel")]
		private PictureBox _PictureBoxPanel;

		[AccessedThroughProperty("cmdRestart")]
		private Button _cmdRestart;

		/// <summary>
		/// Reads the "Blank" image that AddBlankIcon adds when no icon can be found for a program.
		/// </summary>
		private System.Resources.ResourceManager ResourceManager;

		/// <summary>
		/// Sort direction shared by the column-click handlers of both the process list and the
		/// program list. Each click on either list flips it, so the direction a list gets depends
		/// on clicks made in the other list too.
		/// </summary>
		private bool _Ascending;

		/// <summary>
		/// Index of the process row most recently selected; MenuEndProcess_Click reads the PID from
		/// this row. A deselection does not change it.
		/// </summary>
		private int _SelectedIndex;

		/// <summary>
		/// Created in the constructor. Processes_Load, MenuEndProcess_Click and InstalledPrograms
		/// read machine name, user name, bitness and framework values from it, while SysInfo builds
		/// and initializes a separate instance of its own.
		/// </summary>
		public InformationClass _Info;

		/// <summary>
		/// First of three substrings that ReadSvcs uppercases and looks for in each service name; a
		/// service is listed when its name contains any one of them. All three start null, so a
		/// service radio button handler has to set them before ReadSvcs can list anything.
		/// </summary>
		public string strServiceFilter1;

		public string strServiceFilter2;

		public string strServiceFilter3;

		/// <summary>
		/// Substring that InstalledPrograms matches against DisplayName in its first registry pass;
		/// the empty string set in the constructor matches every program.
		/// </summary>
		public string strProgramFilter1;

		/// <summary>
		/// Substring for the second pass, which runs only on a 64-bit OS over the native uninstall
		/// key. Each program radio button sets it equal to strProgramFilter1.
		/// </summary>
		public string strProgramFilter2;

		/// <summary>
		/// Uninstall key read in the only pass on a 32-bit OS and in the second pass on a 64-bit
		/// OS.
		/// </summary>
		private const string _UninstallKey64Bit = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

		/// <summary>
		/// Uninstall key under Wow6432Node, read in the first pass on a 64-bit OS.
		/// </summary>
		private const string _UninstallKey32Bit = "Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

		/// <summary>
		/// The longest path that SearchFolder takes an icon from.
		/// </summary>
		private const int _MaxPath = 255;

		/// <summary>
		/// Extracts icons for InstalledPrograms and SearchFolder, either from a path alone or from
		/// a path and an icon index; a null result means no icon was obtained.
		/// </summary>
		private NativeMethods _Native;

		/// <summary>
		/// Form events are attached before InitializeComponent builds the controls; the
		/// control-level handlers are attached by the property assignments inside
		/// InitializeComponent.
		/// </summary>
		public frmSystem()
		{
			base.Click += frmSystem_Click;
			base.Resize += frmSystem_Resize;
			base.Load += Processes_Load;
			ResourceManager = new System.Resources.ResourceManager("SyroRex.Resources", typeof(frmSystem).Assembly);
			_Info = new InformationClass();
			strProgramFilter1 = "";
			strProgramFilter2 = "";
			_Native = new NativeMethods();
			InitializeComponent();
		}

		/// <summary>
		/// The components container, and with it the timer, menus and image lists, is released
		/// first; the finally block makes sure the base form still disposes if that throws.
		/// </summary>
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
		/// Builds the layout. The order in which columns are added here fixes the SubItems indices
		/// the code relies on. Programs use 0 name, 1 publisher, 2 version, 3 help link, 4
		/// telephone, 5 install date, 6 size and 7 icon number. Services use 0 display name, 1
		/// service name and 2 state. Drives start with a zero-width column 0 that frmSystem_Resize
		/// leaves alone. Program columns 1, 3, 4, 6 and 7 have width 0, so their values are stored
		/// but hidden; the details panel reads 3, 4, 6 and 7 back.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SyroRex.frmSystem));
			Label1 = new System.Windows.Forms.Label();
			ProgramsFoundLbl = new System.Windows.Forms.Label();
			Label2 = new System.Windows.Forms.Label();
			GroupBox1 = new System.Windows.Forms.GroupBox();
			Label8 = new System.Windows.Forms.Label();
			Label7 = new System.Windows.Forms.Label();
			LabelAvailablePhysical = new System.Windows.Forms.Label();
			LabelName = new System.Windows.Forms.Label();
			LabelTotalPhysical = new System.Windows.Forms.Label();
			TextBoxInstallDate = new System.Windows.Forms.TextBox();
			TextBoxFullName = new System.Windows.Forms.TextBox();
			Label6 = new System.Windows.Forms.Label();
			Label5 = new System.Windows.Forms.Label();
			LabelInstallDate2 = new System.Windows.Forms.Label();
			Label4 = new System.Windows.Forms.Label();
			lbDomain = new System.Windows.Forms.Label();
			txtDomain = new System.Windows.Forms.TextBox();
			txtLoginName = new System.Windows.Forms.TextBox();
			Label3 = new System.Windows.Forms.Label();
			txtComputerName = new System.Windows.Forms.TextBox();
			Progbar = new System.Windows.Forms.ProgressBar();
			TextBoxFrameworkVersion = new System.Windows.Forms.TextBox();
			TextBoxClrVersion = new System.Windows.Forms.TextBox();
			TextBoxClrServicePack = new System.Windows.Forms.TextBox();
			LabelFrameworkServicePack = new System.Windows.Forms.Label();
			LabelCLRVersion = new System.Windows.Forms.Label();
			LabelFrameworkVersion = new System.Windows.Forms.Label();
			LabelFramework = new System.Windows.Forms.Label();
			LabelSeperatorBottom = new System.Windows.Forms.Label();
			ListViewProcesses = new System.Windows.Forms.ListView();
			Process = new System.Windows.Forms.ColumnHeader();
			PID = new System.Windows.Forms.ColumnHeader();
			Threads = new System.Windows.Forms.ColumnHeader();
			BasePriority = new System.Windows.Forms.ColumnHeader();
			Memory = new System.Windows.Forms.ColumnHeader();
			StartTime = new System.Windows.Forms.ColumnHeader();
			ContextMenuStripProcesses = new System.Windows.Forms.ContextMenuStrip(components);
			MenuEndProcess = new System.Windows.Forms.ToolStripMenuItem();
			LabelTotalProcesses = new System.Windows.Forms.Label();
			ContextMenuServices = new System.Windows.Forms.ContextMenuStrip(components);
			StartServices = new System.Windows.Forms.ToolStripMenuItem();
			StopServices = new System.Windows.Forms.ToolStripMenuItem();
			RestartServices = new System.Windows.Forms.ToolStripMenuItem();
			rbAllServices = new System.Windows.Forms.RadioButton();
			rbServicesSQL = new System.Windows.Forms.RadioButton();
			rbServicesDRAMEVIA = new System.Windows.Forms.RadioButton();
			GroupBox2 = new System.Windows.Forms.GroupBox();
			cmdStop = new System.Windows.Forms.Button();
			cmdStart = new System.Windows.Forms.Button();
			cmdRefresh = new System.Windows.Forms.Button();
			lvwServices = new System.Windows.Forms.ListView();
			lchCaptions = new System.Windows.Forms.ColumnHeader();
			lchNames = new System.Windows.Forms.ColumnHeader();
			lchState = new System.Windows.Forms.ColumnHeader();
			GroupBox3 = new System.Windows.Forms.GroupBox();
			GroupBox4 = new System.Windows.Forms.GroupBox();
			ListViewPrograms = new System.Windows.Forms.ListView();
			DisplayName = new System.Windows.Forms.ColumnHeader();
			Publisher = new System.Windows.Forms.ColumnHeader();
			DisplayVersion = new System.Windows.Forms.ColumnHeader();
			HelpLink = new System.Windows.Forms.ColumnHeader();
			HelpTelephone = new System.Windows.Forms.ColumnHeader();
			InstallDate = new System.Windows.Forms.ColumnHeader();
			EstimatedSize = new System.Windows.Forms.ColumnHeader();
			IconIndex = new System.Windows.Forms.ColumnHeader();
			rbAllPrograms = new System.Windows.Forms.RadioButton();
			rbSQLInstalled = new System.Windows.Forms.RadioButton();
			labelNumberPrograms = new System.Windows.Forms.Label();
			rbDRAMEVIAInstalled = new System.Windows.Forms.RadioButton();
			rbDotnetInstalled = new System.Windows.Forms.RadioButton();
			TimerTimeUp = new System.Windows.Forms.Timer(components);
			lvDriveInfo = new System.Windows.Forms.ListView();
			_hidden = new System.Windows.Forms.ColumnHeader();
			Partition = new System.Windows.Forms.ColumnHeader();
			ParentDrive = new System.Windows.Forms.ColumnHeader();
			DriveType = new System.Windows.Forms.ColumnHeader();
			FileSystem = new System.Windows.Forms.ColumnHeader();
			DriveSize = new System.Windows.Forms.ColumnHeader();
			FreeSpace = new System.Windows.Forms.ColumnHeader();
			GroupBox5 = new System.Windows.Forms.GroupBox();
			SmallImageList = new System.Windows.Forms.ImageList(components);
			LargeImageList = new System.Windows.Forms.ImageList(components);
			GroupBox6 = new System.Windows.Forms.GroupBox();
			PictureBoxProgram = new System.Windows.Forms.PictureBox();
			LinkLabelHelpLink = new System.Windows.Forms.LinkLabel();
			LabelDisplayName = new System.Windows.Forms.Label();
			LabelDisplayVersion = new System.Windows.Forms.Label();
			LabelDisplayVersionDesc = new System.Windows.Forms.Label();
			LabelEstimatedSize = new System.Windows.Forms.Label();
			LabelEstSizeDesc = new System.Windows.Forms.Label();
			LabelHelpTelephoneDesc = new System.Windows.Forms.Label();
			LabelHelpLinkDesc = new System.Windows.Forms.Label();
			LabelInstallDateDesc = new System.Windows.Forms.Label();
			LabelHelpTelephone = new System.Windows.Forms.Label();
			LabelInstallDate = new System.Windows.Forms.Label();
			PictureBoxPanel = new System.Windows.Forms.PictureBox();
			cmdRestart = new System.Windows.Forms.Button();
			GroupBox1.SuspendLayout();
			ContextMenuStripProcesses.SuspendLayout();
			ContextMenuServices.SuspendLayout();
			GroupBox2.SuspendLayout();
			GroupBox3.SuspendLayout();
			GroupBox4.SuspendLayout();
			GroupBox5.SuspendLayout();
			GroupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)PictureBoxProgram).BeginInit();
			((System.ComponentModel.ISupportInitialize)PictureBoxPanel).BeginInit();
			SuspendLayout();
			Label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			Label1.AutoSize = true;
			Label1.Location = new System.Drawing.Point(9, 891);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(135, 13);
			Label1.TabIndex = 3;
			Label1.Text = "Number of programs found:";
			ProgramsFoundLbl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			ProgramsFoundLbl.AutoSize = true;
			ProgramsFoundLbl.Location = new System.Drawing.Point(145, 891);
			ProgramsFoundLbl.Name = "ProgramsFoundLbl";
			ProgramsFoundLbl.Size = new System.Drawing.Size(13, 13);
			ProgramsFoundLbl.TabIndex = 4;
			ProgramsFoundLbl.Text = "0";
			Label2.AutoSize = true;
			Label2.Location = new System.Drawing.Point(8, 104);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(101, 13);
			Label2.TabIndex = 7;
			Label2.Text = "5. Computer Name :";
			GroupBox1.Controls.Add(Label8);
			GroupBox1.Controls.Add(Label7);
			GroupBox1.Controls.Add(LabelAvailablePhysical);
			GroupBox1.Controls.Add(LabelName);
			GroupBox1.Controls.Add(LabelTotalPhysical);
			GroupBox1.Controls.Add(TextBoxInstallDate);
			GroupBox1.Controls.Add(TextBoxFullName);
			GroupBox1.Controls.Add(Label6);
			GroupBox1.Controls.Add(Label5);
			GroupBox1.Controls.Add(LabelInstallDate2);
			GroupBox1.Controls.Add(Label4);
			GroupBox1.Controls.Add(lbDomain);
			GroupBox1.Controls.Add(txtDomain);
			GroupBox1.Controls.Add(txtLoginName);
			GroupBox1.Controls.Add(Label3);
			GroupBox1.Controls.Add(txtComputerName);
			GroupBox1.Controls.Add(Label2);
			GroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			GroupBox1.Location = new System.Drawing.Point(12, 12);
			GroupBox1.Name = "GroupBox1";
			GroupBox1.Size = new System.Drawing.Size(449, 170);
			GroupBox1.TabIndex = 10;
			GroupBox1.TabStop = false;
			GroupBox1.Text = "Systeminfomation";
			Label8.AutoSize = true;
			Label8.Location = new System.Drawing.Point(256, 60);
			Label8.Name = "Label8";
			Label8.Size = new System.Drawing.Size(34, 13);
			Label8.TabIndex = 54;
			Label8.Text = "Total:";
			Label7.AutoSize = true;
			Label7.Location = new System.Drawing.Point(113, 60);
			Label7.Name = "Label7";
			Label7.Size = new System.Drawing.Size(31, 13);
			Label7.TabIndex = 53;
			Label7.Text = "Free:";
			LabelAvailablePhysical.BackColor = System.Drawing.Color.WhiteSmoke;
			LabelAvailablePhysical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			LabelAvailablePhysical.ForeColor = System.Drawing.Color.Red;
			LabelAvailablePhysical.Location = new System.Drawing.Point(150, 60);
			LabelAvailablePhysical.Name = "LabelAvailablePhysical";
			LabelAvailablePhysical.Size = new System.Drawing.Size(91, 15);
			LabelAvailablePhysical.TabIndex = 52;
			LabelName.BackColor = System.Drawing.Color.WhiteSmoke;
			LabelName.Location = new System.Drawing.Point(113, 39);
			LabelName.Name = "LabelName";
			LabelName.Size = new System.Drawing.Size(330, 15);
			LabelName.TabIndex = 51;
			LabelTotalPhysical.BackColor = System.Drawing.Color.WhiteSmoke;
			LabelTotalPhysical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			LabelTotalPhysical.ForeColor = System.Drawing.Color.Blue;
			LabelTotalPhysical.Location = new System.Drawing.Point(297, 60);
			LabelTotalPhysical.Name = "LabelTotalPhysical";
			LabelTotalPhysical.Size = new System.Drawing.Size(91, 15);
			LabelTotalPhysical.TabIndex = 50;
			TextBoxInstallDate.BackColor = System.Drawing.Color.WhiteSmoke;
			TextBoxInstallDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			TextBoxInstallDate.Location = new System.Drawing.Point(113, 81);
			TextBoxInstallDate.Name = "TextBoxInstallDate";
			TextBoxInstallDate.ReadOnly = true;
			TextBoxInstallDate.Size = new System.Drawing.Size(330, 13);
			TextBoxInstallDate.TabIndex = 49;
			TextBoxFullName.BackColor = System.Drawing.Color.WhiteSmoke;
			TextBoxFullName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			TextBoxFullName.Location = new System.Drawing.Point(113, 18);
			TextBoxFullName.Name = "TextBoxFullName";
			TextBoxFullName.ReadOnly = true;
			TextBoxFullName.Size = new System.Drawing.Size(330, 13);
			TextBoxFullName.TabIndex = 44;
			Label6.AutoSize = true;
			Label6.Location = new System.Drawing.Point(8, 60);
			Label6.Name = "Label6";
			Label6.Size = new System.Drawing.Size(49, 13);
			Label6.TabIndex = 43;
			Label6.Text = "3. RAM :";
			Label5.AutoSize = true;
			Label5.Location = new System.Drawing.Point(8, 39);
			Label5.Name = "Label5";
			Label5.Size = new System.Drawing.Size(47, 13);
			Label5.TabIndex = 42;
			Label5.Text = "2. CPU :";
			LabelInstallDate2.BackColor = System.Drawing.Color.Transparent;
			LabelInstallDate2.Location = new System.Drawing.Point(8, 81);
			LabelInstallDate2.Name = "LabelInstallDate2";
			LabelInstallDate2.Size = new System.Drawing.Size(100, 15);
			LabelInstallDate2.TabIndex = 41;
			LabelInstallDate2.Text = "4. Installation Date :";
			Label4.AutoSize = true;
			Label4.Location = new System.Drawing.Point(8, 18);
			Label4.Name = "Label4";
			Label4.Size = new System.Drawing.Size(40, 13);
			Label4.TabIndex = 14;
			Label4.Text = "1. OS :";
			lbDomain.AutoSize = true;
			lbDomain.Location = new System.Drawing.Point(8, 146);
			lbDomain.Name = "lbDomain";
			lbDomain.Size = new System.Drawing.Size(78, 13);
			lbDomain.TabIndex = 13;
			lbDomain.Text = "7. Workgroup :";
			txtDomain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtDomain.BackColor = System.Drawing.Color.WhiteSmoke;
			txtDomain.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txtDomain.Location = new System.Drawing.Point(113, 146);
			txtDomain.Name = "txtDomain";
			txtDomain.Size = new System.Drawing.Size(330, 13);
			txtDomain.TabIndex = 12;
			txtLoginName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtLoginName.BackColor = System.Drawing.Color.WhiteSmoke;
			txtLoginName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txtLoginName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			txtLoginName.Location = new System.Drawing.Point(113, 125);
			txtLoginName.Name = "txtLoginName";
			txtLoginName.Size = new System.Drawing.Size(330, 13);
			txtLoginName.TabIndex = 11;
			Label3.AutoSize = true;
			Label3.Location = new System.Drawing.Point(8, 125);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(82, 13);
			Label3.TabIndex = 10;
			Label3.Text = "6. Login Name :";
			txtComputerName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtComputerName.BackColor = System.Drawing.Color.WhiteSmoke;
			txtComputerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txtComputerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			txtComputerName.Location = new System.Drawing.Point(113, 104);
			txtComputerName.Name = "txtComputerName";
			txtComputerName.Size = new System.Drawing.Size(330, 13);
			txtComputerName.TabIndex = 9;
			Progbar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			Progbar.Location = new System.Drawing.Point(12, 911);
			Progbar.MarqueeAnimationSpeed = 40;
			Progbar.Name = "Progbar";
			Progbar.Size = new System.Drawing.Size(1070, 17);
			Progbar.TabIndex = 11;
			TextBoxFrameworkVersion.BackColor = System.Drawing.Color.WhiteSmoke;
			TextBoxFrameworkVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			TextBoxFrameworkVersion.Location = new System.Drawing.Point(116, 226);
			TextBoxFrameworkVersion.Name = "TextBoxFrameworkVersion";
			TextBoxFrameworkVersion.ReadOnly = true;
			TextBoxFrameworkVersion.Size = new System.Drawing.Size(214, 13);
			TextBoxFrameworkVersion.TabIndex = 68;
			TextBoxClrVersion.BackColor = System.Drawing.Color.WhiteSmoke;
			TextBoxClrVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			TextBoxClrVersion.Location = new System.Drawing.Point(116, 248);
			TextBoxClrVersion.Name = "TextBoxClrVersion";
			TextBoxClrVersion.ReadOnly = true;
			TextBoxClrVersion.Size = new System.Drawing.Size(214, 13);
			TextBoxClrVersion.TabIndex = 67;
			TextBoxClrServicePack.BackColor = System.Drawing.Color.WhiteSmoke;
			TextBoxClrServicePack.BorderStyle = System.Windows.Forms.BorderStyle.None;
			TextBoxClrServicePack.Location = new System.Drawing.Point(116, 270);
			TextBoxClrServicePack.Name = "TextBoxClrServicePack";
			TextBoxClrServicePack.ReadOnly = true;
			TextBoxClrServicePack.Size = new System.Drawing.Size(214, 13);
			TextBoxClrServicePack.TabIndex = 66;
			LabelFrameworkServicePack.BackColor = System.Drawing.Color.Transparent;
			LabelFrameworkServicePack.Location = new System.Drawing.Point(19, 270);
			LabelFrameworkServicePack.Name = "LabelFrameworkServicePack";
			LabelFrameworkServicePack.Size = new System.Drawing.Size(93, 16);
			LabelFrameworkServicePack.TabIndex = 65;
			LabelFrameworkServicePack.Text = "Service Pack:";
			LabelCLRVersion.BackColor = System.Drawing.Color.Transparent;
			LabelCLRVersion.Location = new System.Drawing.Point(19, 248);
			LabelCLRVersion.Name = "LabelCLRVersion";
			LabelCLRVersion.Size = new System.Drawing.Size(93, 16);
			LabelCLRVersion.TabIndex = 64;
			LabelCLRVersion.Text = "CLR Version:    ";
			LabelFrameworkVersion.BackColor = System.Drawing.Color.Transparent;
			LabelFrameworkVersion.Location = new System.Drawing.Point(19, 226);
			LabelFrameworkVersion.Name = "LabelFrameworkVersion";
			LabelFrameworkVersion.Size = new System.Drawing.Size(93, 16);
			LabelFrameworkVersion.TabIndex = 63;
			LabelFrameworkVersion.Text = "Version:     ";
			LabelFramework.AutoSize = true;
			LabelFramework.BackColor = System.Drawing.Color.Transparent;
			LabelFramework.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			LabelFramework.ForeColor = System.Drawing.Color.DarkGreen;
			LabelFramework.Location = new System.Drawing.Point(19, 194);
			LabelFramework.Name = "LabelFramework";
			LabelFramework.Size = new System.Drawing.Size(187, 17);
			LabelFramework.TabIndex = 62;
			LabelFramework.Text = ".NET Framework Information";
			LabelSeperatorBottom.BackColor = System.Drawing.Color.Black;
			LabelSeperatorBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			LabelSeperatorBottom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			LabelSeperatorBottom.Location = new System.Drawing.Point(19, 216);
			LabelSeperatorBottom.Name = "LabelSeperatorBottom";
			LabelSeperatorBottom.Size = new System.Drawing.Size(440, 3);
			LabelSeperatorBottom.TabIndex = 61;
			ListViewProcesses.BackColor = System.Drawing.SystemColors.Window;
			ListViewProcesses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[6]
			{
				Process,
				PID,
				Threads,
				BasePriority,
				Memory,
				StartTime
			});
			ListViewProcesses.ContextMenuStrip = ContextMenuStripProcesses;
			ListViewProcesses.Dock = System.Windows.Forms.DockStyle.Fill;
			ListViewProcesses.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ListViewProcesses.ForeColor = System.Drawing.Color.Black;
			ListViewProcesses.FullRowSelect = true;
			ListViewProcesses.LabelWrap = false;
			ListViewProcesses.Location = new System.Drawing.Point(3, 16);
			ListViewProcesses.MultiSelect = false;
			ListViewProcesses.Name = "ListViewProcesses";
			ListViewProcesses.Size = new System.Drawing.Size(564, 222);
			ListViewProcesses.Sorting = System.Windows.Forms.SortOrder.Ascending;
			ListViewProcesses.TabIndex = 69;
			ListViewProcesses.UseCompatibleStateImageBehavior = false;
			ListViewProcesses.View = System.Windows.Forms.View.Details;
			Process.Text = "Process";
			Process.Width = 160;
			PID.Text = "PID";
			Threads.Text = "Threads";
			BasePriority.Text = "Base Priority";
			BasePriority.Width = 80;
			Memory.Text = "Memory";
			Memory.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			Memory.Width = 70;
			StartTime.Text = "Start Time";
			StartTime.Width = 70;
			ContextMenuStripProcesses.ImageScalingSize = new System.Drawing.Size(28, 28);
			ContextMenuStripProcesses.Items.AddRange(new System.Windows.Forms.ToolStripItem[1]
			{
				MenuEndProcess
			});
			ContextMenuStripProcesses.Name = "ContextMenuStripProcesses";
			ContextMenuStripProcesses.Size = new System.Drawing.Size(138, 26);
			MenuEndProcess.Name = "MenuEndProcess";
			MenuEndProcess.Size = new System.Drawing.Size(137, 22);
			MenuEndProcess.Text = "End Process";
			LabelTotalProcesses.AutoSize = true;
			LabelTotalProcesses.BackColor = System.Drawing.Color.Transparent;
			LabelTotalProcesses.Location = new System.Drawing.Point(467, 402);
			LabelTotalProcesses.Name = "LabelTotalProcesses";
			LabelTotalProcesses.Size = new System.Drawing.Size(86, 13);
			LabelTotalProcesses.TabIndex = 70;
			LabelTotalProcesses.Text = "Total Processes:";
			ContextMenuServices.ImageScalingSize = new System.Drawing.Size(28, 28);
			ContextMenuServices.Items.AddRange(new System.Windows.Forms.ToolStripItem[3]
			{
				StartServices,
				StopServices,
				RestartServices
			});
			ContextMenuServices.Name = "ContextMenuStripProcesses";
			ContextMenuServices.Size = new System.Drawing.Size(111, 70);
			StartServices.Name = "StartServices";
			StartServices.Size = new System.Drawing.Size(110, 22);
			StartServices.Text = "Start";
			StopServices.Name = "StopServices";
			StopServices.Size = new System.Drawing.Size(110, 22);
			StopServices.Text = "Stop";
			RestartServices.Name = "RestartServices";
			RestartServices.Size = new System.Drawing.Size(110, 22);
			RestartServices.Text = "Restart";
			rbAllServices.AutoSize = true;
			rbAllServices.Location = new System.Drawing.Point(69, -1);
			rbAllServices.Name = "rbAllServices";
			rbAllServices.Size = new System.Drawing.Size(80, 17);
			rbAllServices.TabIndex = 72;
			rbAllServices.TabStop = true;
			rbAllServices.Text = "All Services";
			rbAllServices.UseVisualStyleBackColor = true;
			rbServicesSQL.AutoSize = true;
			rbServicesSQL.Location = new System.Drawing.Point(157, -1);
			rbServicesSQL.Name = "rbServicesSQL";
			rbServicesSQL.Size = new System.Drawing.Size(124, 17);
			rbServicesSQL.TabIndex = 74;
			rbServicesSQL.TabStop = true;
			rbServicesSQL.Text = "Services SQL Server";
			rbServicesSQL.UseVisualStyleBackColor = true;
			rbServicesDRAMEVIA.AutoSize = true;
			rbServicesDRAMEVIA.Location = new System.Drawing.Point(289, -1);
			rbServicesDRAMEVIA.Name = "rbServicesDRAMEVIA";
			rbServicesDRAMEVIA.Size = new System.Drawing.Size(95, 17);
			rbServicesDRAMEVIA.TabIndex = 75;
			rbServicesDRAMEVIA.TabStop = true;
			rbServicesDRAMEVIA.Text = "Services DRAMEVIA";
			rbServicesDRAMEVIA.UseVisualStyleBackColor = true;
			GroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			GroupBox2.Controls.Add(cmdRestart);
			GroupBox2.Controls.Add(cmdStop);
			GroupBox2.Controls.Add(cmdStart);
			GroupBox2.Controls.Add(cmdRefresh);
			GroupBox2.Controls.Add(lvwServices);
			GroupBox2.Controls.Add(rbAllServices);
			GroupBox2.Controls.Add(rbServicesSQL);
			GroupBox2.Controls.Add(rbServicesDRAMEVIA);
			GroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			GroupBox2.Location = new System.Drawing.Point(468, 423);
			GroupBox2.Name = "GroupBox2";
			GroupBox2.Size = new System.Drawing.Size(570, 252);
			GroupBox2.TabIndex = 76;
			GroupBox2.TabStop = false;
			GroupBox2.Text = "Services";
			cmdStop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cmdStop.Enabled = false;
			cmdStop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			cmdStop.ForeColor = System.Drawing.Color.Red;
			cmdStop.Location = new System.Drawing.Point(384, 15);
			cmdStop.Name = "cmdStop";
			cmdStop.Size = new System.Drawing.Size(45, 24);
			cmdStop.TabIndex = 79;
			cmdStop.Text = "Stop";
			cmdStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cmdStart.Enabled = false;
			cmdStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			cmdStart.ForeColor = System.Drawing.Color.Blue;
			cmdStart.Location = new System.Drawing.Point(333, 15);
			cmdStart.Name = "cmdStart";
			cmdStart.Size = new System.Drawing.Size(45, 24);
			cmdStart.TabIndex = 78;
			cmdStart.Text = "Start";
			cmdRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cmdRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			cmdRefresh.Location = new System.Drawing.Point(493, 15);
			cmdRefresh.Name = "cmdRefresh";
			cmdRefresh.Size = new System.Drawing.Size(71, 24);
			cmdRefresh.TabIndex = 77;
			cmdRefresh.Text = "Refresh All";
			lvwServices.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lvwServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[3]
			{
				lchCaptions,
				lchNames,
				lchState
			});
			lvwServices.FullRowSelect = true;
			lvwServices.Location = new System.Drawing.Point(7, 44);
			lvwServices.Name = "lvwServices";
			lvwServices.Size = new System.Drawing.Size(557, 203);
			lvwServices.Sorting = System.Windows.Forms.SortOrder.Ascending;
			lvwServices.TabIndex = 76;
			lvwServices.UseCompatibleStateImageBehavior = false;
			lvwServices.View = System.Windows.Forms.View.Details;
			lchCaptions.Text = "Display Name";
			lchCaptions.Width = 200;
			lchNames.Text = "Real Names";
			lchNames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			lchNames.Width = 100;
			lchState.Text = "State";
			lchState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			lchState.Width = 100;
			GroupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			GroupBox3.Controls.Add(ListViewProcesses);
			GroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			GroupBox3.ForeColor = System.Drawing.Color.Maroon;
			GroupBox3.Location = new System.Drawing.Point(468, 158);
			GroupBox3.Name = "GroupBox3";
			GroupBox3.Size = new System.Drawing.Size(570, 241);
			GroupBox3.TabIndex = 77;
			GroupBox3.TabStop = false;
			GroupBox3.Text = "All Processes";
			GroupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			GroupBox4.Controls.Add(ListViewPrograms);
			GroupBox4.Controls.Add(rbAllPrograms);
			GroupBox4.Controls.Add(rbSQLInstalled);
			GroupBox4.Controls.Add(labelNumberPrograms);
			GroupBox4.Controls.Add(rbDRAMEVIAInstalled);
			GroupBox4.Controls.Add(rbDotnetInstalled);
			GroupBox4.Location = new System.Drawing.Point(12, 293);
			GroupBox4.Name = "GroupBox4";
			GroupBox4.Size = new System.Drawing.Size(449, 260);
			GroupBox4.TabIndex = 80;
			GroupBox4.TabStop = false;
			GroupBox4.Text = "Programs Installed";
			ListViewPrograms.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			ListViewPrograms.BackColor = System.Drawing.SystemColors.Window;
			ListViewPrograms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[8]
			{
				DisplayName,
				Publisher,
				DisplayVersion,
				HelpLink,
				HelpTelephone,
				InstallDate,
				EstimatedSize,
				IconIndex
			});
			ListViewPrograms.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ListViewPrograms.ForeColor = System.Drawing.SystemColors.ControlText;
			ListViewPrograms.FullRowSelect = true;
			ListViewPrograms.LabelWrap = false;
			ListViewPrograms.Location = new System.Drawing.Point(3, 16);
			ListViewPrograms.MultiSelect = false;
			ListViewPrograms.Name = "ListViewPrograms";
			ListViewPrograms.Size = new System.Drawing.Size(444, 220);
			ListViewPrograms.TabIndex = 76;
			ListViewPrograms.UseCompatibleStateImageBehavior = false;
			ListViewPrograms.View = System.Windows.Forms.View.Details;
			DisplayName.Text = "Name";
			DisplayName.Width = 280;
			Publisher.Text = "Publisher";
			Publisher.Width = 0;
			DisplayVersion.Text = "Version";
			DisplayVersion.Width = 70;
			HelpLink.Text = "HelpLink";
			HelpLink.Width = 0;
			HelpTelephone.Text = "HelpTelephone";
			HelpTelephone.Width = 0;
			InstallDate.Text = "InstallDate";
			InstallDate.Width = 100;
			EstimatedSize.Text = "EstimatedSize";
			EstimatedSize.Width = 0;
			IconIndex.Text = "IconNumber";
			IconIndex.Width = 0;
			rbAllPrograms.AutoSize = true;
			rbAllPrograms.Location = new System.Drawing.Point(107, -1);
			rbAllPrograms.Name = "rbAllPrograms";
			rbAllPrograms.Size = new System.Drawing.Size(36, 17);
			rbAllPrograms.TabIndex = 72;
			rbAllPrograms.TabStop = true;
			rbAllPrograms.Text = "All";
			rbAllPrograms.UseVisualStyleBackColor = true;
			rbSQLInstalled.AutoSize = true;
			rbSQLInstalled.Location = new System.Drawing.Point(264, -1);
			rbSQLInstalled.Name = "rbSQLInstalled";
			rbSQLInstalled.Size = new System.Drawing.Size(80, 17);
			rbSQLInstalled.TabIndex = 74;
			rbSQLInstalled.TabStop = true;
			rbSQLInstalled.Text = "SQL Server";
			rbSQLInstalled.UseVisualStyleBackColor = true;
			labelNumberPrograms.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			labelNumberPrograms.BackColor = System.Drawing.Color.Transparent;
			labelNumberPrograms.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			labelNumberPrograms.ForeColor = System.Drawing.SystemColors.ControlText;
			labelNumberPrograms.Location = new System.Drawing.Point(346, 239);
			labelNumberPrograms.Name = "labelNumberPrograms";
			labelNumberPrograms.Size = new System.Drawing.Size(97, 18);
			labelNumberPrograms.TabIndex = 82;
			labelNumberPrograms.TextAlign = System.Drawing.ContentAlignment.TopRight;
			rbDRAMEVIAInstalled.AutoSize = true;
			rbDRAMEVIAInstalled.Location = new System.Drawing.Point(353, -1);
			rbDRAMEVIAInstalled.Name = "rbDRAMEVIAInstalled";
			rbDRAMEVIAInstalled.Size = new System.Drawing.Size(93, 17);
			rbDRAMEVIAInstalled.TabIndex = 75;
			rbDRAMEVIAInstalled.TabStop = true;
			rbDRAMEVIAInstalled.Text = "DRAMEVIA Installed";
			rbDRAMEVIAInstalled.UseVisualStyleBackColor = true;
			rbDotnetInstalled.AutoSize = true;
			rbDotnetInstalled.Location = new System.Drawing.Point(152, -1);
			rbDotnetInstalled.Name = "rbDotnetInstalled";
			rbDotnetInstalled.Size = new System.Drawing.Size(105, 17);
			rbDotnetInstalled.TabIndex = 73;
			rbDotnetInstalled.TabStop = true;
			rbDotnetInstalled.Text = ".NET Framework";
			rbDotnetInstalled.UseVisualStyleBackColor = true;
			TimerTimeUp.Interval = 1000;
			lvDriveInfo.BackColor = System.Drawing.SystemColors.Window;
			lvDriveInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[7]
			{
				_hidden,
				Partition,
				ParentDrive,
				DriveType,
				FileSystem,
				DriveSize,
				FreeSpace
			});
			lvDriveInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			lvDriveInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lvDriveInfo.FullRowSelect = true;
			lvDriveInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			lvDriveInfo.Location = new System.Drawing.Point(3, 16);
			lvDriveInfo.Margin = new System.Windows.Forms.Padding(2);
			lvDriveInfo.Name = "lvDriveInfo";
			lvDriveInfo.Size = new System.Drawing.Size(564, 126);
			lvDriveInfo.TabIndex = 82;
			lvDriveInfo.UseCompatibleStateImageBehavior = false;
			lvDriveInfo.View = System.Windows.Forms.View.Details;
			_hidden.Width = 0;
			Partition.Text = "Partition";
			Partition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			Partition.Width = 100;
			ParentDrive.Text = "Parent Drive";
			ParentDrive.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ParentDrive.Width = 100;
			DriveType.Text = "Drive Type";
			DriveType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			DriveType.Width = 100;
			FileSystem.Text = "Filesystem";
			FileSystem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			FileSystem.Width = 80;
			DriveSize.Text = "Drive Size";
			DriveSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			DriveSize.Width = 120;
			FreeSpace.Text = "Free Space";
			FreeSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			FreeSpace.Width = 120;
			GroupBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			GroupBox5.Controls.Add(lvDriveInfo);
			GroupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			GroupBox5.ForeColor = System.Drawing.Color.Maroon;
			GroupBox5.Location = new System.Drawing.Point(468, 5);
			GroupBox5.Name = "GroupBox5";
			GroupBox5.Size = new System.Drawing.Size(570, 145);
			GroupBox5.TabIndex = 78;
			GroupBox5.TabStop = false;
			GroupBox5.Text = "Disk Info";
			SmallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			SmallImageList.ImageSize = new System.Drawing.Size(16, 16);
			SmallImageList.TransparentColor = System.Drawing.Color.Transparent;
			LargeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			LargeImageList.ImageSize = new System.Drawing.Size(32, 32);
			LargeImageList.TransparentColor = System.Drawing.Color.Transparent;
			GroupBox6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			GroupBox6.Controls.Add(PictureBoxProgram);
			GroupBox6.Controls.Add(LinkLabelHelpLink);
			GroupBox6.Controls.Add(LabelDisplayName);
			GroupBox6.Controls.Add(LabelDisplayVersion);
			GroupBox6.Controls.Add(LabelDisplayVersionDesc);
			GroupBox6.Controls.Add(LabelEstimatedSize);
			GroupBox6.Controls.Add(LabelEstSizeDesc);
			GroupBox6.Controls.Add(LabelHelpTelephoneDesc);
			GroupBox6.Controls.Add(LabelHelpLinkDesc);
			GroupBox6.Controls.Add(LabelInstallDateDesc);
			GroupBox6.Controls.Add(LabelHelpTelephone);
			GroupBox6.Controls.Add(LabelInstallDate);
			GroupBox6.Location = new System.Drawing.Point(12, 557);
			GroupBox6.Margin = new System.Windows.Forms.Padding(2);
			GroupBox6.Name = "GroupBox6";
			GroupBox6.Padding = new System.Windows.Forms.Padding(2);
			GroupBox6.Size = new System.Drawing.Size(449, 109);
			GroupBox6.TabIndex = 81;
			GroupBox6.TabStop = false;
			GroupBox6.Text = "Details";
			PictureBoxProgram.BackColor = System.Drawing.Color.Transparent;
			PictureBoxProgram.Location = new System.Drawing.Point(5, 20);
			PictureBoxProgram.Name = "PictureBoxProgram";
			PictureBoxProgram.Size = new System.Drawing.Size(30, 35);
			PictureBoxProgram.TabIndex = 95;
			PictureBoxProgram.TabStop = false;
			LinkLabelHelpLink.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LinkLabelHelpLink.BackColor = System.Drawing.Color.Transparent;
			LinkLabelHelpLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			LinkLabelHelpLink.LinkColor = System.Drawing.Color.FromArgb(0, 0, 192);
			LinkLabelHelpLink.Location = new System.Drawing.Point(123, 62);
			LinkLabelHelpLink.Name = "LinkLabelHelpLink";
			LinkLabelHelpLink.Size = new System.Drawing.Size(321, 16);
			LinkLabelHelpLink.TabIndex = 94;
			LabelDisplayName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelDisplayName.BackColor = System.Drawing.Color.Transparent;
			LabelDisplayName.ForeColor = System.Drawing.Color.Black;
			LabelDisplayName.Location = new System.Drawing.Point(48, 18);
			LabelDisplayName.Name = "LabelDisplayName";
			LabelDisplayName.Size = new System.Drawing.Size(232, 16);
			LabelDisplayName.TabIndex = 93;
			LabelDisplayVersion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelDisplayVersion.BackColor = System.Drawing.Color.Transparent;
			LabelDisplayVersion.ForeColor = System.Drawing.Color.Black;
			LabelDisplayVersion.Location = new System.Drawing.Point(336, 18);
			LabelDisplayVersion.Name = "LabelDisplayVersion";
			LabelDisplayVersion.Size = new System.Drawing.Size(107, 16);
			LabelDisplayVersion.TabIndex = 92;
			LabelDisplayVersion.Visible = false;
			LabelDisplayVersionDesc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelDisplayVersionDesc.BackColor = System.Drawing.Color.Transparent;
			LabelDisplayVersionDesc.ForeColor = System.Drawing.Color.Black;
			LabelDisplayVersionDesc.Location = new System.Drawing.Point(284, 18);
			LabelDisplayVersionDesc.Name = "LabelDisplayVersionDesc";
			LabelDisplayVersionDesc.Size = new System.Drawing.Size(49, 16);
			LabelDisplayVersionDesc.TabIndex = 91;
			LabelDisplayVersionDesc.Text = "Version:";
			LabelDisplayVersionDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			LabelDisplayVersionDesc.Visible = false;
			LabelEstimatedSize.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelEstimatedSize.BackColor = System.Drawing.Color.Transparent;
			LabelEstimatedSize.ForeColor = System.Drawing.Color.Black;
			LabelEstimatedSize.Location = new System.Drawing.Point(336, 40);
			LabelEstimatedSize.Name = "LabelEstimatedSize";
			LabelEstimatedSize.Size = new System.Drawing.Size(107, 16);
			LabelEstimatedSize.TabIndex = 90;
			LabelEstimatedSize.Visible = false;
			LabelEstSizeDesc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelEstSizeDesc.BackColor = System.Drawing.Color.Transparent;
			LabelEstSizeDesc.ForeColor = System.Drawing.Color.Black;
			LabelEstSizeDesc.Location = new System.Drawing.Point(247, 40);
			LabelEstSizeDesc.Name = "LabelEstSizeDesc";
			LabelEstSizeDesc.Size = new System.Drawing.Size(86, 16);
			LabelEstSizeDesc.TabIndex = 89;
			LabelEstSizeDesc.Text = "Estimated Size:";
			LabelEstSizeDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			LabelEstSizeDesc.Visible = false;
			LabelHelpTelephoneDesc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelHelpTelephoneDesc.BackColor = System.Drawing.Color.Transparent;
			LabelHelpTelephoneDesc.ForeColor = System.Drawing.Color.Black;
			LabelHelpTelephoneDesc.Location = new System.Drawing.Point(48, 83);
			LabelHelpTelephoneDesc.Name = "LabelHelpTelephoneDesc";
			LabelHelpTelephoneDesc.Size = new System.Drawing.Size(71, 16);
			LabelHelpTelephoneDesc.TabIndex = 88;
			LabelHelpTelephoneDesc.Text = "Help Phone:";
			LabelHelpTelephoneDesc.Visible = false;
			LabelHelpLinkDesc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelHelpLinkDesc.BackColor = System.Drawing.Color.Transparent;
			LabelHelpLinkDesc.ForeColor = System.Drawing.Color.Black;
			LabelHelpLinkDesc.Location = new System.Drawing.Point(48, 62);
			LabelHelpLinkDesc.Name = "LabelHelpLinkDesc";
			LabelHelpLinkDesc.Size = new System.Drawing.Size(71, 16);
			LabelHelpLinkDesc.TabIndex = 87;
			LabelHelpLinkDesc.Text = "Help Link:";
			LabelHelpLinkDesc.Visible = false;
			LabelInstallDateDesc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelInstallDateDesc.BackColor = System.Drawing.Color.Transparent;
			LabelInstallDateDesc.ForeColor = System.Drawing.Color.Black;
			LabelInstallDateDesc.Location = new System.Drawing.Point(48, 40);
			LabelInstallDateDesc.Name = "LabelInstallDateDesc";
			LabelInstallDateDesc.Size = new System.Drawing.Size(71, 16);
			LabelInstallDateDesc.TabIndex = 86;
			LabelInstallDateDesc.Text = "Install Date:";
			LabelInstallDateDesc.Visible = false;
			LabelHelpTelephone.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelHelpTelephone.BackColor = System.Drawing.Color.Transparent;
			LabelHelpTelephone.ForeColor = System.Drawing.Color.Black;
			LabelHelpTelephone.Location = new System.Drawing.Point(123, 83);
			LabelHelpTelephone.Name = "LabelHelpTelephone";
			LabelHelpTelephone.Size = new System.Drawing.Size(321, 16);
			LabelHelpTelephone.TabIndex = 85;
			LabelHelpTelephone.Visible = false;
			LabelInstallDate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			LabelInstallDate.BackColor = System.Drawing.Color.Transparent;
			LabelInstallDate.ForeColor = System.Drawing.Color.Black;
			LabelInstallDate.Location = new System.Drawing.Point(123, 40);
			LabelInstallDate.Name = "LabelInstallDate";
			LabelInstallDate.Size = new System.Drawing.Size(119, 16);
			LabelInstallDate.TabIndex = 84;
			LabelInstallDate.Visible = false;
			PictureBoxPanel.BackColor = System.Drawing.Color.Transparent;
			PictureBoxPanel.Location = new System.Drawing.Point(379, 230);
			PictureBoxPanel.Name = "PictureBoxPanel";
			PictureBoxPanel.Size = new System.Drawing.Size(45, 52);
			PictureBoxPanel.TabIndex = 83;
			PictureBoxPanel.TabStop = false;
			cmdRestart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cmdRestart.Enabled = false;
			cmdRestart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			cmdRestart.ForeColor = System.Drawing.Color.Blue;
			cmdRestart.Location = new System.Drawing.Point(435, 15);
			cmdRestart.Name = "cmdRestart";
			cmdRestart.Size = new System.Drawing.Size(52, 24);
			cmdRestart.TabIndex = 80;
			cmdRestart.Text = "Restart";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1041, 678);
			base.Controls.Add(PictureBoxPanel);
			base.Controls.Add(GroupBox6);
			base.Controls.Add(GroupBox5);
			base.Controls.Add(GroupBox4);
			base.Controls.Add(GroupBox3);
			base.Controls.Add(GroupBox2);
			base.Controls.Add(LabelTotalProcesses);
			base.Controls.Add(TextBoxFrameworkVersion);
			base.Controls.Add(TextBoxClrVersion);
			base.Controls.Add(TextBoxClrServicePack);
			base.Controls.Add(LabelFrameworkServicePack);
			base.Controls.Add(LabelCLRVersion);
			base.Controls.Add(LabelFrameworkVersion);
			base.Controls.Add(LabelFramework);
			base.Controls.Add(LabelSeperatorBottom);
			base.Controls.Add(Progbar);
			base.Controls.Add(GroupBox1);
			base.Controls.Add(ProgramsFoundLbl);
			base.Controls.Add(Label1);
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "frmSystem";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "System Informations";
			GroupBox1.ResumeLayout(false);
			GroupBox1.PerformLayout();
			ContextMenuStripProcesses.ResumeLayout(false);
			ContextMenuServices.ResumeLayout(false);
			GroupBox2.ResumeLayout(false);
			GroupBox2.PerformLayout();
			GroupBox3.ResumeLayout(false);
			GroupBox4.ResumeLayout(false);
			GroupBox4.PerformLayout();
			GroupBox5.ResumeLayout(false);
			GroupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)PictureBoxProgram).EndInit();
			((System.ComponentModel.ISupportInitialize)PictureBoxPanel).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Designer properties: each getter returns the backing field, and each setter, marked
		/// Synchronized, holds the lock on this form while it stores the new control.
		/// </summary>
		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		internal virtual Label ProgramsFoundLbl
		{
			get
			{
				return _ProgramsFoundLbl;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ProgramsFoundLbl = value;
			}
		}

		internal virtual TextBox ComputerNameBox
		{
			get
			{
				return _ComputerNameBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ComputerNameBox = value;
			}
		}

		internal virtual Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		internal virtual GroupBox GroupBox1
		{
			get
			{
				return _GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox1 = value;
			}
		}

		internal virtual ProgressBar Progbar
		{
			get
			{
				return _Progbar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Progbar = value;
			}
		}

		internal virtual TextBox TextBoxFrameworkVersion
		{
			get
			{
				return _TextBoxFrameworkVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBoxFrameworkVersion = value;
			}
		}

		internal virtual TextBox TextBoxClrVersion
		{
			get
			{
				return _TextBoxClrVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBoxClrVersion = value;
			}
		}

		internal virtual TextBox TextBoxClrServicePack
		{
			get
			{
				return _TextBoxClrServicePack;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBoxClrServicePack = value;
			}
		}

		private Label LabelFrameworkServicePack
		{
			get
			{
				return _LabelFrameworkServicePack;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelFrameworkServicePack = value;
			}
		}

		private Label LabelCLRVersion
		{
			get
			{
				return _LabelCLRVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelCLRVersion = value;
			}
		}

		private Label LabelFrameworkVersion
		{
			get
			{
				return _LabelFrameworkVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelFrameworkVersion = value;
			}
		}

		private Label LabelFramework
		{
			get
			{
				return _LabelFramework;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelFramework = value;
			}
		}

		private Label LabelSeperatorBottom
		{
			get
			{
				return _LabelSeperatorBottom;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelSeperatorBottom = value;
			}
		}

		private ListView ListViewProcesses
		{
			get
			{
				return _ListViewProcesses;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The old list view is detached before the new one is attached, so reassigning the
				// property keeps one subscription per event and a handler never runs twice for one
				// action.
				ListViewItemSelectionChangedEventHandler itemSelectionChangedHandler = ListViewProcesses_ItemSelectionChanged;
				ColumnClickEventHandler columnClickHandler = ListViewProcesses_ColumnClick;
				if (_ListViewProcesses != null)
				{
					_ListViewProcesses.ItemSelectionChanged -= itemSelectionChangedHandler;
					_ListViewProcesses.ColumnClick -= columnClickHandler;
				}
				_ListViewProcesses = value;
				if (_ListViewProcesses != null)
				{
					_ListViewProcesses.ItemSelectionChanged += itemSelectionChangedHandler;
					_ListViewProcesses.ColumnClick += columnClickHandler;
				}
			}
		}

		private ColumnHeader Process
		{
			get
			{
				return _Process;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Process = value;
			}
		}

		private ColumnHeader PID
		{
			get
			{
				return _PID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PID = value;
			}
		}

		private ColumnHeader Threads
		{
			get
			{
				return _Threads;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Threads = value;
			}
		}

		private ColumnHeader BasePriority
		{
			get
			{
				return _BasePriority;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_BasePriority = value;
			}
		}

		internal virtual ColumnHeader Memory
		{
			get
			{
				return _Memory;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Memory = value;
			}
		}

		internal virtual ColumnHeader StartTime
		{
			get
			{
				return _StartTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_StartTime = value;
			}
		}

		internal virtual Label LabelTotalProcesses
		{
			get
			{
				return _LabelTotalProcesses;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelTotalProcesses = value;
			}
		}

		internal virtual ContextMenuStrip ContextMenuStripProcesses
		{
			get
			{
				return _ContextMenuStripProcesses;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ContextMenuStripProcesses = value;
			}
		}

		internal virtual ToolStripMenuItem MenuEndProcess
		{
			get
			{
				return _MenuEndProcess;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Choosing End Process in the process list's context menu runs
				// MenuEndProcess_Click.
				EventHandler handler = MenuEndProcess_Click;
				if (_MenuEndProcess != null)
				{
					_MenuEndProcess.Click -= handler;
				}
				_MenuEndProcess = value;
				if (_MenuEndProcess != null)
				{
					_MenuEndProcess.Click += handler;
				}
			}
		}

		internal virtual TextBox txtLoginName
		{
			get
			{
				return _txtLoginName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtLoginName = value;
			}
		}

		internal virtual Label Label3
		{
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}

		internal virtual TextBox txtDomain
		{
			get
			{
				return _txtDomain;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtDomain = value;
			}
		}

		internal virtual RadioButton rbAllServices
		{
			get
			{
				return _rbAllServices;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The service radio buttons call ReadSvcs on every CheckedChanged, including the
				// one raised when a button loses its check.
				EventHandler handler = rbAllServices_CheckedChanged;
				if (_rbAllServices != null)
				{
					_rbAllServices.CheckedChanged -= handler;
				}
				_rbAllServices = value;
				if (_rbAllServices != null)
				{
					_rbAllServices.CheckedChanged += handler;
				}
			}
		}

		internal virtual RadioButton rbServicesSQL
		{
			get
			{
				return _rbServicesSQL;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = rbServicesSQL_CheckedChanged;
				if (_rbServicesSQL != null)
				{
					_rbServicesSQL.CheckedChanged -= handler;
				}
				_rbServicesSQL = value;
				if (_rbServicesSQL != null)
				{
					_rbServicesSQL.CheckedChanged += handler;
				}
			}
		}

		internal virtual RadioButton rbServicesDRAMEVIA
		{
			get
			{
				return _rbServicesDRAMEVIA;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = rbServicesDRAMEVIA_CheckedChanged;
				if (_rbServicesDRAMEVIA != null)
				{
					_rbServicesDRAMEVIA.CheckedChanged -= handler;
				}
				_rbServicesDRAMEVIA = value;
				if (_rbServicesDRAMEVIA != null)
				{
					_rbServicesDRAMEVIA.CheckedChanged += handler;
				}
			}
		}

		internal virtual Label lbDomain
		{
			get
			{
				return _lbDomain;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lbDomain = value;
			}
		}

		internal virtual GroupBox GroupBox2
		{
			get
			{
				return _GroupBox2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox2 = value;
			}
		}

		internal virtual GroupBox GroupBox3
		{
			get
			{
				return _GroupBox3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox3 = value;
			}
		}

		internal virtual GroupBox GroupBox4
		{
			get
			{
				return _GroupBox4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox4 = value;
			}
		}

		internal virtual RadioButton rbAllPrograms
		{
			get
			{
				return _rbAllPrograms;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The program radio buttons run InstalledPrograms only when their own button
				// becomes checked.
				EventHandler handler = rbAllPrograms_CheckedChanged;
				if (_rbAllPrograms != null)
				{
					_rbAllPrograms.CheckedChanged -= handler;
				}
				_rbAllPrograms = value;
				if (_rbAllPrograms != null)
				{
					_rbAllPrograms.CheckedChanged += handler;
				}
			}
		}

		internal virtual RadioButton rbSQLInstalled
		{
			get
			{
				return _rbSQLInstalled;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = rbSQLInstalled_CheckedChanged;
				if (_rbSQLInstalled != null)
				{
					_rbSQLInstalled.CheckedChanged -= handler;
				}
				_rbSQLInstalled = value;
				if (_rbSQLInstalled != null)
				{
					_rbSQLInstalled.CheckedChanged += handler;
				}
			}
		}

		internal virtual RadioButton rbDRAMEVIAInstalled
		{
			get
			{
				return _rbDRAMEVIAInstalled;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = rbDRAMEVIAInstalled_CheckedChanged;
				if (_rbDRAMEVIAInstalled != null)
				{
					_rbDRAMEVIAInstalled.CheckedChanged -= handler;
				}
				_rbDRAMEVIAInstalled = value;
				if (_rbDRAMEVIAInstalled != null)
				{
					_rbDRAMEVIAInstalled.CheckedChanged += handler;
				}
			}
		}

		internal virtual RadioButton rbDotnetInstalled
		{
			get
			{
				return _rbDotnetInstalled;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = rbDotnetInstalled_CheckedChanged;
				if (_rbDotnetInstalled != null)
				{
					_rbDotnetInstalled.CheckedChanged -= handler;
				}
				_rbDotnetInstalled = value;
				if (_rbDotnetInstalled != null)
				{
					_rbDotnetInstalled.CheckedChanged += handler;
				}
			}
		}

		internal virtual Label Label6
		{
			get
			{
				return _Label6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label6 = value;
			}
		}

		internal virtual Label Label5
		{
			get
			{
				return _Label5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label5 = value;
			}
		}

		private Label LabelInstallDate2
		{
			get
			{
				return _LabelInstallDate2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelInstallDate2 = value;
			}
		}

		internal virtual Label Label4
		{
			get
			{
				return _Label4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label4 = value;
			}
		}

		internal virtual TextBox TextBoxInstallDate
		{
			get
			{
				return _TextBoxInstallDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBoxInstallDate = value;
			}
		}

		internal virtual TextBox TextBoxFullName
		{
			get
			{
				return _TextBoxFullName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBoxFullName = value;
			}
		}

		private Label LabelName
		{
			get
			{
				return _LabelName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelName = value;
			}
		}

		private Label LabelTotalPhysical
		{
			get
			{
				return _LabelTotalPhysical;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelTotalPhysical = value;
			}
		}

		private Label LabelAvailablePhysical
		{
			get
			{
				return _LabelAvailablePhysical;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelAvailablePhysical = value;
			}
		}

		internal virtual System.Windows.Forms.Timer TimerTimeUp
		{
			get
			{
				return _TimerTimeUp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TimerTimeUp = value;
			}
		}

		internal virtual ContextMenuStrip ContextMenuServices
		{
			get
			{
				return _ContextMenuServices;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ContextMenuServices = value;
			}
		}

		internal virtual ToolStripMenuItem RestartServices
		{
			get
			{
				return _RestartServices;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RestartServices = value;
			}
		}

		internal virtual ToolStripMenuItem StartServices
		{
			get
			{
				return _StartServices;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_StartServices = value;
			}
		}

		internal virtual ToolStripMenuItem StopServices
		{
			get
			{
				return _StopServices;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_StopServices = value;
			}
		}

		internal virtual Button cmdStop
		{
			get
			{
				return _cmdStop;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The Start, Stop and Restart buttons act on the selected service row, and Refresh
				// All rebuilds four of the panels.
				EventHandler handler = cmdStop_Click;
				if (_cmdStop != null)
				{
					_cmdStop.Click -= handler;
				}
				_cmdStop = value;
				if (_cmdStop != null)
				{
					_cmdStop.Click += handler;
				}
			}
		}

		internal virtual Button cmdStart
		{
			get
			{
				return _cmdStart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = cmdStart_Click;
				if (_cmdStart != null)
				{
					_cmdStart.Click -= handler;
				}
				_cmdStart = value;
				if (_cmdStart != null)
				{
					_cmdStart.Click += handler;
				}
			}
		}

		internal virtual Button cmdRefresh
		{
			get
			{
				return _cmdRefresh;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = cmdRefresh_Click;
				if (_cmdRefresh != null)
				{
					_cmdRefresh.Click -= handler;
				}
				_cmdRefresh = value;
				if (_cmdRefresh != null)
				{
					_cmdRefresh.Click += handler;
				}
			}
		}

		private ListView lvwServices
		{
			get
			{
				return _lvwServices;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A click on a service row enables the buttons that fit that service's state.
				EventHandler handler = lvwServices_Click;
				if (_lvwServices != null)
				{
					_lvwServices.Click -= handler;
				}
				_lvwServices = value;
				if (_lvwServices != null)
				{
					_lvwServices.Click += handler;
				}
			}
		}

		private ColumnHeader lchCaptions
		{
			get
			{
				return _lchCaptions;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lchCaptions = value;
			}
		}

		private ColumnHeader lchNames
		{
			get
			{
				return _lchNames;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lchNames = value;
			}
		}

		private ColumnHeader lchState
		{
			get
			{
				return _lchState;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lchState = value;
			}
		}

		internal virtual Label Label8
		{
			get
			{
				return _Label8;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label8 = value;
			}
		}

		internal virtual Label Label7
		{
			get
			{
				return _Label7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label7 = value;
			}
		}

		internal virtual ListView lvDriveInfo
		{
			get
			{
				return _lvDriveInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lvDriveInfo = value;
			}
		}

		internal virtual ColumnHeader _hidden
		{
			get
			{
				return __hidden;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__hidden = value;
			}
		}

		internal virtual ColumnHeader Partition
		{
			get
			{
				return _Partition;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Partition = value;
			}
		}

		internal virtual ColumnHeader ParentDrive
		{
			get
			{
				return _ParentDrive;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ParentDrive = value;
			}
		}

		internal virtual ColumnHeader DriveType
		{
			get
			{
				return _DriveType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_DriveType = value;
			}
		}

		internal virtual ColumnHeader FileSystem
		{
			get
			{
				return _FileSystem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_FileSystem = value;
			}
		}

		internal virtual ColumnHeader DriveSize
		{
			get
			{
				return _DriveSize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_DriveSize = value;
			}
		}

		internal virtual ColumnHeader FreeSpace
		{
			get
			{
				return _FreeSpace;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_FreeSpace = value;
			}
		}

		internal virtual GroupBox GroupBox5
		{
			get
			{
				return _GroupBox5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox5 = value;
			}
		}

		private ListView ListViewPrograms
		{
			get
			{
				return _ListViewPrograms;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Selecting a program fills the Details group; clicking a column header sorts the
				// programs.
				ListViewItemSelectionChangedEventHandler itemSelectionChangedHandler = ListViewPrograms_ItemSelectionChanged;
				ColumnClickEventHandler columnClickHandler = ListViewPrograms_ColumnClick;
				if (_ListViewPrograms != null)
				{
					_ListViewPrograms.ItemSelectionChanged -= itemSelectionChangedHandler;
					_ListViewPrograms.ColumnClick -= columnClickHandler;
				}
				_ListViewPrograms = value;
				if (_ListViewPrograms != null)
				{
					_ListViewPrograms.ItemSelectionChanged += itemSelectionChangedHandler;
					_ListViewPrograms.ColumnClick += columnClickHandler;
				}
			}
		}

		private ColumnHeader DisplayName
		{
			get
			{
				return _DisplayName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_DisplayName = value;
			}
		}

		internal virtual ColumnHeader Publisher
		{
			get
			{
				return _Publisher;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Publisher = value;
			}
		}

		internal virtual ColumnHeader DisplayVersion
		{
			get
			{
				return _DisplayVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_DisplayVersion = value;
			}
		}

		internal virtual ColumnHeader HelpLink
		{
			get
			{
				return _HelpLink;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_HelpLink = value;
			}
		}

		internal virtual ColumnHeader HelpTelephone
		{
			get
			{
				return _HelpTelephone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_HelpTelephone = value;
			}
		}

		internal virtual ColumnHeader InstallDate
		{
			get
			{
				return _InstallDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_InstallDate = value;
			}
		}

		internal virtual ColumnHeader EstimatedSize
		{
			get
			{
				return _EstimatedSize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_EstimatedSize = value;
			}
		}

		internal virtual ColumnHeader IconIndex
		{
			get
			{
				return _IconIndex;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_IconIndex = value;
			}
		}

		private ImageList SmallImageList
		{
			get
			{
				return _SmallImageList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SmallImageList = value;
			}
		}

		private ImageList LargeImageList
		{
			get
			{
				return _LargeImageList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LargeImageList = value;
			}
		}

		internal virtual GroupBox GroupBox6
		{
			get
			{
				return _GroupBox6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox6 = value;
			}
		}

		internal virtual LinkLabel LinkLabelHelpLink
		{
			get
			{
				return _LinkLabelHelpLink;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Clicking the help link opens its text through Process.Start.
				LinkLabelLinkClickedEventHandler handler = LinkLabelHelpLink_LinkClicked;
				if (_LinkLabelHelpLink != null)
				{
					_LinkLabelHelpLink.LinkClicked -= handler;
				}
				_LinkLabelHelpLink = value;
				if (_LinkLabelHelpLink != null)
				{
					_LinkLabelHelpLink.LinkClicked += handler;
				}
			}
		}

		private Label LabelDisplayName
		{
			get
			{
				return _LabelDisplayName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelDisplayName = value;
			}
		}

		private Label LabelDisplayVersion
		{
			get
			{
				return _LabelDisplayVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelDisplayVersion = value;
			}
		}

		private Label LabelDisplayVersionDesc
		{
			get
			{
				return _LabelDisplayVersionDesc;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelDisplayVersionDesc = value;
			}
		}

		private Label LabelEstimatedSize
		{
			get
			{
				return _LabelEstimatedSize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelEstimatedSize = value;
			}
		}

		private Label LabelEstSizeDesc
		{
			get
			{
				return _LabelEstSizeDesc;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelEstSizeDesc = value;
			}
		}

		private Label LabelHelpTelephoneDesc
		{
			get
			{
				return _LabelHelpTelephoneDesc;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelHelpTelephoneDesc = value;
			}
		}

		private Label LabelHelpLinkDesc
		{
			get
			{
				return _LabelHelpLinkDesc;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelHelpLinkDesc = value;
			}
		}

		private Label LabelInstallDateDesc
		{
			get
			{
				return _LabelInstallDateDesc;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelInstallDateDesc = value;
			}
		}

		private Label LabelHelpTelephone
		{
			get
			{
				return _LabelHelpTelephone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelHelpTelephone = value;
			}
		}

		private Label LabelInstallDate
		{
			get
			{
				return _LabelInstallDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelInstallDate = value;
			}
		}

		internal virtual TextBox txtComputerName
		{
			get
			{
				return _txtComputerName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtComputerName = value;
			}
		}

		private PictureBox PictureBoxProgram
		{
			get
			{
				return _PictureBoxProgram;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBoxProgram = value;
			}
		}

		private Label labelNumberPrograms
		{
			get
			{
				return _labelNumberPrograms;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_labelNumberPrograms = value;
			}
		}

		private PictureBox PictureBoxPanel
		{
			get
			{
				return _PictureBoxPanel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBoxPanel = value;
			}
		}

		internal virtual Button cmdRestart
		{
			get
			{
				return _cmdRestart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = cmdRestart_Click;
				if (_cmdRestart != null)
				{
					_cmdRestart.Click -= handler;
				}
				_cmdRestart = value;
				if (_cmdRestart != null)
				{
					_cmdRestart.Click += handler;
				}
			}
		}

		/// <summary>
		/// Rebuilds lvDriveInfo with one row per logical drive, or several rows when the drive sits
		/// on more than one physical disk. Each row has empty text for the hidden column 0, then
		/// partition, parent disk, drive type, file system, size and free space.
		/// </summary>
		private void GetVolumesInfo()
		{
			// row is the index of the item being filled. Items.Add appends at the end of this
			// unsorted list, so row has to equal the number of rows added before it.
			int row = 0;
			clsDiskInfoEx diskInfo = new clsDiskInfoEx();
			string[] disks = null;
			string parentDisks = null;
			lvDriveInfo.Items.Clear();
			// GetDrives also returns drives with no media in them; those report IsReady false.
			DriveInfo[] drives = DriveInfo.GetDrives();
			foreach (DriveInfo driveInfo in drives)
			{
				// The root passed in looks like "C:\"; the result names the physical disk, or
				// several disks joined by ", ".
				parentDisks = diskInfo.GetPhysicalDiskParentFor(driveInfo.RootDirectory.ToString());
				// A parent list containing ", ", such as "A, B", is split and walked from the last
				// part to the first. The last part gets the full row with drive type and sizes.
				// Each earlier part gets its own row marked "Mirror or Span", with "-" for both
				// sizes.
				if (parentDisks.Contains(", "))
				{
					disks = Strings.Split(parentDisks, ", ", -1, CompareMethod.Binary);
					for (int j = disks.Length - 1; j >= 0; j--)
					{
						if (j == disks.Length - 1)
						{
							lvDriveInfo.Items.Add("");
							// Backslashes are removed from the root, so "C:\" shows as "C:".
							lvDriveInfo.Items[row].SubItems.Add(driveInfo.RootDirectory.ToString().Replace("\\", ""));
							lvDriveInfo.Items[row].SubItems.Add(disks[j]);
							lvDriveInfo.Items[row].SubItems.Add(driveInfo.DriveType.ToString());
							// DriveFormat, TotalSize and AvailableFreeSpace throw on a drive that
							// is not ready, so they are read only behind IsReady.
							if (driveInfo.IsReady)
							{
								lvDriveInfo.Items[row].SubItems.Add(driveInfo.DriveFormat);
								// Bytes are divided by 1024 three times and shown with no
								// decimals: 256,060,514,304 bytes is 238.47 and shows as "238 GB".
								lvDriveInfo.Items[row].SubItems.Add((driveInfo.TotalSize / 1024.0 / 1024.0 / 1024.0).ToString("N0") + " GB");
								lvDriveInfo.Items[row].SubItems.Add((driveInfo.AvailableFreeSpace / 1024.0 / 1024.0 / 1024.0).ToString("N0") + " GB");
							}
							else
							{
								lvDriveInfo.Items[row].SubItems.Add("No Disc");
								lvDriveInfo.Items[row].SubItems.Add("-");
								lvDriveInfo.Items[row].SubItems.Add("-");
							}
						}
						else
						{
							// row advances before each extra row and once more after the group, so
							// it stays one past the last row.
							row++;
							lvDriveInfo.Items.Add("");
							lvDriveInfo.Items[row].SubItems.Add(driveInfo.RootDirectory.ToString().Replace("\\", ""));
							lvDriveInfo.Items[row].SubItems.Add(disks[j]);
							lvDriveInfo.Items[row].SubItems.Add("Mirror or Span");
							if (driveInfo.IsReady)
							{
								lvDriveInfo.Items[row].SubItems.Add(driveInfo.DriveFormat);
							}
							else
							{
								// A drive that is not ready gets an empty file system on these
								// extra rows, while its first row shows "No Disc".
								lvDriveInfo.Items[row].SubItems.Add("");
							}
							lvDriveInfo.Items[row].SubItems.Add("-");
							lvDriveInfo.Items[row].SubItems.Add("-");
						}
					}
					row++;
				}
				else
				{
					lvDriveInfo.Items.Add("");
					lvDriveInfo.Items[row].SubItems.Add(driveInfo.RootDirectory.ToString().Replace("\\", ""));
					lvDriveInfo.Items[row].SubItems.Add(parentDisks);
					lvDriveInfo.Items[row].SubItems.Add(driveInfo.DriveType.ToString());
					if (driveInfo.IsReady)
					{
						lvDriveInfo.Items[row].SubItems.Add(driveInfo.DriveFormat);
						lvDriveInfo.Items[row].SubItems.Add((driveInfo.TotalSize / 1024.0 / 1024.0 / 1024.0).ToString("N0") + " GB");
						lvDriveInfo.Items[row].SubItems.Add((driveInfo.AvailableFreeSpace / 1024.0 / 1024.0 / 1024.0).ToString("N0") + " GB");
						// Rows with less than 1 GB free turn red. The test uses the exact
						// quotient, so 858,993,459 bytes free is 0.8 GB, shows as "1 GB" after
						// rounding, and is still red. Only drives with a single parent disk get
						// this check.
						if (driveInfo.AvailableFreeSpace / 1024.0 / 1024.0 / 1024.0 < 1.0)
						{
							lvDriveInfo.Items[row].ForeColor = Color.Red;
						}
					}
					else
					{
						lvDriveInfo.Items[row].SubItems.Add("No Disc");
						lvDriveInfo.Items[row].SubItems.Add("-");
						lvDriveInfo.Items[row].SubItems.Add("-");
					}
					row++;
				}
			}
		}

		/// <summary>
		/// Splits lvDriveInfo's width among columns 1 to 6, starting from a share of one sixth of
		/// the width. Column 1 takes 0.65 of a share, column 2 takes 1.5, column 4 takes 0.85,
		/// column 5 takes a share less 6 pixels, and columns 3 and 6 take a full share. With a
		/// width of 564 a share is 94, giving 61, 141, 94, 80, 88 and 94, which is 558 in all. The
		/// hidden column 0 is not touched.
		/// </summary>
		private void frmSystem_Resize(object sender, EventArgs e)
		{
			int column = 1;
			do
			{
				int width;
				if (column == 1)
				{
					width = (int)Math.Round(lvDriveInfo.Width / 6.0);
					width = (int)Math.Round(width * 0.65);
				}
				else if (column == 2)
				{
					width = (int)Math.Round(lvDriveInfo.Width / 6.0);
					width = (int)Math.Round(width * 1.5);
				}
				else if (column == 4)
				{
					width = (int)Math.Round(lvDriveInfo.Width / 6.0);
					width = (int)Math.Round(width * 0.85);
				}
				else if (column == 5)
				{
					width = (int)Math.Round(lvDriveInfo.Width / 6.0);
					// The 6-pixel cut applies only while the share is larger than 6, so this
					// column never gets a zero or negative width from it.
					if (width - 6 > 0)
					{
						width -= 6;
					}
				}
				else
				{
					width = (int)Math.Round(lvDriveInfo.Width / 6.0);
				}
				lvDriveInfo.Columns[column].Width = width;
				column++;
			}
			while (column <= 6);
		}

		/// <summary>
		/// Rebuilds the process list from Process.GetProcesses on this machine, one row per process
		/// with name, PID, thread count, priority name, private memory and start time, then shows
		/// the total and sorts.
		/// </summary>
		public void ReadProcess()
		{
			// Starts TimerTimeUp, which has a 1000 ms interval; SysInfo enables it as well.
			TimerTimeUp.Enabled = true;
			try
			{
				ListViewProcesses.Items.Clear();
				Process[] processes = System.Diagnostics.Process.GetProcesses();
				try
				{
					foreach (Process process in processes)
					{
						// Each process has its own try. A process that exits during the loop or
						// denies access, as StartTime does for protected system processes, stops
						// filling its own row. That row stays in the list with the columns added
						// so far, and the loop moves on.
						try
						{
							ListViewItem listViewItem = ListViewProcesses.Items.Add(process.ProcessName);
							listViewItem.SubItems.Add(process.Id.ToString());
							listViewItem.SubItems.Add(process.Threads.Count.ToString());
							string priority = "Normal";
							// BasePriority is the numeric base priority. Only 4, 8, 13 and 24 get
							// names; any other value, such as 6 or 10, keeps the default "Normal".
							switch (process.BasePriority)
							{
							case 4:
								priority = "Idle";
								break;
							case 8:
								priority = "Normal";
								break;
							case 13:
								priority = "High";
								break;
							case 24:
								priority = "Real Time";
								break;
							}
							listViewItem.SubItems.Add(priority);
							// Private memory goes through FormatBytes, in KB from 1,024 bytes up.
							listViewItem.SubItems.Add(FormatBytes(process.PrivateMemorySize64));
							listViewItem.SubItems.Add(process.StartTime.ToShortTimeString());
							listViewItem.SubItems.Add(process.StartInfo.ToString());
						}
						catch (Exception)
						{
						}
					}
				}
				catch (Exception)
				{
				}
				// The total counts every process returned, including any whose row stopped early.
				// The "#,#" format inserts a group separator, so 1234 shows as "1,234".
				LabelTotalProcesses.Text = "Total Processes: " + processes.Length.ToString("#,#");
				// The list is sorted after filling, because rows were added in the order
				// GetProcesses returned them.
				ListViewProcesses.Sorting = SortOrder.Ascending;
				ListViewProcesses.Sort();
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error has occurred in the Processes panel.\r\nThe system returned the following information:\r\nSource : " + ex.Source + "\r\nDescription: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Fills the system panel: computer and login names, workgroup or domain, CPU name, OS name
		/// with bitness and service pack, OS install date and memory figures. It uses its own
		/// InformationClass instance, initialized in two steps.
		/// </summary>
		public void SysInfo()
		{
			TimerTimeUp.Enabled = true;
			InformationClass informationClass = new InformationClass();
			// Service info is initialized first; the machine name, user name and administrator
			// flag are read after this call and before the CPU step.
			informationClass.Initialize(InformationClass.Initializers.GetServiceInfo);
			txtComputerName.Text = informationClass.OSMachineName.ToUpper();
			txtLoginName.Text = informationClass.OSUserName.ToUpper();
			// Each Win32_ComputerSystem object found is written in turn. A non-null Workgroup
			// means the machine is in a workgroup; otherwise the Domain property is shown and the
			// caption changes to match.
			foreach (ManagementObject item in new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem").Get())
			{
				if (item["Workgroup"] != null)
				{
					txtDomain.Text = item["Workgroup"].ToString().ToUpper();
					lbDomain.Text = "7. Workgroup :";
				}
				else
				{
					txtDomain.Text = item["Domain"].ToString().ToUpper();
					lbDomain.Text = "7. Domain :";
				}
			}
			// The account kind is appended after the uppercased login name, so an administrator's
			// name ends with " (Administrator)" and any other account's name with " (Limited
			// User)".
			if (informationClass.UserIsAdministrator)
			{
				txtLoginName.Text += " (Administrator)";
			}
			else
			{
				txtLoginName.Text += " (Limited User)";
			}
			informationClass.Initialize(InformationClass.Initializers.GetCpuInfo);
			// Replace turns each pair of spaces into one without overlap: three spaces become two
			// and four also become two, so only doubled spaces are fully collapsed before Trim.
			LabelName.Text = informationClass.CpuName.Replace("  ", " ").Trim();
			string osName;
			switch (informationClass.OSPlatform)
			{
			case PlatformID.Win32S:
				osName = "Win32S 3.1";
				break;
			case PlatformID.Win32Windows:
				osName = "Microsoft Windows " + informationClass.OSShortVersion;
				break;
			case PlatformID.Win32NT:
				osName = "Microsoft Windows NT " + informationClass.OSShortVersion + " Build " + informationClass.OSBuild + " " + informationClass.OSServicePack;
				break;
			case PlatformID.WinCE:
				osName = "Microsoft Windows CE " + informationClass.OSShortVersion + " Build " + informationClass.OSBuild + " " + informationClass.OSServicePack;
				break;
			case PlatformID.Unix:
				osName = "Unix " + informationClass.OSShortVersion;
				break;
			default:
				osName = "Unknown Operating System";
				break;
			}
			// The full OS name loses "Microsoft " and gains the bitness in parentheses, followed
			// by the service pack text.
			if (informationClass.OSIs64Bit)
			{
				TextBoxFullName.Text = informationClass.OSFullName.Replace("Microsoft ", "").Trim() + " (64-Bit) " + informationClass.OSServicePack;
			}
			else
			{
				TextBoxFullName.Text = informationClass.OSFullName.Replace("Microsoft ", "").Trim() + " (32-Bit) " + informationClass.OSServicePack;
			}
			// DateTime.Compare tests exact equality, so the date is skipped only when it equals
			// today at midnight; any other value is shown with its short date and time. When
			// skipped, the box keeps whatever text it had.
			if (DateTime.Compare(informationClass.OSInstallDate, DateTime.Today) != 0)
			{
				TextBoxInstallDate.Text = informationClass.OSInstallDate.ToShortDateString() + " " + informationClass.OSInstallDate.ToShortTimeString();
			}
			// Memory figures arrive as ready-made text from InformationClass and are shown
			// unchanged.
			LabelTotalPhysical.Text = informationClass.MemTotalPhysical;
			LabelAvailablePhysical.Text = informationClass.MemAvailPhysical;
		}

		/// <summary>
		/// Load handler; the order of the steps below decides which filters and panels are ready
		/// when each one runs.
		/// </summary>
		private void Processes_Load(object sender, EventArgs e)
		{
			// Setting Checked raises rbDotnetInstalled_CheckedChanged, which sets both program
			// filters to the .NET Framework text and runs InstalledPrograms before anything else
			// on the form is filled.
			rbDotnetInstalled.Checked = true;
			// This likewise runs rbServicesSQL_CheckedChanged, which gives the three service
			// filters their SQL values and lists the services. The later ReadSvcs call depends on
			// these filters no longer being null.
			rbServicesSQL.Checked = true;
			// SysInfo fills the system panel from its own InformationClass instance, while the
			// name check below uses _Info.
			SysInfo();
			// Machine and user names are compared after ToUpper with a binary comparison, so the
			// match ignores case. On a match, a notice containing the user name is shown through
			// CommonFunction.ShowInfomation.
			if (Operators.CompareString(_Info.OSMachineName.ToUpper(), _Info.OSUserName.ToUpper(), false) == 0)
			{
				string message = "- Tên máy tính trùng tên đăng nhập: " + _Info.OSUserName.ToUpper() + "\r\n";
				message += "- Bạn cần kiểm tra lại.";
				CommonFunction.ShowInfomation(message);
			}
			// Drives and processes are listed next; ReadProcess also starts TimerTimeUp.
			GetVolumesInfo();
			ReadProcess();
			try
			{
				cmdStop.Enabled = false;
				cmdStart.Enabled = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// The service list is built again with the SQL filters still in place, and the Start
			// and Stop buttons are disabled again.
			ReadSvcs();
			// The framework version and CLR version come from _Info as ready-made text.
			TextBoxFrameworkVersion.Text = "Microsoft .NET Framework " + _Info.NetFrameworkVersion;
			TextBoxClrVersion.Text = _Info.ClrVersion;
			// The service pack caption and text appear only for a value that is not null, not
			// empty and not "0" after trimming.
			if (string.IsNullOrEmpty(_Info.ClrServicePack))
			{
				LabelFrameworkServicePack.Visible = false;
				TextBoxClrServicePack.Text = "";
			}
			else if (Operators.CompareString(_Info.ClrServicePack.Trim(), "0", false) == 0)
			{
				LabelFrameworkServicePack.Visible = false;
				TextBoxClrServicePack.Text = "";
			}
			else
			{
				LabelFrameworkServicePack.Visible = true;
				TextBoxClrServicePack.Text = _Info.ClrServicePack;
			}
		}

		/// <summary>
		/// Flips the shared _Ascending and installs a new ListViewItemComparer for the clicked
		/// column; assigning ListViewItemSorter re-sorts the process list at once.
		/// </summary>
		private void ListViewProcesses_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (!_Ascending)
			{
				_Ascending = true;
			}
			else
			{
				_Ascending = false;
			}
			ListViewProcesses.ListViewItemSorter = new ListViewItemComparer(e.Column, _Ascending);
		}

		/// <summary>
		/// Only a selection stores an index. The deselection event raised for the old row when
		/// another row is picked is ignored, so _SelectedIndex ends on the newly selected row.
		/// </summary>
		private void ListViewProcesses_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (e.IsSelected)
			{
				_SelectedIndex = e.ItemIndex;
			}
		}

		/// <summary>
		/// Column 1 holds the PID. The process is looked up on _Info.OSMachineName and killed, then
		/// its row is removed. A process that has exited or may not be ended keeps its row, and
		/// the reason is shown.
		/// </summary>
		private void MenuEndProcess_Click(object sender, EventArgs e)
		{
			try
			{
				// Conversions.ToInteger turns the PID text back into a number. Remove comes after
				// Kill, so it runs only when the lookup and Kill returned without an exception.
				string pid = ListViewProcesses.Items[_SelectedIndex].SubItems[1].Text;
				System.Diagnostics.Process.GetProcessById(Conversions.ToInteger(pid), _Info.OSMachineName).Kill();
				ListViewProcesses.Items[_SelectedIndex].Remove();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// From 1,024 bytes up the result is whole KB, so 5,242,880 gives "5,120 KB". From 0 to
		/// 1,023 it is bytes, so 512 gives "512 bytes". Only a negative count gives empty text.
		/// </summary>
		private static string FormatBytes(double bytes)
		{
			if (bytes >= 1024.0)
			{
				return string.Format("{0:N0}", bytes / 1024.0) + " KB";
			}
			if (bytes >= 0.0 & bytes <= 1023.0)
			{
				return string.Format("{0:N0}", bytes) + " bytes";
			}
			return "";
		}

		/// <summary>
		/// A click on the bare form disables Start and Stop, as happens after each service list
		/// rebuild; the Restart button keeps its state.
		/// </summary>
		private void frmSystem_Click(object sender, EventArgs e)
		{
			try
			{
				cmdStop.Enabled = false;
				cmdStart.Enabled = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Lists the uninstall registry entries whose DisplayName contains the current filter, each
		/// with an icon. Callers set strProgramFilter1 and strProgramFilter2 first; the program
		/// radio buttons do this.
		/// </summary>
		public void InstalledPrograms()
		{
			Microsoft.Win32.RegistryKey uninstallKey = null;
			Microsoft.Win32.RegistryKey programKey = null;
			// imageIndex counts the programs listed across both passes and is also the position of
			// each program's icon in the two image lists.
			int imageIndex = 0;
			// valueNames is replaced by the array that GetValueNames returns for each key;
			// Array.Clear empties the current array before the next key is read.
			string[] valueNames = new string[201];
			// The wait form is shown, and DoEvents lets it paint before the registry scan, which
			// runs on this thread and blocks the message loop until it ends.
			SyroRex.My.MyProject.Forms.WaitForm.Show();
			Application.DoEvents();
			try
			{
				ListViewPrograms.Items.Clear();
				// Both image lists are cleared together with the items, so icon numbering restarts
				// at 0 along with imageIndex.
				SmallImageList.Images.Clear();
				LargeImageList.Images.Clear();
				// On a 64-bit OS the first pass reads the Wow6432Node key. On a 32-bit OS it reads
				// the native key, and no second pass follows.
				if (_Info.OSIs64Bit)
				{
					uninstallKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_UninstallKey32Bit, false);
				}
				else
				{
					uninstallKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_UninstallKey64Bit, false);
				}
				// If the key does not exist, OpenSubKey returns null and this call throws a
				// NullReferenceException, which the first catch below swallows. The same holds for
				// a program subkey that cannot be found: it ends the pass with the rows added so
				// far.
				string[] subKeyNames = uninstallKey.GetSubKeyNames();
				foreach (string subKeyName in subKeyNames)
				{
					Array.Clear(valueNames, 0, valueNames.Length);
					// The previous program key is closed before the next one opens, so at most one
					// program key is open at a time; the finally block closes the last one.
					programKey?.Close();
					if (_Info.OSIs64Bit)
					{
						programKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_UninstallKey32Bit + "\\" + subKeyName, false);
					}
					else
					{
						programKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_UninstallKey64Bit + "\\" + subKeyName, false);
					}
					// Keys with no values are skipped.
					if (programKey.ValueCount <= 0)
					{
						continue;
					}
					valueNames = programKey.GetValueNames();
					// An entry with a SystemComponent value is skipped, whatever that value holds.
					if (Array.IndexOf(valueNames, "SystemComponent") != -1)
					{
						continue;
					}
					// strProgramFilter1 is matched as a case-sensitive substring of DisplayName, and
					// an empty filter matches every entry.
					if (Array.IndexOf(valueNames, "DisplayName") != -1 && programKey.GetValue("DisplayName").ToString().Contains(strProgramFilter1))
					{
						bool iconFound = false;
						string displayName = programKey.GetValue("DisplayName").ToString();
						// Missing values become empty strings, except HelpLink, which becomes a
						// single space in this pass.
						string publisher = (Array.IndexOf(valueNames, "Publisher") == -1) ? "" : programKey.GetValue("Publisher").ToString();
						string displayVersion = (Array.IndexOf(valueNames, "DisplayVersion") == -1) ? "" : programKey.GetValue("DisplayVersion").ToString();
						string helpLink = (Array.IndexOf(valueNames, "HelpLink") == -1) ? " " : programKey.GetValue("HelpLink").ToString();
						string helpTelephone = (Array.IndexOf(valueNames, "HelpTelephone") == -1) ? "" : programKey.GetValue("HelpTelephone").ToString();
						string installDate;
						// InstallDate is usually eight digits in yyyyMMdd order. A value with a
						// comma is kept as stored, a value with a slash is parsed by
						// DateTime.TryParse, and any exception inside this try leaves the date
						// empty.
						if (Array.IndexOf(valueNames, "InstallDate") != -1)
						{
							installDate = programKey.GetValue("InstallDate").ToString();
							try
							{
								// For the digit form, year, month and day are cut from positions
								// 0, 4 and 6. The long date is then trimmed of everything up to
								// and including the first ", ", which drops the weekday name in
								// cultures that write it first.
								if (!(installDate.Contains(",") | installDate.Contains("/")))
								{
									installDate = new DateTime(Conversions.ToInteger(installDate.Substring(0, 4)), Conversions.ToInteger(installDate.Substring(4, 2)), Conversions.ToInteger(installDate.Substring(6, 2))).ToLongDateString();
									installDate = installDate.Remove(0, installDate.IndexOf(",") + 2);
								}
								else if (installDate.Contains("/"))
								{
									// TryParse's result is formatted even when parsing fails; in
									// that case it holds the default DateTime value.
									DateTime.TryParse(installDate, out var result);
									installDate = result.ToLongDateString();
									installDate = installDate.Remove(0, installDate.IndexOf(",") + 2);
								}
							}
							catch (Exception)
							{
								installDate = "";
							}
						}
						else
						{
							installDate = "";
						}
						// EstimatedSize is in kilobytes. Dividing by 1024 gives megabytes with two
						// decimals, so 51200 shows as "50.00 MB".
						string estimatedSize = (Array.IndexOf(valueNames, "EstimatedSize") == -1) ? "" : (string.Format("{0:N2}", Conversions.ToDouble(programKey.GetValue("EstimatedSize")) / 1024.0) + " MB");
						// The icon is looked for in this order: DisplayIcon, then the Program
						// Files folders, then the Windows Installer cache, then the blank image.
						// Each step runs only while iconFound is still false, and each success
						// adds one image to both lists.
						if (Array.IndexOf(valueNames, "DisplayIcon") != -1)
						{
							try
							{
								string displayIcon = programKey.GetValue("DisplayIcon").ToString();
								if (string.IsNullOrEmpty(displayIcon))
								{
									iconFound = false;
								}
								else if (displayIcon.Contains(","))
								{
									// A DisplayIcon such as "app.exe,2" is split at its first
									// comma into the file "app.exe" and icon index 2. Text after
									// the comma that is not a number throws here, and this try
									// turns that into iconFound false.
									int iconIndex = Conversions.ToInteger(displayIcon.Substring(displayIcon.IndexOf(",") + 1));
									displayIcon = displayIcon.Substring(0, displayIcon.IndexOf(","));
									Icon icon = _Native.GetIcon(displayIcon, iconIndex);
									if (icon != null)
									{
										AddIcon(icon);
										iconFound = true;
									}
								}
								else
								{
									Icon icon = _Native.GetIcon(displayIcon);
									if (icon != null)
									{
										AddIcon(icon);
										iconFound = true;
									}
								}
							}
							catch (Exception)
							{
								iconFound = false;
							}
						}
						// First guess at the install folder: Program Files, then the publisher,
						// then the display name. Both this folder and the next are searched with
						// subfolders, executables before .ico files.
						string folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\" + publisher + "\\" + displayName;
						if (!iconFound)
						{
							iconFound = SearchFolder(folder, "*.exe", true);
						}
						if (!iconFound)
						{
							iconFound = SearchFolder(folder, "*.ico", true);
						}
						folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\" + displayName;
						if (!iconFound)
						{
							iconFound = SearchFolder(folder, "*.exe", true);
						}
						if (!iconFound)
						{
							iconFound = SearchFolder(folder, "*.ico", true);
						}
						// Subkeys starting with "{" are treated as product codes. Their cache
						// folder under %windir%\Installer is searched at its top level only, for
						// exe, ico and then ArpIco files.
						if (subKeyName.StartsWith("{") & !iconFound)
						{
							folder = Environment.GetEnvironmentVariable("windir") + "\\Installer\\" + subKeyName;
							if (Directory.Exists(folder))
							{
								if (!iconFound)
								{
									iconFound = SearchFolder(folder, "*.exe", false);
								}
								if (!iconFound)
								{
									iconFound = SearchFolder(folder, "*.ico", false);
								}
								if (!iconFound)
								{
									iconFound = SearchFolder(folder, "*ArpIco*", false);
								}
							}
						}
						// When no icon was found, the blank image keeps the image lists aligned
						// with imageIndex.
						if (!iconFound)
						{
							AddBlankIcon();
						}
						// imageIndex counts the listed programs. Each listed program adds exactly
						// one image to both image lists, either an extracted icon or the blank one,
						// so the image at position imageIndex belongs to this item. The item itself
						// is filled through the reference Add returns: once the list sorts, Add puts
						// it at its sorted place, and Items[imageIndex] may be another row.
						ListViewItem listViewItem = ListViewPrograms.Items.Add(displayName, imageIndex);
						listViewItem.SubItems.Add(publisher);
						listViewItem.SubItems.Add(displayVersion);
						listViewItem.SubItems.Add(helpLink);
						listViewItem.SubItems.Add(helpTelephone);
						listViewItem.SubItems.Add(installDate);
						listViewItem.SubItems.Add(estimatedSize);
						listViewItem.SubItems.Add(imageIndex.ToString());
						imageIndex++;
					}
				}
			}
			catch (NullReferenceException)
			{
			}
			catch (FormatException)
			{
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error has occurred in the Installed Programs panel.\r\nThe system returned the following information:\r\nSource : " + ex.Source + "\r\nDescription: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Both keys are closed here whatever happened in the first pass; on a 64-bit OS
				// the second pass reopens uninstallKey.
				uninstallKey?.Close();
				programKey?.Close();
				// On a 64-bit OS the wait form stays open for the second pass, and that pass's
				// finally block closes it.
				if (SyroRex.My.MyProject.Forms.WaitForm.Visible && !_Info.OSIs64Bit)
				{
					SyroRex.My.MyProject.Forms.WaitForm.Close();
				}
			}
			// On a 32-bit OS the count and the sort are done now. On a 64-bit OS they wait until
			// after the second pass, so they cover both passes.
			if (!_Info.OSIs64Bit)
			{
				labelNumberPrograms.Text = imageIndex.ToString() + " Items";
			}
			if (!_Info.OSIs64Bit)
			{
				ListViewPrograms.Sorting = SortOrder.Ascending;
				ListViewPrograms.Sort();
			}
			try
			{
				// Second pass, on 64-bit systems only: the native uninstall key, filtered by
				// strProgramFilter2. imageIndex is not reset, so the items of both passes share
				// one numbering with the image lists.
				if (_Info.OSIs64Bit)
				{
					uninstallKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_UninstallKey64Bit, false);
					string[] subKeyNames = uninstallKey.GetSubKeyNames();
					foreach (string subKeyName in subKeyNames)
					{
						Array.Clear(valueNames, 0, valueNames.Length);
						programKey?.Close();
						programKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_UninstallKey64Bit + "\\" + subKeyName, false);
						// The conditions are tested left to right and stop at the first true one.
						// ValueCount is checked before GetValueNames, and valueNames is assigned
						// inside the condition, so the DisplayName checks after it see this key's
						// names. Entries are skipped when they have no values, carry
						// SystemComponent, lack DisplayName, or have a DisplayName that does not
						// contain strProgramFilter2.
						if (programKey.ValueCount <= 0 || Array.IndexOf(valueNames = programKey.GetValueNames(), "SystemComponent") != -1 || Array.IndexOf(valueNames, "DisplayName") == -1 || !programKey.GetValue("DisplayName").ToString().Contains(strProgramFilter2))
						{
							continue;
						}
						bool iconFound = false;
						string displayName = programKey.GetValue("DisplayName").ToString();
						string publisher = (Array.IndexOf(valueNames, "Publisher") == -1) ? "" : programKey.GetValue("Publisher").ToString();
						string displayVersion = (Array.IndexOf(valueNames, "DisplayVersion") == -1) ? "" : programKey.GetValue("DisplayVersion").ToString();
						// In this pass a missing HelpLink becomes an empty string.
						string helpLink = (Array.IndexOf(valueNames, "HelpLink") == -1) ? "" : programKey.GetValue("HelpLink").ToString();
						string helpTelephone = (Array.IndexOf(valueNames, "HelpTelephone") == -1) ? "" : programKey.GetValue("HelpTelephone").ToString();
						string installDate;
						if (Array.IndexOf(valueNames, "InstallDate") != -1)
						{
							installDate = programKey.GetValue("InstallDate").ToString();
							// This pass has no try around the date or the DisplayIcon handling. A
							// date or icon index that fails to convert raises FormatException,
							// which the catch below reports with MsgBox, ending the pass with the
							// rows added so far.
							if (!(installDate.Contains(",") | installDate.Contains("/")))
							{
								installDate = new DateTime(Conversions.ToInteger(installDate.Substring(0, 4)), Conversions.ToInteger(installDate.Substring(4, 2)), Conversions.ToInteger(installDate.Substring(6, 2))).ToLongDateString();
								installDate = installDate.Remove(0, installDate.IndexOf(",") + 2);
							}
							else if (installDate.Contains("/"))
							{
								DateTime.TryParse(installDate, out var result);
								installDate = result.ToLongDateString();
								installDate = installDate.Remove(0, installDate.IndexOf(",") + 2);
							}
						}
						else
						{
							installDate = "";
						}
						string estimatedSize = (Array.IndexOf(valueNames, "EstimatedSize") == -1) ? "" : (string.Format("{0:N2}", Conversions.ToDouble(programKey.GetValue("EstimatedSize")) / 1024.0) + " MB");
						if (Array.IndexOf(valueNames, "DisplayIcon") != -1)
						{
							string displayIcon = programKey.GetValue("DisplayIcon").ToString();
							if (string.IsNullOrEmpty(displayIcon))
							{
								iconFound = false;
							}
							else if (displayIcon.Contains(","))
							{
								int iconIndex = Conversions.ToInteger(displayIcon.Substring(displayIcon.IndexOf(",") + 1));
								displayIcon = displayIcon.Substring(0, displayIcon.IndexOf(","));
								Icon icon = _Native.GetIcon(displayIcon, iconIndex);
								if (icon != null)
								{
									AddIcon(icon);
									iconFound = true;
								}
							}
							else
							{
								Icon icon = _Native.GetIcon(displayIcon);
								if (icon != null)
								{
									AddIcon(icon);
									iconFound = true;
								}
							}
						}
						string folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\" + publisher + "\\" + displayName;
						if (!iconFound)
						{
							iconFound = SearchFolder(folder, "*.exe", true);
						}
						if (!iconFound)
						{
							iconFound = SearchFolder(folder, "*.ico", true);
						}
						folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\" + displayName;
						if (!iconFound)
						{
							iconFound = SearchFolder(folder, "*.exe", true);
						}
						if (!iconFound)
						{
							iconFound = SearchFolder(folder, "*.ico", true);
						}
						if (subKeyName.StartsWith("{") & !iconFound)
						{
							folder = Environment.GetEnvironmentVariable("windir") + "\\Installer\\" + subKeyName;
							if (Directory.Exists(folder))
							{
								if (!iconFound)
								{
									iconFound = SearchFolder(folder, "*.exe", false);
								}
								if (!iconFound)
								{
									iconFound = SearchFolder(folder, "*.ico", false);
								}
								if (!iconFound)
								{
									iconFound = SearchFolder(folder, "*ArpIco*", false);
								}
							}
						}
						if (!iconFound)
						{
							AddBlankIcon();
						}
						ListViewItem listViewItem = ListViewPrograms.Items.Add(displayName, imageIndex);
						listViewItem.SubItems.Add(publisher);
						listViewItem.SubItems.Add(displayVersion);
						listViewItem.SubItems.Add(helpLink);
						listViewItem.SubItems.Add(helpTelephone);
						listViewItem.SubItems.Add(installDate);
						listViewItem.SubItems.Add(estimatedSize);
						listViewItem.SubItems.Add(imageIndex.ToString());
						imageIndex++;
					}
					// The count shown is imageIndex, which is the number of rows from both passes.
					labelNumberPrograms.Text = imageIndex.ToString() + " Items";
					ListViewPrograms.Sorting = SortOrder.Ascending;
					ListViewPrograms.Sort();
				}
			}
			catch (NullReferenceException ex)
			{
				Interaction.MsgBox(ex.Message);
			}
			catch (FormatException ex)
			{
				Interaction.MsgBox(ex.Message);
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error has occurred in the Installed Programs panel.\r\nThe system returned the following information:\r\nSource : " + ex.Source + "\r\nDescription: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				uninstallKey?.Close();
				programKey?.Close();
				// The wait form is closed here if it is still visible, whichever path was taken.
				if (SyroRex.My.MyProject.Forms.WaitForm.Visible)
				{
					SyroRex.My.MyProject.Forms.WaitForm.Close();
				}
			}
		}

		/// <summary>
		/// Shows the selected program in the Details group: the name, then each optional field with
		/// its caption only when the column holding it has text, then the large icon.
		/// </summary>
		private void ListViewPrograms_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			try
			{
				if (e.IsSelected)
				{
					int itemIndex = e.ItemIndex;
					LabelDisplayName.Text = ListViewPrograms.Items[itemIndex].Text;
					if (ListViewPrograms.Items[itemIndex].SubItems.Count > 1)
					{
						// Column 2 holds the version; an empty value hides both the caption and
						// the value label and clears the text.
						if (string.IsNullOrEmpty(ListViewPrograms.Items[itemIndex].SubItems[2].Text))
						{
							LabelDisplayVersionDesc.Visible = false;
							LabelDisplayVersion.Visible = false;
							LabelDisplayVersion.Text = "";
						}
						else
						{
							LabelDisplayVersionDesc.Visible = true;
							LabelDisplayVersion.Visible = true;
							LabelDisplayVersion.Text = ListViewPrograms.Items[itemIndex].SubItems[2].Text;
						}
					}
					if (ListViewPrograms.Items[itemIndex].SubItems.Count > 2)
					{
						// Column 3 holds the help link. The single space stored by the first pass
						// is not empty, so such rows show the caption with a blank link.
						if (string.IsNullOrEmpty(ListViewPrograms.Items[itemIndex].SubItems[3].Text))
						{
							LabelHelpLinkDesc.Visible = false;
							LinkLabelHelpLink.Visible = false;
							LinkLabelHelpLink.Text = "";
						}
						else
						{
							LabelHelpLinkDesc.Visible = true;
							LinkLabelHelpLink.Visible = true;
							LinkLabelHelpLink.Text = ListViewPrograms.Items[itemIndex].SubItems[3].Text;
						}
					}
					if (ListViewPrograms.Items[itemIndex].SubItems.Count > 3)
					{
						if (string.IsNullOrEmpty(ListViewPrograms.Items[itemIndex].SubItems[4].Text))
						{
							LabelHelpTelephoneDesc.Visible = false;
							LabelHelpTelephone.Visible = false;
							LabelHelpTelephone.Text = "";
						}
						else
						{
							LabelHelpTelephoneDesc.Visible = true;
							LabelHelpTelephone.Visible = true;
							LabelHelpTelephone.Text = ListViewPrograms.Items[itemIndex].SubItems[4].Text;
						}
					}
					if (ListViewPrograms.Items[itemIndex].SubItems.Count > 4)
					{
						if (string.IsNullOrEmpty(ListViewPrograms.Items[itemIndex].SubItems[5].Text))
						{
							LabelInstallDateDesc.Visible = false;
							LabelInstallDate.Visible = false;
							LabelInstallDate.Text = "";
						}
						else
						{
							LabelInstallDateDesc.Visible = true;
							LabelInstallDate.Visible = true;
							LabelInstallDate.Text = ListViewPrograms.Items[itemIndex].SubItems[5].Text;
						}
					}
					if (ListViewPrograms.Items[itemIndex].SubItems.Count > 5)
					{
						if (string.IsNullOrEmpty(ListViewPrograms.Items[itemIndex].SubItems[6].Text))
						{
							LabelEstSizeDesc.Visible = false;
							LabelEstimatedSize.Visible = false;
							LabelEstimatedSize.Text = "";
						}
						else
						{
							LabelEstSizeDesc.Visible = true;
							LabelEstimatedSize.Visible = true;
							LabelEstimatedSize.Text = ListViewPrograms.Items[itemIndex].SubItems[6].Text;
						}
					}
					// Stretch makes the 32x32 image fill the picture box.
					PictureBoxProgram.BackgroundImageLayout = ImageLayout.Stretch;
					if (ListViewPrograms.Items[itemIndex].SubItems.Count > 6)
					{
						// The icon is taken from LargeImageList by the number stored in column 7
						// when the row was added, which is the position of the image added for
						// that program.
						PictureBoxProgram.BackgroundImage = LargeImageList.Images[Conversions.ToInteger(ListViewPrograms.Items[itemIndex].SubItems[7].Text)];
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error has occurred in the Installed Programs ListView.\r\nThe system returned the following information:\r\nSource : " + ex.Source + "\r\nDescription: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Same as the process list's column click, and it shares _Ascending with it, but applies
		/// to the program list.
		/// </summary>
		private void ListViewPrograms_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (!_Ascending)
			{
				_Ascending = true;
			}
			else
			{
				_Ascending = false;
			}
			ListViewPrograms.ListViewItemSorter = new ListViewItemComparer(e.Column, _Ascending);
		}

		/// <summary>
		/// Adds the icon to both lists, so the two lists always hold the same number of images, one
		/// per listed program.
		/// </summary>
		private void AddIcon(Icon newIcon)
		{
			SmallImageList.Images.Add(newIcon);
			LargeImageList.Images.Add(newIcon);
		}

		private void AddBlankIcon()
		{
			// The same "Blank" resource goes into both lists, so the lists stay the same length.
			SmallImageList.Images.Add((Image)ResourceManager.GetObject("Blank"));
			LargeImageList.Images.Add((Image)ResourceManager.GetObject("Blank"));
		}

		/// <summary>
		/// Looks for the first file matching the pattern in folder, optionally in all subfolders,
		/// whose icon can be extracted; adds that icon to both image lists and returns true.
		/// Returns false when the folder does not exist or no file gives an icon.
		/// </summary>
		private bool SearchFolder(string folder, string searchPattern, bool searchSubDirs)
		{
			SearchOption searchOption = ((!searchSubDirs) ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories);
			if (Directory.Exists(folder))
			{
				// Directory.GetFiles collects every match before the loop starts. An error it
				// raises, such as for a subfolder that cannot be read, is not caught here and goes
				// to the caller.
				string[] files = Directory.GetFiles(folder, searchPattern, searchOption);
				foreach (string path in files)
				{
					// Paths longer than _MaxPath characters and names containing Adobe.ico or
					// GAC.exe are skipped. The first file that yields an icon wins.
					if (path.Contains("Adobe.ico") || path.Contains("GAC.exe") || path.Length > _MaxPath || !File.Exists(path))
					{
						continue;
					}
					Icon icon = _Native.GetIcon(path);
					if (icon != null)
					{
						AddIcon(icon);
						return true;
					}
				}
			}
			return false;
		}

		private void LinkLabelHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The link text itself is the file name passed to Process.Start; any failure to
				// launch it shows a fixed message.
				ProcessStartInfo startInfo = new ProcessStartInfo(LinkLabelHelpLink.Text)
				{
					WindowStyle = ProcessWindowStyle.Normal
				};
				System.Diagnostics.Process.Start(startInfo);
			}
			catch (Exception)
			{
				MessageBox.Show("Unable to open website.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Rebuilds the service list from all installed services, keeping those whose ServiceName
		/// contains any of the three uppercased filters. Contains is case-sensitive, so the
		/// uppercased filters are matched against the name as it is stored; empty filters match
		/// every service.
		/// </summary>
		public void ReadSvcs()
		{
			ServiceController[] services = ServiceController.GetServices();
			lvwServices.Items.Clear();
			try
			{
				foreach (ServiceController serviceController in services)
				{
					// With the SQL filters, a name such as "MSSQL$SQLEXPRESS" matches the first
					// filter, "MSSQLSERVER" matches the second, and a name containing "SQLB"
					// matches the third. The | operator evaluates all three tests for each
					// service.
					if (serviceController.ServiceName.Contains(strServiceFilter1.ToUpper()) | serviceController.ServiceName.Contains(strServiceFilter2.ToUpper()) | serviceController.ServiceName.Contains(strServiceFilter3.ToUpper()))
					{
						ListViewItem listViewItem = lvwServices.Items.Add(serviceController.DisplayName);
						listViewItem.SubItems.Add(serviceController.ServiceName);
						listViewItem.SubItems.Add(serviceController.Status.ToString());
						// A fourth value, the service type, is added after the State column; it
						// has no column header.
						listViewItem.SubItems.Add(serviceController.ServiceType.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Không tìm thấy Services theo bộ lọc.  Hãy chọn lại hoặc khởi động lại máy tính", "Thông báo: " + ex.Source);
			}
			// Rows are sorted after filling, and Start and Stop are disabled until a row is
			// clicked again; Restart is left as it was.
			lvwServices.Sorting = SortOrder.Ascending;
			lvwServices.Sort();
			cmdStart.Enabled = false;
			cmdStop.Enabled = false;
		}

		/// <summary>
		/// Enables the service buttons from the state text in column 2 of the first selected row.
		/// Stopped allows only Start, Running allows Stop and Restart, and any other state, such as
		/// StartPending or Paused, disables all three.
		/// </summary>
		private void lvwServices_Click(object sender, EventArgs e)
		{
			if (Operators.CompareString(lvwServices.SelectedItems[0].Text, "", false) != 0)
			{
				string status = lvwServices.SelectedItems[0].SubItems[2].Text;
				if (Operators.CompareString(status, "Stopped", false) == 0)
				{
					cmdStop.Enabled = false;
					cmdStart.Enabled = true;
					cmdRestart.Enabled = false;
				}
				else if (Operators.CompareString(status, "Running", false) == 0)
				{
					cmdStop.Enabled = true;
					cmdStart.Enabled = false;
					cmdRestart.Enabled = true;
				}
				else
				{
					cmdStop.Enabled = false;
					cmdStart.Enabled = false;
					cmdRestart.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Stops the service named in column 1 of the selected row, which holds the service name
		/// rather than the display name, then rebuilds the list.
		/// </summary>
		private void cmdStop_Click(object sender, EventArgs e)
		{
			if (Operators.CompareString(lvwServices.SelectedItems[0].Text, "", false) != 0)
			{
				StopService(lvwServices.SelectedItems[0].SubItems[1].Text);
			}
			ReadSvcs();
		}

		/// <summary>
		/// Finds the service again among all services by a case-insensitive name match, stops it
		/// and waits. The finally block then rebuilds the list whether or not the stop worked.
		/// </summary>
		public void StopService(string ServiceName)
		{
			ServiceController[] services = ServiceController.GetServices();
			try
			{
				foreach (ServiceController serviceController in services)
				{
					if (Operators.CompareString(Strings.UCase(serviceController.ServiceName), Strings.UCase(ServiceName), false) == 0)
					{
						serviceController.Stop();
						// WaitForStatus with no timeout blocks this thread until the service
						// reports Stopped, so the form does not respond in the meantime.
						serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Không thể Stop Services.  Thử bấm Refresh All và kiểm tra lại", "Thông báo: " + ex.Source);
			}
			finally
			{
				ReadSvcs();
			}
		}

		/// <summary>
		/// Works like StopService, but starts the matched service and waits for Running.
		/// </summary>
		public void StartService(string ServiceName)
		{
			ServiceController[] services = ServiceController.GetServices();
			try
			{
				foreach (ServiceController serviceController in services)
				{
					if (Operators.CompareString(Strings.UCase(serviceController.ServiceName), Strings.UCase(ServiceName), false) == 0)
					{
						serviceController.Start();
						serviceController.WaitForStatus(ServiceControllerStatus.Running);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Không thể Start Services.  Thử bấm Refresh All và kiểm tra lại", "Thông báo: " + ex.Source);
			}
			finally
			{
				ReadSvcs();
			}
		}

		/// <summary>
		/// Starts the service named in column 1 of the selected row, then rebuilds the list.
		/// </summary>
		private void cmdStart_Click(object sender, EventArgs e)
		{
			if (Operators.CompareString(lvwServices.SelectedItems[0].Text, "", false) != 0)
			{
				StartService(lvwServices.SelectedItems[0].SubItems[1].Text);
			}
			ReadSvcs();
		}

		/// <summary>
		/// Stops the matched service, waits for Stopped, then starts it and waits for Running. If
		/// the start fails after a successful stop, the message is shown and the service stays
		/// stopped.
		/// </summary>
		public void RestartService(string ServiceName)
		{
			ServiceController[] services = ServiceController.GetServices();
			try
			{
				foreach (ServiceController serviceController in services)
				{
					if (Operators.CompareString(Strings.UCase(serviceController.ServiceName), Strings.UCase(ServiceName), false) == 0)
					{
						serviceController.Stop();
						serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
						serviceController.Start();
						serviceController.WaitForStatus(ServiceControllerStatus.Running);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Không thể Restart Services.  Thử bấm Refresh All và kiểm tra lại", "Thông báo: " + ex.Source);
			}
			finally
			{
				ReadSvcs();
			}
		}

		/// <summary>
		/// Restarts the service named in column 1 of the selected row, then rebuilds the list.
		/// </summary>
		private void cmdRestart_Click(object sender, EventArgs e)
		{
			if (Operators.CompareString(lvwServices.SelectedItems[0].Text, "", false) != 0)
			{
				RestartService(lvwServices.SelectedItems[0].SubItems[1].Text);
			}
			ReadSvcs();
		}

		/// <summary>
		/// Rebuilds drives, services, processes and system info in that order; the installed
		/// programs list is left as it is.
		/// </summary>
		private void cmdRefresh_Click(object sender, EventArgs e)
		{
			GetVolumesInfo();
			ReadSvcs();
			ReadProcess();
			SysInfo();
		}

		/// <summary>
		/// Empty filters make every service match. ReadSvcs runs whether this button was checked or
		/// unchecked.
		/// </summary>
		private void rbAllServices_CheckedChanged(object sender, EventArgs e)
		{
			if (rbAllServices.Checked)
			{
				strServiceFilter1 = "";
				strServiceFilter2 = "";
				strServiceFilter3 = "";
			}
			ReadSvcs();
		}

		private void rbServicesSQL_CheckedChanged(object sender, EventArgs e)
		{
			if (rbServicesSQL.Checked)
			{
				// SQL Server service names: a named instance starts with MSSQL$, and the default
				// instance is MSSQLSERVER.
				strServiceFilter1 = "MSSQL$";
				strServiceFilter2 = "MSSQLSERVER";
				strServiceFilter3 = "SQLB";
			}
			ReadSvcs();
		}

		private void rbServicesDRAMEVIA_CheckedChanged(object sender, EventArgs e)
		{
			if (rbServicesDRAMEVIA.Checked)
			{
				strServiceFilter1 = "DRAMEVIA";
				strServiceFilter2 = "CUKCUK";
				strServiceFilter3 = "ACT";
			}
			ReadSvcs();
		}

		private void rbAllPrograms_CheckedChanged(object sender, EventArgs e)
		{
			if (rbAllPrograms.Checked)
			{
				// Empty filters list every program in both passes.
				strProgramFilter1 = "";
				strProgramFilter2 = "";
				InstalledPrograms();
			}
		}

		private void rbDotnetInstalled_CheckedChanged(object sender, EventArgs e)
		{
			if (rbDotnetInstalled.Checked)
			{
				// Both passes use the same filter, so on a 64-bit OS the .NET Framework entries
				// from both uninstall keys are listed together.
				strProgramFilter1 = "Microsoft .NET Framework";
				strProgramFilter2 = "Microsoft .NET Framework";
				InstalledPrograms();
			}
		}

		private void rbSQLInstalled_CheckedChanged(object sender, EventArgs e)
		{
			if (rbSQLInstalled.Checked)
			{
				strProgramFilter1 = "Microsoft SQL Server";
				strProgramFilter2 = "Microsoft SQL Server";
				InstalledPrograms();
			}
		}

		private void rbDRAMEVIAInstalled_CheckedChanged(object sender, EventArgs e)
		{
			if (rbDRAMEVIAInstalled.Checked)
			{
				strProgramFilter1 = "DRAMEVIA";
				strProgramFilter2 = "DRAMEVIA";
				InstalledPrograms();
			}
		}
	}
}
