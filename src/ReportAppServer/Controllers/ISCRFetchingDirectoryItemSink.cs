/*
 * Declares a hidden, IUnknown-only interface with two void methods: one receives a DirectoryItems
 * collection and the other an ISAResultInfo. Callers bind through the vtable only, so the slot
 * order must match the native interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("1ABC9794-5FFA-11D3-9D9D-00902741EE80")]
	public interface ISCRFetchingDirectoryItemSink
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDirectoryItemsFetched([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.DirectoryItems pItems);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDirectoryItemsFetchingFailed([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.CommonObjectModel.ISAResultInfo pResultInfo);
	}

}
