/*
 * Names four cache-status changes numbered 1 to 4, two hidden from type-library browsers; no
 * member is 0, so a zeroed value matches none.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[TypeLibType(TypeLibTypeFlags.FHidden), Guid("B73E9163-9B10-11D3-8C8E-00A0C9E71919")]
	public enum CrCacheStatusChangedEnum
	{
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crCacheStatus_RowsetDirty = 1,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crCacheStatus_TotallerDirty = 2,
		crCacheStatus_ClientSideClear = 3,
		crCacheStatus_ServerSideClear = 4
	}
}
