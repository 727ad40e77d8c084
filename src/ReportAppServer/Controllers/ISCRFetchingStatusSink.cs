/*
 * Declares a hidden, vtable-only interface. OnStatusChanged passes a CrFetchingStatusEnum value,
 * an int Progress against ProgressMax and a BSTR text, while OnStatusFailed takes no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[ComImport]
	[Guid("A18C44C3-6329-11D4-9E18-00902741EE80")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISCRFetchingStatusSink
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStatusChanged([In] CrFetchingStatusEnum FetchingStatus, [In] int Progress, [In] int ProgressMax, [In][MarshalAs(UnmanagedType.BStr)] string StatusText);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStatusFailed();
	}

}
