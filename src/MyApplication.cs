/*
 * Starts the application framework with the command line on an STA thread.
 */
using System;

namespace SyroRex
{
	internal partial class MyApplication
	{
		[STAThread]
		internal static void Main(string[] args)
		{
			SyroRex.My.MyProject.Application.Run(args);
		}
	}
}
