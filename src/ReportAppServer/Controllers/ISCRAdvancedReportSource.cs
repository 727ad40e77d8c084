/*
 * Declares an IUnknown-only COM interface that is hidden in the type library, so its members are
 * reached through the vtable in declaration order and must not be reordered. loadState and
 * saveState move state as a BSTR, and properties are read and written by string key with VARIANT
 * values.
 */
namespace AlraLios.ReportAppServer.Controllers
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	
	[GuidAttribute("CACBDB62-0B88-4ef4-98FC-773965C3CCEA")]
	[ComImport()]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISCRAdvancedReportSource
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISCRDestinationPageInfo MapRecordToPage([MarshalAs(UnmanagedType.Interface), In()] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath, [In()] int recordKey, [MarshalAs(UnmanagedType.Interface), In()] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath recordGroupPath, [MarshalAs(UnmanagedType.BStr), In()] string formula);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		void loadState([MarshalAs(UnmanagedType.BStr), In()] string val);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string saveState();
		
		/// <summary>
		/// The document comes back as a raw IUnknown, so callers must cast it to whatever interface
		/// they need.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetDocument();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetProperty([MarshalAs(UnmanagedType.BStr), In()] string key);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetProperty([MarshalAs(UnmanagedType.BStr), In()] string key, [MarshalAs(UnmanagedType.Struct), In()] object newVal);
	}
}
