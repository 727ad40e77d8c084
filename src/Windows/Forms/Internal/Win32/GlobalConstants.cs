/*
 * Win32 and COM interop declarations for native window, property sheet and print dialog calls:
 * redraw flag bits, point and rectangle layouts, property sheet notification and callback codes,
 * and two print dialog COM interfaces. None of these types hold state. Their values, field order
 * and method order must match the native definitions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms.Internal.Win32
{
	#region Redraw

	/// <summary>
	/// Each member is a distinct bit, so flags combine with |. For example, RDW_INVALIDATE |
	/// RDW_UPDATENOW gives 0x0101.
	/// </summary>
	[Flags]
	internal enum RDW : uint
	{
		RDW_INVALIDATE     = 0x0001,
		RDW_INTERNALPAINT  = 0x0002,
		RDW_ERASE          = 0x0004,
		RDW_VALIDATE       = 0x0008,
		RDW_NOINTERNALPAINT= 0x0010,
		RDW_NOERASE        = 0x0020,
		RDW_NOCHILDREN     = 0x0040,
		RDW_ALLCHILDREN    = 0x0080,
		RDW_UPDATENOW      = 0x0100,
		RDW_ERASENOW       = 0x0200,
		RDW_FRAME          = 0x0400,
		RDW_NOFRAME        = 0x0800,
	}

	#endregion
	
	#region Structs

	/// <summary>
	/// C# structs lay out fields sequentially by default, so the field order here fixes the native
	/// memory layout.
	/// </summary>
	internal struct POINT
	{
		public int x;
		public int y;
	}

	internal struct RECT
	{  
		public int left;        
		public int top;        
		public int right;        
		public int bottom;
	} 

	#endregion

	#region Property Sheet Pages

	internal enum PSN : uint
	{
		/// <summary>
		/// Each code is a negative int stored as a uint. For example, -200 becomes 4294967096, so
		/// PSN_LAST is numerically below PSN_FIRST.
		/// </summary>
		PSN_FIRST            = unchecked((uint)( - 200)),
		PSN_LAST             = unchecked((uint)( - 299)),
		PSN_SETACTIVE        = unchecked((uint)( - 200)),
		PSN_KILLACTIVE       = unchecked((uint)( - 201)),
		PSN_APPLY            = unchecked((uint)( - 202)),
		PSN_RESET            = unchecked((uint)( - 203)),
		PSN_HELP             = unchecked((uint)( - 205)),
		PSN_WIZBACK          = unchecked((uint)( - 206)),
		PSN_WIZNEXT          = unchecked((uint)( - 207)),
		PSN_WIZFINISH        = unchecked((uint)( - 208)),
		PSN_QUERYCANCEL      = unchecked((uint)( - 209)),
		PSN_GETOBJECT        = unchecked((uint)( - 210)),
		PSN_TRANSLATEACCELERATOR = unchecked((uint)( - 212)),
		PSN_QUERYINITIALFOCUS  = unchecked((uint)( - 213)),
	}

	internal enum PSPCB : int
	{
		/// <summary>
		/// These get the implicit values 0, 1 and 2, so reordering the members changes the codes.
		/// </summary>
		PSPCB_ADDREF,
		PSPCB_RELEASE,
		PSPCB_CREATE,
	}

	internal delegate uint PropSheetPageProc(IntPtr hwnd, PSPCB uMsg, PROPSHEETPAGE ppsp);

	#endregion

	/// <summary>
	/// COM binds methods by declaration order, so reordering the methods breaks the mapping.
	/// </summary>
	[ComImport,
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid("5852A2C3-6530-11D1-B6A3-0000F8757BF9")]
	internal interface IPrintDialogCallback
	{
		/// <summary>
		/// PreserveSig returns the HRESULT as a value instead of turning failures into exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT InitDone();

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT SelectionChange();

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT HandleMessage(
			IntPtr hDlg, 
			WindowsMessages uMsg, 
			IntPtr wParam,
			IntPtr lParam,
			out IntPtr pResult);
	}

	[ComImport,
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid("509AAEDA-5639-11D1-B6A1-0000F8757BF9")]
	internal interface IPrintDialogServices
	{
		/// <summary>
		/// Without PreserveSig, a failing HRESULT throws. Each ref size passes a buffer size in and
		/// receives a value back.
		/// </summary>
		void GetCurrentDevMode(IntPtr pDevMode, ref int pcbSize);
		void GetCurrentPrinterName(StringBuilder pPrinterName, ref int pcchSize);
		void GetCurrentPortName(StringBuilder pPortName, ref int pcchSize);
	}
}
