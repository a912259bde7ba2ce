/*
 * Collects machine, runtime and account facts into public fields. Fields set at construction are
 * ready at once; the rest keep their defaults (an empty string, false or today's date) until
 * Initialize is called with their enum value. Each call fills only its own group, so the two
 * values can be requested in either order or just once.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;

namespace SyroRex
{
	/// <summary>
	/// Facts about this computer. The machine, user and framework values hold from
	/// construction; the rest are read by Initialize.
	/// </summary>
	public class InformationClass
	{
		public enum Initializers
		{
			GetServiceInfo,
			GetCpuInfo
		}

		public string OSMachineName = Environment.MachineName;

		public string OSUserName = Environment.UserName;

		public bool OSIs64Bit = Environment.Is64BitOperatingSystem;

		/// <summary>
		/// The runtime reports a form like v4.0.30319, and trimming the leading v leaves 4.0.30319.
		/// </summary>
		public string NetFrameworkVersion = RuntimeEnvironment.GetSystemVersion().TrimStart('v');

		public string ClrVersion = Environment.Version.ToString();

		/// <summary>
		/// When the key or the SP value is absent, this reads as an empty string rather than null.
		/// </summary>
		public string ClrServicePack = Convert.ToString(Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", "SP", ""));

		public bool UserIsAdministrator;

		public string CpuName = "";

		public PlatformID OSPlatform = Environment.OSVersion.Platform;

		public string OSShortVersion = Environment.OSVersion.Version.Major + "." + Environment.OSVersion.Version.Minor;

		public string OSBuild = Environment.OSVersion.Version.Build.ToString();

		public string OSServicePack = Environment.OSVersion.ServicePack;

		public string OSFullName = "";

		/// <summary>
		/// Holds today's date unless Initialize finds an install date.
		/// </summary>
		public DateTime OSInstallDate = DateTime.Today;

		public string MemTotalPhysical = "";

		public string MemAvailPhysical = "";

		public void Initialize(Initializers initializer)
		{
			switch (initializer)
			{
				case Initializers.GetServiceInfo:
					UserIsAdministrator = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
					break;
				case Initializers.GetCpuInfo:
					// With several processors each pass overwrites CpuName, so the last one
					// reported wins.
					foreach (ManagementObject processor in new ManagementObjectSearcher("SELECT * FROM Win32_Processor").Get())
					{
						CpuName = Convert.ToString(processor["Name"]);
					}
					foreach (ManagementObject system in new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem").Get())
					{
						OSFullName = Convert.ToString(system["Caption"]);
						if (system["InstallDate"] != null)
						{
							// WMI dates read yyyyMMddHHmmss.ffffff+UUU.
							OSInstallDate = DateTime.ParseExact(system["InstallDate"].ToString().Substring(0, 14), "yyyyMMddHHmmss", null);
						}
					}
					ComputerInfo computerInfo = new ComputerInfo();
					// Bytes divided by 1,048,576 give megabytes, rounded and grouped by the
					// current culture; for example, 8,589,934,592 bytes becomes 8,192 MB.
					MemTotalPhysical = (computerInfo.TotalPhysicalMemory / 1048576.0).ToString("N0") + " MB";
					MemAvailPhysical = (computerInfo.AvailablePhysicalMemory / 1048576.0).ToString("N0") + " MB";
					break;
			}
		}
	}
}
