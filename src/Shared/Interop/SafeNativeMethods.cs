/*
 * Declares P/Invoke entry points into comdlg32 and user32 for common-dialog error codes,
 * registered window messages, window placement, window text length, system metrics and image
 * copying. Callers use the public externs directly, but image copying goes through the CopyImage
 * wrapper, which hands each returned handle to NativeMethodsWindows.HandleCollector under the GDI
 * category.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.Shared;

namespace AlraLios.Shared.Interop
{
	/// <summary>
	/// Skips the runtime's code-access security stack walk on every call into these unmanaged
	/// functions.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal class SafeNativeMethods 
	{

		[DllImport("comdlg32.dll", CharSet=CharSet.Auto, SetLastError=true, ExactSpelling=true)]
		public static extern int CommDlgExtendedError();

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true, BestFitMapping=false)]
		public static extern int RegisterWindowMessage(string Message);

		
		[DllImport("user32.dll", EntryPoint="CopyImage", CharSet=CharSet.Auto, ExactSpelling=true)]		
		static extern IntPtr IntCopyImage(IntPtr hImage, int uType, int cxDesired, int cyDesired, int  fuFlags);


		[DllImport("user32.dll", EntryPoint="SetWindowPos", CharSet=CharSet.Auto, ExactSpelling=true)]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndPredecessor, 
											  int x, int y, int width, int height, int flags);

		[DllImport("user32.dll", EntryPoint="GetWindowTextLength", CharSet=CharSet.Auto)]
		public static extern int GetWindowTextLength(IntPtr hWnd);

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		public static extern int SystemParametersInfo(int uAction, uint uParam, ref NativeMethodsWindows.NONCLIENTMETRICS lpvParam, int fuWinIni);
		public static IntPtr CopyImage(IntPtr hSource, int type, int width, int height, int flags) 
		{
			// The raw handle from user32 is counted by the collector before the caller receives
			// it.
			return NativeMethodsWindows.HandleCollector.Add(IntCopyImage(hSource, type, width , height, flags), NativeMethodsWindows.CommonHandles.GDI);
		}

	}
}
