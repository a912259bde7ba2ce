/*
 * Lets the user pick a local file and send it to an FTP server on a BackgroundWorker while a
 * progress bar and percent label follow along. The Upload click validates the boxes, packs the
 * path and the form's fixed server settings into an UploadParameter and starts the worker. DoWork
 * streams the file in 8192-byte chunks and reports progress after each one, and RunWorkerCompleted
 * reports the outcome on the UI thread. Progress updates come from the worker thread, so they
 * reach the controls through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace SyroRex
{
    public partial class frmUploadFile : Form
    {
        public frmUploadFile()
        {
            InitializeComponent();
        }

        #region control's events

        private void btnBrowseFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                OpenFileDialog ofgFile = new OpenFileDialog();
                // CheckFileExists is a dialog option, true by default, that makes the dialog
                // reject names of missing files, so the test amounts to the user pressing OK;
                // Cancel leaves the box unchanged.
                if (ofgFile.ShowDialog() == DialogResult.OK && ofgFile.CheckFileExists)
                {
                    txtFileName.Text = ofgFile.FileName;
                }
            }
            catch (Exception ex)
            {
                CommonFunction.ShowExclamation(ex.Message);
            }

        }

        private Boolean ValidateData()
        {
            // Checks run in order and stop at the first failure, which shows a message, focuses
            // that box and returns false; CompareString with false compares ordinally, so only a
            // truly empty box fails here.
            if (Operators.CompareString(txtFileName.Text, string.Empty, false) == 0)
            {
                CommonFunction.ShowExclamation("Tên file không được để trống.");
                txtFileName.Focus();
                return false;
            }
            else if (!System.IO.File.Exists(txtFileName.Text))
            {
                CommonFunction.ShowExclamation("File không tồn tại.");
                txtFileName.Focus();
                return false;
            }
            else if (Operators.CompareString(txtEmail.Text, string.Empty, false) == 0)
            {
                CommonFunction.ShowExclamation("Email không được để trống.");
                txtEmail.Focus();
                return false;
            }

            return true;
        }

        private void btnUpload_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (ValidateData())
                {
                    // RunWorkerAsync throws InvalidOperationException while the worker is still
                    // busy, so a second click mid-upload lands in the catch below and only shows
                    // its message.
                    bgUpload.RunWorkerAsync(new UploadParameter(txtFileName.Text, strFTPServer, strFTPUserName, strFTPPassword));
                }
            }
            catch (Exception ex)
            {
                CommonFunction.ShowExclamation(ex.Message);
            }

        }
        /// <summary>
        /// Server base URL and login used for every upload; they are copied into the
        /// UploadParameter on each Upload click.
        /// </summary>
        string strFTPServer = "ftp://upload-server.example";
        string strFTPUserName = "<FTP_USERNAME>";
        string strFTPPassword = "<FTP_PASSWORD>";

        private void bgUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                UploadParameter param = (UploadParameter)e.Argument;

                int intReadline = 8192;
                string strFileName = Path.GetFileName(param.FilePath);
                // The target is the base URL plus the bare file name, so the local folders are
                // dropped: C:\data\a.xlsx goes to <base>/a.xlsx.
                FtpWebRequest ftpReq = (FtpWebRequest)WebRequest.Create(param.FTPUrl + "/" + strFileName);
                ftpReq.Credentials = new NetworkCredential(param.UserName, param.Password);

                ftpReq.KeepAlive = true;
                ftpReq.UseBinary = true;
                ftpReq.UsePassive = true;
                ftpReq.Method = WebRequestMethods.Ftp.UploadFile;

                using (FileStream fileStream = new FileStream(param.FilePath, FileMode.Open, FileAccess.Read))
                {
                    long fileSize = fileStream.Length;
                    long currentReadByte = 0;
                    int readLength = 0;
                    byte[] byteBuffer = new byte[intReadline];

                    Stream streamReq = ftpReq.GetRequestStream();
                    // readCycle is the chunk count, file size over 8192 rounded up using integer
                    // division, and div is the percentage each chunk adds. For 20000 bytes: 2 full
                    // chunks plus a remainder gives 3, about 33.33 each, showing 33, 67 and 100.
                    float readCycle = Convert.ToSingle(Interaction.IIf(fileSize % intReadline == 0, fileSize / intReadline, fileSize / intReadline + 1));
                    float div = 100.0f / readCycle;
                    float currentProgress = 0;
                    // The loop ends once bytes read reach the file length; an empty file never
                    // enters it, so the zero chunk count, which would make div infinite, is never
                    // used.
                    while (!(currentReadByte >= fileSize))
                    {
                        List<string> lstLog = new List<string>();
                        readLength = fileStream.Read(byteBuffer, 0, intReadline);
                        streamReq.Write(byteBuffer, 0, readLength);
                        currentReadByte += readLength;
                        currentProgress += div;
                        int intProgress = Convert.ToInt32(Math.Round(currentProgress));
                        // populate log info message
                        lstLog.Add(currentReadByte.ToString());
                        lstLog.Add(fileSize.ToString());
                        // update progress value
                        UpdateProgressValue(intProgress);
                    }
                    streamReq.Close();
                }

                // Set only after every chunk is written and the stream closed; an exception
                // earlier leaves Result null, which the completion handler treats as no success.
                e.Result = param;
            }
            catch (Exception ex)
            {
                CommonFunction.ShowExclamation(ex.Message);
            }

        }

        /// <summary>
        /// Creates each level of a slash-separated path under ftpAddress with one MakeDirectory
        /// request per cumulative prefix: for "a/b" it asks for &lt;ftpAddress&gt;/a, then
        /// &lt;ftpAddress&gt;/a/b. Any failure is rethrown and stops the remaining levels.
        /// </summary>
        private void MakeFTPDir(string ftpAddress, string pathToCreate, string login, string password)
        {
            FtpWebRequest ftpRequest = null;
            Stream ftpStream = null;
            string[] subDirs = pathToCreate.Split('/');

            string currentDir = ftpAddress;

            foreach (string subDir in subDirs)
            {
                try
                {
                    currentDir = currentDir + "/" + subDir;
                    ftpRequest = (FtpWebRequest)WebRequest.Create(currentDir);
                    ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
                    ftpRequest.UseBinary = true;
                    ftpRequest.Credentials = new NetworkCredential(login, password);
                    FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpStream = response.GetResponseStream();
                    ftpStream.Close();
                    response.Close();
                }

                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once the worker ends. A non-null Error means the worker threw.
        /// The worker sets Result only after the whole file is sent, so only then is success
        /// reported; a failure it caught was already shown.
        /// </summary>
        private void bgUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    CommonFunction.ShowExclamation(e.Error.Message);
                }
                else if (e.Result != null)
                {
                    CommonFunction.ShowInfomation("Upload thành công.");
                }
            }
            catch (Exception ex)
            {
                CommonFunction.ShowExclamation(ex.Message);
            }
        }
        #endregion

        #region Control protected function

        private void UpdateProgressValue(int value)
        {
            // The controls go by ref to the helpers and are written back through their properties;
            // the helpers never replace the reference, so the same control is reassigned. The
            // label shows the rounded percent, such as "33 %".
            ProgressBar progress = ProgressBarUpload;
            SetValueForProgress(ref progress, value);
            ProgressBarUpload = progress;
            Label label = lblPercent;
            SetValueForLabel(ref label, value + " %");
            lblPercent = label;
        }

        // Method to set the progress value - using this method the value
        // can be set from any thread safely by calling this using the Invoke method
        private delegate void SetValueProgressCallback(ref ProgressBar progress, int value);
        private void SetValueForProgress(ref ProgressBar progress, int value)
        {
            // On the worker thread InvokeRequired is true, and BeginInvoke queues SetValueProgress
            // on the UI thread without waiting, so the worker keeps sending while updates apply
            // later.
            if (progress.InvokeRequired)
            {
                // this method is called from an invoked thread
                // so call this method again via Invoke
                progress.BeginInvoke(new SetValueProgressCallback(SetValueProgress), progress, value);
            }
            else
            {
                // this method is called via invoke - so set the value directly
                progress.Value = value;
            }
        }
        private void SetValueProgress(ref ProgressBar progress, int value)
        {
            try
            {
                // Value must lie between the bar's Minimum and Maximum, 0 and 100 as the designer
                // leaves them; anything outside throws and is shown in a message box.
                progress.Value = value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // Method to set the text for the label - using this method the text
        // can be set from any thread safely by calling this using the Invoke method
        private delegate void SetValueLabelCallback(ref Label label, string value);
        private void SetValueForLabel(ref Label label, string value)
        {
            if (label.InvokeRequired)
            {
                // this method is called from an invoked thread
                // so call this method again via Invoke
                label.BeginInvoke(new SetValueLabelCallback(SetValueLabel), label, value);
            }
            else
            {
                // this method is called via invoke - so set the value directly
                label.Text = value;
            }
        }
        private void SetValueLabel(ref Label label, string value)
        {
            try
            {
                label.Text = value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        #endregion

        private void btnClose_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            Close();
        }
    }
}
