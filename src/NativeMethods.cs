/*
 * Declares the SetupAPI call that copies a driver INF into Windows' OEM INF store, reached through
 * platform invoke.
 */
using System;
using System.Runtime.InteropServices;

namespace RegisterDrivers
{
	/// <summary>
	/// SetupAPI functions the program calls.
	/// </summary>
	static class NativeMethods
	{
		/// <summary>
		/// SetLastError keeps the Win32 error readable with Marshal.GetLastWin32Error when the call
		/// returns false.
		/// </summary>
		[DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool SetupCopyOEMInf(string SourceInfFileName, string OEMSourceMediaLocation, OemSourceMediaType OEMSourceMediaType, OemCopyStyle CopyStyle, string DestinationInfFileName, int DestinationInfFileNameSize, IntPtr RequiredSize, string DestinationInfFileNameComponent);
	}

}
