/*
 * Event codes for the second report-definition controller, numbered 1 to 8 without gaps. Changed,
 * Added and Removed take 1 to 3, their -ing forms 4 to 6, then BeginTransaction 7 and
 * EndTransaction 8.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[TypeLibType(TypeLibTypeFlags.FHidden), Guid("106FCEA8-11E3-4A34-A445-4D32C243BE35")]
	public enum DISPID_ISCRReportDefController2EventsEnum
	{
		DISPID_ISCRReportDefController2Events_OnChanged = 1,
		DISPID_ISCRReportDefController2Events_OnAdded,
		DISPID_ISCRReportDefController2Events_OnRemoved,
		DISPID_ISCRReportDefController2Events_OnChanging,
		DISPID_ISCRReportDefController2Events_OnAdding,
		DISPID_ISCRReportDefController2Events_OnRemoving,
		DISPID_ISCRReportDefController2Events_OnBeginTransaction,
		DISPID_ISCRReportDefController2Events_OnEndTransaction
	}
}
