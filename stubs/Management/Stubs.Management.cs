// Stand-in for WMI (namespace System.Management), for builds off Windows, where Mono's
// ManagementObjectSearcher.Get() throws NotImplementedException. Only the members SyroRex
// calls: "SELECT * FROM <class>" for the classes it queries, each instance answered from this
// Linux machine (/proc, /sys, /etc). What the machine does not have is left null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
	public class ManagementObject
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public object this[string propertyName]
		{
			get
			{
				object value;
				return properties.TryGetValue(propertyName, out value) ? value : null;
			}
			set
			{
				properties[propertyName] = value;
			}
		}
	}

	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		private readonly List<ManagementObject> items;

		internal ManagementObjectCollection(List<ManagementObject> items)
		{
			this.items = items;
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public void Dispose()
		{
		}
	}

	public class ManagementObjectSearcher : IDisposable
	{
		private readonly string className;

		public ManagementObjectSearcher(string queryString)
		{
			className = queryString.Trim().Split(' ').Last();
		}

		public ManagementObjectCollection Get()
		{
			switch (className.ToLowerInvariant())
			{
				case "win32_computersystem":
					return new ManagementObjectCollection(new List<ManagementObject> { ComputerSystem() });
				case "win32_operatingsystem":
					return new ManagementObjectCollection(new List<ManagementObject> { OperatingSystem() });
				case "win32_processor":
					return new ManagementObjectCollection(Processors());
				case "win32_logicaldisktopartition":
					return new ManagementObjectCollection(LogicalDiskToPartition());
			}
			throw new ManagementException("Invalid class");
		}

		public void Dispose()
		{
		}

		private static ManagementObject ComputerSystem()
		{
			// A machine in a DNS domain is taken as joined to it; otherwise Windows reports its
			// workgroup, which for a machine without Samba is the default WORKGROUP.
			ManagementObject item = new ManagementObject();
			string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
			item["Name"] = Environment.MachineName;
			if (string.IsNullOrEmpty(domain) || domain == "(none)")
			{
				string workgroup = ReadSetting("/etc/samba/smb.conf", "workgroup", '=') ?? "WORKGROUP";
				item["Workgroup"] = workgroup;
				item["Domain"] = workgroup;
				item["PartOfDomain"] = false;
			}
			else
			{
				item["Domain"] = domain;
				item["PartOfDomain"] = true;
			}
			return item;
		}

		private static ManagementObject OperatingSystem()
		{
			ManagementObject item = new ManagementObject();
			string release = File.Exists("/proc/sys/kernel/osrelease") ? File.ReadAllText("/proc/sys/kernel/osrelease").Trim() : null;
			item["Caption"] = Unquote(ReadSetting("/etc/os-release", "PRETTY_NAME", '='));
			item["Version"] = release;
			item["BuildNumber"] = release;
			item["CSDVersion"] = null;
			item["OSArchitecture"] = Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
			// The base system's package list is written when the system is installed.
			const string baseFiles = "/var/lib/dpkg/info/base-files.list";
			if (File.Exists(baseFiles))
			{
				item["InstallDate"] = File.GetLastWriteTime(baseFiles).ToString("yyyyMMddHHmmss.ffffff") + "+000";
			}
			return item;
		}

		private static List<ManagementObject> Processors()
		{
			List<ManagementObject> items = new List<ManagementObject>();
			string physicalId = null;
			foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
			{
				string[] pair = line.Split(new[] { ':' }, 2);
				string key = pair[0].Trim();
				if (key == "physical id")
				{
					physicalId = pair[1].Trim();
				}
				else if (key == "model name" && !items.Any(cpu => (string)cpu["DeviceID"] == "CPU" + (physicalId ?? "0")))
				{
					ManagementObject item = new ManagementObject();
					item["DeviceID"] = "CPU" + (physicalId ?? "0");
					item["Name"] = pair[1].Trim();
					items.Add(item);
				}
			}
			return items;
		}

		/// <summary>
		/// One instance for each mounted block device partition, or for each disk under a
		/// device-mapper or RAID volume, linking the disk partition (Antecedent) to the mount
		/// point (Dependent). Disks are numbered in the order of /sys/block.
		/// </summary>
		private static List<ManagementObject> LogicalDiskToPartition()
		{
			List<ManagementObject> items = new List<ManagementObject>();
			string[] disks = Directory.Exists("/sys/block") ? Directory.GetDirectories("/sys/block").Select(Path.GetFileName).OrderBy(name => name).ToArray() : new string[0];
			string prefix = "\\\\" + Environment.MachineName + "\\root\\cimv2:";
			foreach (string line in File.ReadAllLines("/proc/mounts"))
			{
				string[] fields = line.Split(' ');
				if (!fields[0].StartsWith("/dev/"))
				{
					continue;
				}
				string device = Path.GetFileName(new FileInfo(fields[0]).FullName);
				string mountPoint = fields[1].Replace("\\040", " ");
				foreach (string partition in Members(device))
				{
					string disk = disks.FirstOrDefault(name => name == partition || Directory.Exists("/sys/block/" + name + "/" + partition));
					string number = ReadSetting("/sys/class/block/" + partition + "/partition", null, '=') ?? "1";
					ManagementObject item = new ManagementObject();
					item["Antecedent"] = prefix + "Win32_DiskPartition.DeviceID=\"Disk #" + Array.IndexOf(disks, disk) + ", Partition #" + (int.Parse(number) - 1) + "\"";
					item["Dependent"] = prefix + "Win32_LogicalDisk.DeviceID=\"" + mountPoint + "\"";
					items.Add(item);
				}
			}
			return items;
		}

		/// <summary>
		/// The partitions under a block device: its slaves for a mirror or span, else itself.
		/// </summary>
		private static IEnumerable<string> Members(string device)
		{
			string slaves = "/sys/class/block/" + device + "/slaves";
			if (Directory.Exists(slaves) && Directory.GetDirectories(slaves).Length > 0)
			{
				return Directory.GetDirectories(slaves).Select(Path.GetFileName).OrderBy(name => name);
			}
			return File.Exists("/sys/class/block/" + device + "/dev") ? new[] { device } : new string[0];
		}

		/// <summary>
		/// The value of "key=value" in a settings file, or the first line when key is null; null
		/// when the file or key is missing.
		/// </summary>
		private static string ReadSetting(string file, string key, char separator)
		{
			if (!File.Exists(file))
			{
				return null;
			}
			foreach (string line in File.ReadAllLines(file))
			{
				if (key == null)
				{
					return line.Trim();
				}
				string[] pair = line.Split(new[] { separator }, 2);
				if (pair.Length == 2 && pair[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
				{
					return pair[1].Trim();
				}
			}
			return null;
		}

		private static string Unquote(string text)
		{
			return text == null ? null : text.Trim('"');
		}
	}

	public class ManagementException : Exception
	{
		public ManagementException(string message) : base(message)
		{
		}
	}
}
