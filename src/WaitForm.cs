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
