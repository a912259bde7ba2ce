using System.Windows.Forms;

namespace SyroRex
{
	/// <summary>
	/// A small window shown while a long job keeps the interface busy.
	/// </summary>
	public class WaitForm : Form
	{
		private Label lblWait;

		public WaitForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Closes the form on WM_CLOSE as Windows does. Mono ignores WM_CLOSE on a modeless form
		/// while another form shown with ShowDialog is the active window, as frmMain and the
		/// tools it opens are.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const int WM_CLOSE = 0x0010;
			if (m.Msg == WM_CLOSE && ActiveForm != null && ActiveForm != this && ActiveForm.Modal)
			{
				Dispose();
				return;
			}
			base.WndProc(ref m);
		}

		private void InitializeComponent()
		{
			this.lblWait = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//lblWait
			//
			this.lblWait.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblWait.Name = "lblWait";
			this.lblWait.Text = "Đang xử lý, vui lòng chờ...";
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//WaitForm
			//
			this.ClientSize = new System.Drawing.Size(260, 60);
			this.ControlBox = false;
			this.Controls.Add(this.lblWait);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "WaitForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Vui lòng chờ";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
