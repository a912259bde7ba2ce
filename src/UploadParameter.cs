/*
 * Carries the local file path, FTP base URL, user name and password for one upload as a single
 * object, so they fit BackgroundWorker's one argument slot; the worker reads it and returns the
 * same object as its result.
 */
namespace SyroRex
{
    public class UploadParameter
    {
        #region varialbles
        private string m_FilePath;
        private string m_FTPUrl;
        private string m_UserName;
        private string m_Password;
        #endregion

        #region properties
        public string FilePath
        {
            get
            {
                return m_FilePath;
            }
            set
            {
                m_FilePath = value;
            }
        }

        public string FTPUrl
        {
            get
            {
                return m_FTPUrl;
            }
            set
            {
                m_FTPUrl = value;
            }
        }
        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                m_UserName = value;
            }
        }
        public string Password
        {
            get
            {
                return m_Password;
            }
            set
            {
                m_Password = value;
            }
        }
        #endregion

        /// <summary>
        /// Stores the four values exactly as given; nothing checks for null or empty strings, so
        /// those surface only when the upload uses them.
        /// </summary>
        public UploadParameter(string strFilePath, string strFTPUrl, string strUserName, string strPassword)
        {
            m_FilePath = strFilePath;
            m_FTPUrl = strFTPUrl;
            m_UserName = strUserName;
            m_Password = strPassword;
        }
    }
}
