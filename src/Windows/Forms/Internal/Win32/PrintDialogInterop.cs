namespace AlraLios.Windows.Forms.Internal.Win32
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Window messages the print dialog and its property page use.
	/// </summary>
	internal enum WindowsMessages : int
	{
		WM_NOTIFY = 0x004E,
		WM_INITDIALOG = 0x0110,
		WM_USER = 0x0400,
		/// <summary>
		/// 0x0400 + 104 = 0x0468; it tells the property sheet that the page has changes.
		/// </summary>
		PSM_CHANGED = WM_USER + 104
	}

	/// <summary>
	/// Styles are combined with bitwise OR, as used for a dialog template.
	/// </summary>
	[Flags]
	internal enum WindowStyles : uint
	{
		DS_3DLOOK = 0x0004,
		DS_NOIDLEMSG = 0x0100,
		DS_CONTROL = 0x0400,
		WS_CLIPSIBLINGS = 0x04000000,
		WS_CHILD = 0x40000000
	}

	[Flags]
	internal enum ExtendedWindowsStyles : uint
	{
		WS_EX_NOPARENTNOTIFY = 0x00000004,
		WS_EX_CONTROLPARENT = 0x00010000
	}

	/// <summary>
	/// Sequential layout mirrors the native PRINTDLGEX; a class so that the dialog's results come
	/// back in the same object.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	internal class PRINTDLGEX
	{
		[Flags]
		public enum PRINTDLGEXFlags : int
		{
			PD_ALLPAGES = 0x00000000,
			PD_SELECTION = 0x00000001,
			PD_PAGENUMS = 0x00000002,
			PD_NOSELECTION = 0x00000004,
			PD_NOPAGENUMS = 0x00000008,
			PD_COLLATE = 0x00000010,
			PD_PRINTTOFILE = 0x00000020,
			PD_DISABLEPRINTTOFILE = 0x00080000,
			PD_CURRENTPAGE = 0x00400000,
			PD_NOCURRENTPAGE = 0x00800000
		}

		public enum PRINTDLGEXResult : int
		{
			PD_RESULT_CANCEL = 0,
			PD_RESULT_PRINT = 1,
			PD_RESULT_APPLY = 2
		}

		/// <summary>
		/// The size is taken from this managed layout. Adding, removing or reordering fields
		/// changes it and must still match the native structure.
		/// </summary>
		public int lStructSize = Marshal.SizeOf(typeof(PRINTDLGEX));
		public IntPtr hwndOwner;
		public IntPtr hDevMode;
		public IntPtr hDevNames;
		public IntPtr hDC;
		public PRINTDLGEXFlags Flags;
		public int Flags2;
		public int ExclusionFlags;
		/// <summary>
		/// nPageRanges is how many entries are filled in; nMaxPageRanges is how many fit in the
		/// memory pageRanges points to.
		/// </summary>
		public int nPageRanges;
		public int nMaxPageRanges;
		/// <summary>
		/// Points to native memory holding PRINTPAGERANGE entries, not to a managed array.
		/// </summary>
		public IntPtr pageRanges;
		public int nMinPage;
		public int nMaxPage;
		public int nCopies;
		public IntPtr hInstance;
		/// <summary>
		/// With CharSet.Auto this string is marshalled as Unicode on NT-based Windows.
		/// </summary>
		public string lpPrintTemplateName;
		/// <summary>
		/// Passed as a COM IUnknown so the dialog can query the callback object for its interfaces.
		/// </summary>
		[MarshalAs(UnmanagedType.IUnknown)]
		public object lpCallback;
		public int nPropertyPages;
		public IntPtr lphPropertyPages;
		public int nStartPage;
		/// <summary>
		/// Tells Print apart from Apply; the function result alone does not.
		/// </summary>
		public PRINTDLGEXResult dwResultAction;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal class PRINTPAGERANGE
	{
		public int nFromPage;
		public int nToPage;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal class NMHDR
	{
		public IntPtr hwndFrom;
		public IntPtr idFrom;
		public uint code;
	}

	/// <summary>
	/// Sequential layout mirrors the native PROPSHEETPAGE.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	internal class PROPSHEETPAGE
	{
		[Flags]
		public enum PROPSHEETPAGEFlags : int
		{
			PSP_DLGINDIRECT = 0x00000001,
			PSP_USETITLE = 0x00000008,
			PSP_PREMATURE = 0x00000400
		}

		/// <summary>
		/// As with PRINTDLGEX, the size must follow this managed layout.
		/// </summary>
		public int dwSize = Marshal.SizeOf(typeof(PROPSHEETPAGE));
		public PROPSHEETPAGEFlags dwFlags;
		public IntPtr hInstance;
		public IntPtr pResource;
		public IntPtr hIcon;
		public string pszTitle;
		/// <summary>
		/// Native code calls these delegates later, so they must stay referenced for as long as the
		/// page exists.
		/// </summary>
		public DLGPROC pfnDlgProc;
		public IntPtr lParam;
		public PropSheetPageProc pfnCallback;
		public IntPtr pcRefParent;
		public string pszHeaderTitle;
		public string pszHeaderSubTitle;
	}

	/// <summary>
	/// COM site interface: the print dialog hands its services to the callback object through
	/// SetSite.
	/// </summary>
	[ComImport,
	 Guid("FC4801A3-2BA9-11CF-A229-00AA003D7352"),
	 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IObjectWithSite
	{
		void SetSite([In, MarshalAs(UnmanagedType.IUnknown)] object site);
		void GetSite(ref Guid guid, out IntPtr ppvSite);
	}
}
