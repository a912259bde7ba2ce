/*
 * Checks frmLogin's title and its password attempts. A blank password warns, but it still counts
 * as a try, so the first wrong password is reported as attempt 2. The third failure adds a closing
 * message and disposes the form.
 */
using System.Reflection;
using SyroRex.My;
using Xunit;

namespace SyroRex.Tests
{
	public class LoginTests
	{
		[Fact]
		public void ShowsTitleAndVersionWarnsOnEachFailureAndClosesOnTheThird()
		{
			using (Dialogs dialogs = new Dialogs())
			{
				frmLogin login = new frmLogin();
				login.Show();
				// The title is frmMain's text, a space, then the assembly version.
				Assert.Equal(MyProject.Forms.frmMain.Text + " " + Assembly.GetAssembly(typeof(frmLogin)).GetName().Version, login.Text);

				login.txtPassword.Text = "   ";
				login.btnLogin.PerformClick();
				login.txtPassword.Text = "sai";
				login.btnLogin.PerformClick();
				Assert.False(login.IsDisposed);
				login.btnLogin.PerformClick();

				Assert.Equal(new[]
				{
					"Bạn chưa nhập Mật khẩu!",
					"Bạn đã nhập sai lần thứ [2]. Bạn cần nhập vào đúng Mật khẩu!",
					"Bạn đã nhập sai lần thứ [3]. Bạn cần nhập vào đúng Mật khẩu!",
					"Nếu bạn không phải là nhân viên của DRAMEVIA.\r\nVui lòng không sử dụng Tool này.\r\nThank you!"
				}, dialogs.Messages);
				Assert.True(login.IsDisposed);
			}
		}
	}
}
