/*
 * Names row-set change bits 1, 2 and 4. NewRowset is 65535, with all sixteen low bits set, so it
 * contains each of them.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("B73E9161-9B10-11D3-8C8E-00A0C9E71919"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum CrRowsetChangedEnum
	{
		crRowset_TotalRecordNumber = 1,
		crRowset_TotalRecordKnown = 2,
		crRowset_MetaData = 4,
		crRowset_NewRowset = 65535
	}
}
