/*
 * Binds to a COM class by its CLSID, so constructing LogonTokenMgrClass creates the native object;
 * its members issue and release logon tokens and report a default token. No member has a managed
 * body: arguments marshal as BSTR strings and 32-bit integers, and each token comes back as a
 * BSTR.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[Guid("5BBD3084-4B9D-4CCD-91CE-9E8636E34361")]
	public class LogonTokenMgrClass : ISLogonTokenMgr, LogonTokenMgr
	{
		public virtual extern string DefaultToken { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(0x60020000)]
		public virtual extern string CreateLogonToken([In][MarshalAs(UnmanagedType.BStr)] string ClientComputerName, [In]int ValidDays, [In]int ValidNumOfLogons);
		
		[DispId(0x60020001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseToken([In][MarshalAs(UnmanagedType.BStr)] string InToken);
		
		/// <summary>
		/// Takes the same arguments as CreateLogonToken, except that the lifetime parameter is
		/// named in minutes rather than days. The two WCA methods below repeat the same days and
		/// minutes split.
		/// </summary>
		[DispId(0x60020003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CreateLogonTokenEx([In][MarshalAs(UnmanagedType.BStr)] string ClientComputerName, [In]int ValidMinutes, [In]int ValidNumOfLogons);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020004)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CreateWCAToken([In][MarshalAs(UnmanagedType.BStr)] string ClientComputerName, [In]int ValidDays, [In]int ValidNumOfLogons);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020005)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CreateWCATokenEx([In][MarshalAs(UnmanagedType.BStr)] string ClientComputerName, [In]int ValidMinutes, [In]int ValidNumOfLogons);
	}
}
