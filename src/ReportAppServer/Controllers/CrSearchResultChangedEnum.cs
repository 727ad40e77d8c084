/*
 * Has a single member, MoreResult, whose implicit value is 0 and is also the default.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[TypeLibType(TypeLibTypeFlags.FHidden), Guid("B73E9165-9B10-11D3-8C8E-00A0C9E71919")]
	public enum CrSearchResultChangedEnum
	{
		crSearchResult_MoreResult
	}
}
