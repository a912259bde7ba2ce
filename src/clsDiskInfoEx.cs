using System.Collections.Generic;
using System.Management;

namespace SyroRex
{
	/// <summary>
	/// Finds the physical disks under a volume through WMI.
	/// </summary>
	public class clsDiskInfoEx
	{
		/// <summary>
		/// The disks ("Disk #0") holding the partitions of the volume at rootDirectory, such as
		/// "C:\", joined by ", " when a mirror or span lies on several; empty when none does.
		/// </summary>
		public string GetPhysicalDiskParentFor(string rootDirectory)
		{
			string deviceID = rootDirectory.Length > 1 ? rootDirectory.TrimEnd('\\') : rootDirectory;
			List<string> disks = new List<string>();
			foreach (ManagementObject link in new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDiskToPartition").Get())
			{
				if (DeviceIDOf(link["Dependent"]) == deviceID)
				{
					string partition = DeviceIDOf(link["Antecedent"]);
					string disk = partition.Substring(0, partition.IndexOf(","));
					if (!disks.Contains(disk))
					{
						disks.Add(disk);
					}
				}
			}
			return string.Join(", ", disks);
		}

		/// <summary>
		/// The DeviceID key of a WMI object path such as
		/// \\PC\root\cimv2:Win32_LogicalDisk.DeviceID="C:".
		/// </summary>
		private static string DeviceIDOf(object path)
		{
			string text = path.ToString();
			int start = text.IndexOf("DeviceID=\"") + 10;
			return text.Substring(start, text.Length - start - 1);
		}
	}
}
