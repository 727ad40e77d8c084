/*
 * Names totaller changes as bits. NodeDetails has no explicit value, so it follows 1 and becomes
 * 2, and NodeChildren is 4.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("B73E9162-9B10-11D3-8C8E-00A0C9E71919"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum CrTotallerChangedEnum
	{
		crTotaller_DisplayName = 1,
		crTotaller_NodeDetails,
		crTotaller_NodeChildren = 4
	}
}
