/*
 * Declares a hidden, IUnknown-based COM interface whose only member returns a DataDefController.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	// ****************************************************
	// interface definition for ISCRReportDefControllerInternal2
	// IID: {DBB51C07-7B08-4717-B3AF-D6A29D942D6D}
	// ****************************************************	
	[ComImport]
	[Guid("DBB51C07-7B08-4717-B3AF-D6A29D942D6D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISCRReportDefControllerInternal2
	{
		/// <summary>
		/// The interface is IUnknown-based rather than dispatch, so callers reach this getter by
		/// its vtable slot and not through the dispatch identifier.
		/// </summary>
		[DispId(0x60010000)]
		DataDefController DataDefController
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}		
	}
}
