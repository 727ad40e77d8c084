/*
 * Names the kinds of report definition object, numbered implicitly from Unknown at 0 up to
 * ReportStyle at 4.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("9A9E8DB0-CE7E-493D-ABAA-A115E4775F7B")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum CaReportDefTypeEnum
	{
		caReportDefType_Unknown = 0,
		caReportDefType_ReportObject,
		caReportDefType_ReportSection,
		caReportDefType_ReportAreas,
		caReportDefType_ReportStyle
	}
}
