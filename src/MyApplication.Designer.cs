namespace SyroRex
{
	using System.Diagnostics;

	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	
	
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
	internal partial class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public MyApplication() : 
				base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
			this.IsSingleInstance = false;
			this.EnableVisualStyles = true;
			this.SaveMySettingsOnExit = true;
			this.ShutdownStyle = global::Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		protected override void OnCreateMainForm() {
			this.MainForm = global::SyroRex.My.MyProject.Forms.frmLogin;
		}
	}
}
