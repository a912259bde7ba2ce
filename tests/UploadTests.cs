/*
 * Tests the FTP upload form. A click checks the file name, then whether the file exists, then the
 * email, and only then uploads on a BackgroundWorker. Server.Pump keeps the message loop running
 * until the worker reports back. The sent bytes are then compared with the file the stub received.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SyroRex.Tests
{
	public class UploadTests
	{
		[Fact]
		public void SendsTheFileToTheFtpServerWithItsProgress()
		{
			string file = Path.Combine(Path.GetTempPath(), "upload-" + Guid.NewGuid().ToString("N") + ".bin");
			byte[] data = new byte[300 * 1024];
			// Seeded with 7 so every run sends the same bytes.
			new Random(7).NextBytes(data);
			File.WriteAllBytes(file, data);
			using (Dialogs dialogs = new Dialogs())
			using (frmUploadFile form = new frmUploadFile())
			{
				form.Show();
				form.txtFileName.Text = file;
				form.txtEmail.Text = "kythuat@example.com";
				form.btnUpload.PerformClick();
				// The upload runs in the background; pumping waits until its result message
				// arrives.
				Server.Pump(() => dialogs.Messages.Count > 0);
				Assert.Equal(new[] { "Upload thành công." }, dialogs.Messages);
				Assert.Equal(100, form.ProgressBarUpload.Value);
				Assert.Equal("100 %", Members.Get<System.Windows.Forms.Label>(form, "lblPercent").Text);
			}
			// The stub stores received files in an ftp folder beside the services stub directory,
			// under the same file name.
			string received = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("SERVICES_STUB_DIR")), "ftp", Path.GetFileName(file));
			Assert.Equal(data, File.ReadAllBytes(received));
		}

		[Fact]
		public void ChecksTheFileNameThenTheFileThenTheEmailAndShowsAFailedUpload()
		{
			using (Dialogs dialogs = new Dialogs())
			using (frmUploadFile form = new frmUploadFile())
			{
				form.Show();
				form.btnUpload.PerformClick();
				form.txtFileName.Text = "/no/such/file.bak";
				form.btnUpload.PerformClick();
				// The test assembly surely exists, so this click gets past the file check and
				// stops at the missing email.
				form.txtFileName.Text = typeof(UploadTests).Assembly.Location;
				form.btnUpload.PerformClick();
				Assert.Equal(new[] { "Tên file không được để trống.", "File không tồn tại.", "Email không được để trống." }, dialogs.Messages);

				// A server that refuses the connection.
				typeof(frmUploadFile).GetField("strFTPServer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, "ftp://localhost:1");
				form.txtEmail.Text = "kythuat@example.com";
				form.btnUpload.PerformClick();
				// Waits for the worker to finish too, so no message can arrive after the count is
				// asserted.
				Server.Pump(() => dialogs.Messages.Count > 3 && !Members.Get<System.ComponentModel.BackgroundWorker>(form, "bgUpload").IsBusy);
				Assert.Equal(4, dialogs.Messages.Count);
				Assert.DoesNotContain("Upload thành công.", dialogs.Messages);
			}
		}
	}
}
