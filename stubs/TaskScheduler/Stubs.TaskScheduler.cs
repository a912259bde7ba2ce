// Stand-in for Windows Task Scheduler (namespace Microsoft.Win32.TaskScheduler), for builds
// off Windows, where the TaskScheduler package cannot reach the scheduler's COM service.
// Only the members SyroRex calls. RegisterTaskDefinition writes each task as a text file
// <name>.task into the folder that the environment variable TASKSCHEDULER_STUB_DIR names
// (default: the folder Tasks under the working directory).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Win32.TaskScheduler
{
	public class TaskService : IDisposable
	{
		public TaskFolder RootFolder { get; } = new TaskFolder();

		public TaskDefinition NewTask()
		{
			return new TaskDefinition();
		}

		public void Dispose()
		{
		}
	}

	public class TaskFolder
	{
		/// <summary>
		/// Returns nothing in this stub, while the library's RegisterTaskDefinition returns the
		/// registered Task; a second call with the same path overwrites the file.
		/// </summary>
		public void RegisterTaskDefinition(string path, TaskDefinition definition)
		{
			string folder = Environment.GetEnvironmentVariable("TASKSCHEDULER_STUB_DIR");
			if (string.IsNullOrEmpty(folder))
			{
				folder = Path.Combine(Environment.CurrentDirectory, "Tasks");
			}
			Directory.CreateDirectory(folder);
			StringBuilder text = new StringBuilder();
			text.AppendLine("Name: " + path);
			text.AppendLine("Author: " + definition.RegistrationInfo.Author);
			text.AppendLine("User: " + definition.Principal.UserId);
			text.AppendLine("Description: " + definition.RegistrationInfo.Description);
			foreach (Trigger trigger in definition.Triggers)
			{
				text.AppendLine(trigger.ToString());
			}
			foreach (ExecAction action in definition.Actions)
			{
				text.AppendLine("Action: " + action.Path + (action.Arguments == null ? "" : " " + action.Arguments));
			}
			File.WriteAllText(Path.Combine(folder, path + ".task"), text.ToString());
		}
	}

	public class TaskDefinition
	{
		public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();

		public TaskPrincipal Principal { get; } = new TaskPrincipal();

		public List<Trigger> Triggers { get; } = new List<Trigger>();

		public List<ExecAction> Actions { get; } = new List<ExecAction>();
	}

	public class RegistrationInfo
	{
		public string Author { get; set; }

		public string Description { get; set; }
	}

	public class TaskPrincipal
	{
		public string UserId { get; set; }
	}

	public abstract class Trigger
	{
		public DateTime StartBoundary { get; set; }
	}

	public class DailyTrigger : Trigger
	{
		public short DaysInterval { get; set; }

		public DailyTrigger(short daysInterval)
		{
			DaysInterval = daysInterval;
		}

		public override string ToString()
		{
			return "Trigger: every " + DaysInterval + " day(s) at " + StartBoundary.ToString("HH:mm") + " from " + StartBoundary.ToString("yyyy-MM-dd");
		}
	}

	public class ExecAction
	{
		public string Path { get; }

		public string Arguments { get; }

		/// <summary>
		/// The workingDirectory argument is ignored and stored nowhere here, unlike the library's
		/// ExecAction, which keeps it in WorkingDirectory.
		/// </summary>
		public ExecAction(string path, string arguments, string workingDirectory)
		{
			Path = path;
			Arguments = arguments;
		}
	}
}
