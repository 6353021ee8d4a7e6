using System;

namespace Lorvator.Logging
{
	/// <summary>
	/// Traces exceptions that nothing catches, so they reach the log before the process ends.
	/// </summary>
	public static class UnhandledExceptionManager
	{
		public static void SetGlobalExceptionHandler()
		{
			AppDomain.CurrentDomain.UnhandledException += (sender, e) => System.Diagnostics.Trace.WriteLine(e.ExceptionObject.ToString());
		}
	}

}
