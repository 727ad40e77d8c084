/*
 * Declares the Win32 structures, constants, dialog callback signature and COM interface used
 * internally for combo boxes, GDI fonts and browser host UI.
 */
namespace AlraLios.Windows.Forms.Internal.Win32
{
   using System;
   using System.Runtime.InteropServices;
   
   [StructLayout(LayoutKind.Sequential)]
   internal struct COMBOBOXINFO
   {
	    /// <summary>
	    /// Must hold the struct size, such as Marshal.SizeOf(typeof(COMBOBOXINFO)), before the
	    /// struct is passed to GetComboBoxInfo.
	    /// </summary>
	    public int cbSize; 
	    public RECT rcItem; 
	    public RECT rcButton; 
	    public int stateButton; 
	    public IntPtr hwndCombo; 
	    public IntPtr hwndItem; 
	    public IntPtr hwndList; 
   }

   internal enum DEFAULT_CODEPAGE : int
	{
		CP_ACP = 0,
		CP_OEMCP = 1,
		CP_MACCP = 2
	}

   internal delegate IntPtr DLGPROC(IntPtr hWnd, WindowsMessages msg, IntPtr wParam, IntPtr lParam);

   internal enum GDI_FontFamily : int
   {
      anyFamily   = 0,      // faDontCare
      /// <summary>
      /// Families sit in bits 4 to 7 so they combine with a pitch by OR. For example, swiss |
      /// VARIABLE_PITCH gives 0x20 | 2 = 0x22.
      /// </summary>
      roman       = 1 << 4, // faRoman
      swiss       = 2 << 4, // faSwiss
      modern      = 3 << 4, // faModern
      script      = 4 << 4, // faScript
      decorative  = 5 << 4  // faDecorative
   }

	internal enum GDI_FontPitch : int
	{
		DEFAULT_PITCH  = 0,
		FIXED_PITCH    = 1,
		VARIABLE_PITCH = 2
	}

   /// <summary>
   /// Backed by uint because failure codes such as 0x80004005 have the high bit set and do not fit
   /// a positive int.
   /// </summary>
   internal enum HRESULT : uint
   {
	   S_OK = 0,
	   S_FALSE = 1,                             //0x1
	   E_FAIL = 0x80004005,
	   E_NOINTERFACE = 0x80004002
   }

	[ComImport,
	 Guid("C4D244B0-D43E-11CF-893B-00AA00BDCE1A"),
	 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	 internal interface IDocHostShowUI
   {
      /// <summary>
      /// PreserveSig returns the raw code to MSHTML instead of raising an exception. S_OK says the
      /// host showed the message, and S_FALSE lets MSHTML show its own.
      /// </summary>
      [PreserveSig]  
	  uint ShowMessage(
         IntPtr hwnd, 
         [MarshalAs(UnmanagedType.LPWStr)] string lpstrText, 
         [MarshalAs(UnmanagedType.LPWStr)] string lpstrCaption, 
         uint dwType, 
         [MarshalAs(UnmanagedType.LPWStr)] string lpstrHelpFile, 
         uint dwHelpContext, 
         ref int lpResult);

      [PreserveSig]  
	  uint ShowHelp(
         IntPtr hwnd,  
         [MarshalAs(UnmanagedType.LPWStr)] string pszHelpFile, 
         uint uCommand, 
         uint dwData, 
         POINT ptMouse, 
         [MarshalAs(UnmanagedType.IDispatch)] object pDispatchObjectHit);
    }
}
