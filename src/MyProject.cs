using System.Windows.Forms;

namespace SyroRex.My
{
	/// <summary>
	/// The My objects that the forms use: the application object and the default instance of
	/// each form, made anew once the previous one is disposed.
	/// </summary>
	internal static class MyProject
	{
		private static MyApplication m_Application;

		private static readonly MyForms m_Forms = new MyForms();

		internal static MyApplication Application
		{
			get
			{
				if (m_Application == null)
				{
					m_Application = new MyApplication();
				}
				return m_Application;
			}
		}

		internal static MyForms Forms
		{
			get
			{
				return m_Forms;
			}
		}

		internal sealed class MyForms
		{
			private frmLogin m_frmLogin;

			private frmMain m_frmMain;

			private WaitForm m_WaitForm;

			public frmLogin frmLogin
			{
				get
				{
					return Create(ref m_frmLogin);
				}
			}

			public frmMain frmMain
			{
				get
				{
					return Create(ref m_frmMain);
				}
			}

			public WaitForm WaitForm
			{
				get
				{
					return Create(ref m_WaitForm);
				}
			}

			private static T Create<T>(ref T instance) where T : Form, new()
			{
				if (instance == null || instance.IsDisposed)
				{
					instance = new T();
				}
				return instance;
			}
		}
	}
}
