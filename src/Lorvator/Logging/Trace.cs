using System;
using System.IO;
using System.Linq;

namespace Lorvator.Logging
{
	/// <summary>
	/// Sends System.Diagnostics.Trace output to a new log file for each run, under the common
	/// application data folder, keeping the newest logs.
	/// </summary>
	public static class Trace
	{
		public static void CreateLogFileNameInCommonAppData(string name, int maxLogFiles)
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), name);
			Directory.CreateDirectory(folder);

			// Names are times, so the oldest sort last; one place is left for this run's file.
			foreach (string old in Directory.GetFiles(folder, "*.log").OrderByDescending(f => f, StringComparer.Ordinal).Skip(maxLogFiles - 1))
			{
				File.Delete(old);
			}

			string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".log");
			System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(file));
			System.Diagnostics.Trace.AutoFlush = true;
		}
	}

}
