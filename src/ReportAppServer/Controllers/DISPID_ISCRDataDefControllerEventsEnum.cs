/*
 * Data-definition controller event codes counted up from 1 without gaps. Four past-tense events
 * take 1 to 4 and their -ing forms 5 to 8, followed by OnBeginTransaction at 9 and
 * OnEndTransaction at 10.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[Guid("D6E9A210-9BC3-11D3-B2A0-00A0C9C8464C")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum DISPID_ISCRDataDefControllerEventsEnum
	{
		DISPID_ISCRDataDefControllerEvents_OnChanged = 1,
		DISPID_ISCRDataDefControllerEvents_OnAdded,
		DISPID_ISCRDataDefControllerEvents_OnRemoved,
		DISPID_ISCRDataDefControllerEvents_OnMoved,
		DISPID_ISCRDataDefControllerEvents_OnChanging,
		DISPID_ISCRDataDefControllerEvents_OnAdding,
		DISPID_ISCRDataDefControllerEvents_OnRemoving,
		DISPID_ISCRDataDefControllerEvents_OnMoving,
		DISPID_ISCRDataDefControllerEvents_OnBeginTransaction,
		DISPID_ISCRDataDefControllerEvents_OnEndTransaction
	}
}
