/*
 * Report-definition controller event codes numbered 1 to 4 by implicit increment, ending with
 * OnObjectBoundChanged at 4.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[Guid("C03F33C2-6051-47C4-A5AF-A41A123E9323")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum DISPID_ISCRReportDefControllerEventsEnum
	{
		DISPID_ISCRReportDefControllerEvents_OnChanged = 1,
		DISPID_ISCRReportDefControllerEvents_OnAdded,
		DISPID_ISCRReportDefControllerEvents_OnRemoved,
		DISPID_ISCRReportDefControllerEvents_OnObjectBoundChanged
	}
}
