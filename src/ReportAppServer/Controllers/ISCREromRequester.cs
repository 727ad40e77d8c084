/*
 * Declares a hidden interface with one method, reachable only through the vtable because it has no
 * IDispatch. SendEROMRequest takes an int request ID and any IUnknown object, and returns an
 * ISAResultInfo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[ComImport]
	[Guid("BB72E25D-08E7-42C4-9E22-4E4EF5117C61")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISCREromRequester
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.ReportAppServer.CommonObjectModel.ISAResultInfo SendEROMRequest([In] int requestID, [In][MarshalAs(UnmanagedType.IUnknown)] object requestObject);
	}
}
