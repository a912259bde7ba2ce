// Stand-in for the Windows Service Control Manager (namespace System.ServiceProcess), for
// builds off Windows, where Mono's ServiceController throws NotImplementedException.
// Only the members SyroRex calls. A service is a file <ServiceName>.service in the folder that
// the environment variable SERVICES_STUB_DIR names (default /var/lib/services-stub), with the
// lines "DisplayName=..." and "Command=..." (a shell command line). Start runs the command in
// the background and keeps its process id in <ServiceName>.pid; Stop ends that process group.
// Status is Running while the process lives and Stopped otherwise.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		StartPending = 2,
		StopPending = 3,
		Running = 4,
		ContinuePending = 5,
		PausePending = 6,
		Paused = 7
	}

	[Flags]
	public enum ServiceType
	{
		KernelDriver = 1,
		FileSystemDriver = 2,
		Adapter = 4,
		RecognizerDriver = 8,
		Win32OwnProcess = 16,
		Win32ShareProcess = 32,
		InteractiveProcess = 256
	}

	public class ServiceController : IDisposable
	{
		private readonly Dictionary<string, string> definition;

		public ServiceController(string name)
		{
			string file = Path.Combine(Folder, name + ".service");
			if (!File.Exists(file))
			{
				throw new InvalidOperationException("Service " + name + " was not found on computer '.'.");
			}
			ServiceName = name;
			definition = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(file))
			{
				int equals = line.IndexOf('=');
				if (equals > 0)
				{
					definition[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
				}
			}
		}

		private static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("SERVICES_STUB_DIR");
				return string.IsNullOrEmpty(folder) ? "/var/lib/services-stub" : folder;
			}
		}

		private string PidFile
		{
			get
			{
				return Path.Combine(Folder, ServiceName + ".pid");
			}
		}

		public string ServiceName { get; }

		public string DisplayName
		{
			get
			{
				string name;
				return definition.TryGetValue("DisplayName", out name) ? name : ServiceName;
			}
		}

		public ServiceType ServiceType
		{
			get
			{
				return ServiceType.Win32OwnProcess;
			}
		}

		public ServiceControllerStatus Status
		{
			get
			{
				return RunningProcessId() > 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
			}
		}

		public static ServiceController[] GetServices()
		{
			List<ServiceController> services = new List<ServiceController>();
			if (Directory.Exists(Folder))
			{
				foreach (string file in Directory.GetFiles(Folder, "*.service"))
				{
					services.Add(new ServiceController(Path.GetFileNameWithoutExtension(file)));
				}
			}
			return services.ToArray();
		}

		public void Start()
		{
			if (Status == ServiceControllerStatus.Running)
			{
				throw new InvalidOperationException("An instance of the service is already running.");
			}
			string command = definition["Command"].Replace("\\", "\\\\").Replace("\"", "\\\"");
			ProcessStartInfo startInfo = new ProcessStartInfo("setsid", "/bin/sh -c \"" + command + "\"");
			startInfo.UseShellExecute = false;
			using (Process process = Process.Start(startInfo))
			{
				File.WriteAllText(PidFile, process.Id.ToString());
			}
		}

		public void Stop()
		{
			int pid = RunningProcessId();
			if (pid <= 0)
			{
				throw new InvalidOperationException("The service has not been started.");
			}
			Process.Start("kill", "-TERM -- -" + pid).WaitForExit();
		}

		public void WaitForStatus(ServiceControllerStatus desiredStatus)
		{
			while (Status != desiredStatus)
			{
				Thread.Sleep(250);
			}
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// The id of the service's process while it lives (not a zombie), else 0.
		/// </summary>
		private int RunningProcessId()
		{
			int pid;
			if (!File.Exists(PidFile) || !int.TryParse(File.ReadAllText(PidFile).Trim(), out pid))
			{
				return 0;
			}
			string stat = "/proc/" + pid + "/stat";
			if (!File.Exists(stat))
			{
				return 0;
			}
			string text = File.ReadAllText(stat);
			return text.Substring(text.LastIndexOf(')') + 2, 1) == "Z" ? 0 : pid;
		}
	}
}
