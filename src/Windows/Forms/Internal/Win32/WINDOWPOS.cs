namespace AlraLios.Windows.Forms.Internal.Win32
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Sequential layout mirrors the native WINDOWPOS that WM_WINDOWPOSCHANGED points to.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct WINDOWPOS
	{
		[Flags]
		internal enum SWP : int
		{
			SWP_NOSIZE = 0x0001,
			SWP_NOMOVE = 0x0002,
			SWP_NOZORDER = 0x0004,
			SWP_SHOWWINDOW = 0x0040,
			SWP_HIDEWINDOW = 0x0080
		}

		public IntPtr hwnd;
		public IntPtr hwndInsertAfter;
		public int x;
		public int y;
		public int cx;
		public int cy;
		public SWP flags;
	}
}
