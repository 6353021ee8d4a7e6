using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;

namespace RegisterDrivers
{
    internal static class Program
    {
        [STAThread]
        // Log and take other precautions when critical failures happen.
        static void Main()
        {
            try
            {
                // Create log file and add global exception handling:
                Lorvator.Logging.Trace.CreateLogFileNameInCommonAppData("Installer - RegisterDrivers", 10);
                Lorvator.Logging.UnhandledExceptionManager.SetGlobalExceptionHandler();
                
                // The INF is looked up beside the executable, so the Drivers folder must ship next
                // to it whatever the working directory is.
                string path = Path.Combine(Application.StartupPath, @"Drivers\FTDIBUS.inf");

				// Null for the source media location and SPOST_PATH mean the INF's own folder is
				// recorded as where its files come from.
				bool success = NativeMethods.SetupCopyOEMInf(path, null, OemSourceMediaType.SPOST_PATH, OemCopyStyle.SP_COPY_NONE, null, 0, IntPtr.Zero, null);

				if (!success)
				{
                    // Get the last Win32 error, which should describe what happened.  
                    // For the most part we expect ERROR_FILE_EXISTS (80) to be returned since running
                    // the installer a second time will result in the files existing already.

					int lastWin32Error = Marshal.GetLastWin32Error();

					// Win32Exception turns the error code into the system's text for it, so the
					// user sees a readable reason.
					string message = new Win32Exception(lastWin32Error).ToString();
					Console.WriteLine(message);

					MessageBox.Show(message, "Register Drivers");
				}

				// The second INF is still registered when the first one fails, so a rerun does not
				// stop at an already-present file.
				path = Path.Combine(Application.StartupPath, @"Drivers\FTDIPORT.inf");

				success = NativeMethods.SetupCopyOEMInf(path, null, OemSourceMediaType.SPOST_PATH, OemCopyStyle.SP_COPY_NONE, null, 0, IntPtr.Zero, null);

				if (!success)
				{
                    // Get the last Win32 error, which should describe what happened.  
                    // For the most part we expect ERROR_FILE_EXISTS (80) to be returned since running
                    // the installer a second time will result in the files existing already.

					int lastWin32Error = Marshal.GetLastWin32Error();

					string message = new Win32Exception(lastWin32Error).ToString();
					Console.WriteLine(message);

					MessageBox.Show(message, "Register Drivers");
				}

			}
            catch (Exception ex)
            {
                // Failures here are only traced, never shown, unlike the setup errors above.
                Trace.WriteLine(ex.ToString());
            }
        }
    }
}
