/*
 * Declares a hidden, vtable-only interface with two methods. Values arrive as object[], which
 * interop marshals by default as a SAFEARRAY of VARIANTs. The other method receives an
 * ISAResultInfo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("1ABC9795-5FFA-11D3-9D9D-00902741EE80")]
	public interface ISCRFetchingItemPropertiesSink
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnItemPropertiesFetched([In] object[] asPropertyValues);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnItemPropertiesFetchingFailed([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.CommonObjectModel.ISAResultInfo pResultInfo);
	}

}
