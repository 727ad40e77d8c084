/*
 * Wraps the native result returned by the controller's GetSearchResult. Its one member,
 * FetchNextBatch, runs in the COM object and returns a bool on each call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("3A366890-4039-420D-8101-29BA5D79A00B")]
	[ComImport]
	public class RowsetSearchResultClass : ISCRRowsetSearchResult, RowsetSearchResult
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern bool FetchNextBatch();
	}
}
