/*
 * Has a single member, MoreBatch, whose implicit value is 0 and is therefore also the default.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("B73E9166-9B10-11D3-8C8E-00A0C9E71919"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum CrRowsetBatchChangedEnum
	{
		crRowsetBatch_MoreBatch
	}
}
