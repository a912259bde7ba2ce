using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace SyroRex
{
	/// <summary>
	/// Icons of files, for the installed programs list.
	/// </summary>
	public class NativeMethods
	{
		/// <summary>
		/// The icon that the shell shows for the file, or null when the file has none or does
		/// not exist.
		/// </summary>
		public Icon GetIcon(string file)
		{
			try
			{
				return File.Exists(file) ? Icon.ExtractAssociatedIcon(file) : null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// The icon at index in the file, or null. Off Windows, where shell32 is missing, the
		/// file's associated icon.
		/// </summary>
		public Icon GetIcon(string file, int index)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				return GetIcon(file);
			}
			IntPtr[] large = new IntPtr[1];
			if (ExtractIconEx(file, index, large, null, 1) == 0 || large[0] == IntPtr.Zero)
			{
				return null;
			}
			return Icon.FromHandle(large[0]);
		}

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		private static extern uint ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, uint nIcons);
	}
}
