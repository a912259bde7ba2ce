/*
 * A password dialog that guards the main window. The login button, or Enter in the password box,
 * hashes the trimmed input with MD5 and compares the lowercase hex digest with a fixed value. On a
 * match, the dialog hides, shows a new frmMain modally, and closes once that window returns. Each
 * mismatch increments dem and shows a warning, and the third failure closes the dialog. Event
 * handlers are attached through the control property setters during InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Security.Cryptography;
using SyroRex.My;

namespace SyroRex
{
	[DesignerGenerated()]
	public class frmLogin : Form
	{
		private IContainer components;

		Label _Label1;
		
		internal virtual Label Label1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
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
		
		TextBox _txtPassword;
		
		internal virtual TextBox txtPassword
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtPassword;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Unsubscribing from the old control before the swap keeps the handler on exactly
				// one text box; the same pattern is used for both buttons.
				KeyEventHandler handler = new KeyEventHandler(this.txtPassword_KeyDown);
				if (_txtPassword != null)
				{
					_txtPassword.KeyDown -= handler;
				}
				_txtPassword = value;
				if (_txtPassword != null)
				{
					_txtPassword.KeyDown += handler;
				}
			}
		}
		
		Button _btnCancel;
		
		internal virtual Button btnCancel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.btnCancel_Click);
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
		
		Button _btnLogin;
		
		internal virtual Button btnLogin
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnLogin;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.btnLogin_Click);
				if (_btnLogin != null)
				{
					_btnLogin.Click -= handler;
				}
				_btnLogin = value;
				if (_btnLogin != null)
				{
					_btnLogin.Click += handler;
				}
			}
		}

		/// <summary>
		/// Failed attempt count; it is only ever incremented.
		/// </summary>
		public int dem;
		[System.Diagnostics.DebuggerNonUserCode()]
		public frmLogin() : base()
		{
			Load += new EventHandler(this.frmLogin_Load);
			InitializeComponent();
		}

		[System.Diagnostics.DebuggerNonUserCode()]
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

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnLogin = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(108, 38);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(230, 20);
			this.txtPassword.TabIndex = 14;
			this.txtPassword.UseSystemPasswordChar = true;
			this.txtPassword.WordWrap = false;
			//
			//btnCancel
			//
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(254, 77);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 25);
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Text = "Hủy bỏ";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//btnLogin
			//
			this.btnLogin.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnLogin.Location = new System.Drawing.Point(108, 77);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(84, 25);
			this.btnLogin.TabIndex = 18;
			this.btnLogin.Text = "Đồng ý";
			this.btnLogin.UseVisualStyleBackColor = true;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
			this.Label1.Location = new System.Drawing.Point(25, 40);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(59, 15);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Mật khẩu";
			//
			//frmLogin
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(362, 110);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnLogin);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.Label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Đăng nhập";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public static byte[] encryptData(string data)
		{
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			UTF8Encoding utf8 = new UTF8Encoding();
			byte[] result = md5.ComputeHash(utf8.GetBytes(data));
			return result;
		}

		public static string md5(string data)
		{
			// BitConverter gives dash-separated uppercase pairs, for example "0A-FF", which
			// becomes "0aff", so a full digest is 32 lowercase hex characters.
			string md5result = BitConverter.ToString(encryptData(data)).Replace("-", "").ToLower();
			return md5result;
		}

		private void frmLogin_Load(object sender, EventArgs e)
		{
			// The title is the main form's title followed by the four-part assembly version,
			// major.minor.build.revision.
			Text = MyProject.Forms.frmMain.Text + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			// Surrounding spaces are ignored, and the ordinal compare returns 0 only on an exact
			// match.
			string pass = md5(txtPassword.Text.Trim());
			if (Operators.CompareString(pass,"6344ae6b48811c0fa2db609fff8f21dc",false) == 0)
			{
				// ShowDialog blocks until the main window closes, and only then is the hidden
				// login dialog closed.
				this.Hide();
                frmMain fMain = new frmMain();
                fMain.ShowDialog();
				Close();
			}
			else
			{
				dem = checked(dem + 1);
				// An empty entry still counts as a failed attempt and only changes the message
				// shown.
				if (Operators.CompareString(txtPassword.Text.Trim().ToString(), "", false) == 0)
				{
					CommonFunction.ShowExclamation("Bạn chưa nhập Mật khẩu!");
				}
				else
				{
					CommonFunction.ShowExclamation("Bạn đã nhập sai lần thứ [" + dem.ToString() + "]. Bạn cần nhập vào đúng Mật khẩu!");
				}

				// After the third failure, whether empty or wrong, the dialog shows a final
				// message and closes.
				if (dem >= 3)
				{
					CommonFunction.ShowExclamation("Nếu bạn không phải là nhân viên của DRAMEVIA.\r\nVui lòng không sử dụng Tool này.\r\nThank you!");
					Close();
				}
			}
		}

		private void txtPassword_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter reuses the button handler, passing the key event arguments as plain EventArgs.
			if (e.KeyCode == Keys.Return)
			{
				btnLogin_Click(sender, e);
			}
		}
	}
}
