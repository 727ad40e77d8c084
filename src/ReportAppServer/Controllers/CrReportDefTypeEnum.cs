/*
 * Names report definition object kinds, numbered from Unknown at 0 up to ReportObject at 5.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[TypeLibType(TypeLibTypeFlags.FHidden), Guid("0C00DE2B-598C-4446-9A76-37692F70861B")]
	public enum CrReportDefTypeEnum
	{
		crReportDefType_Unknown,
		crReportDefType_Definition,
		crReportDefType_AreaPair,
		crReportDefType_Area,
		crReportDefType_Section,
		crReportDefType_ReportObject
	}
}
