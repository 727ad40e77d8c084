/*
 * Event codes for the cube-definition controller. The four past-tense events take 1 to 4 and their
 * -ing forms take 5 to 8 in matching order, so OnChanged is 1 and OnChanging is 5.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[Guid("38397306-F07A-11D3-9DED-00902741EE80")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum DISPID_ISCRCubeDefControllerEventsEnum
	{
		DISPID_ISCRCubeDefControllerEvents_OnChanged = 1,
		DISPID_ISCRCubeDefControllerEvents_OnAdded,
		DISPID_ISCRCubeDefControllerEvents_OnRemoved,
		DISPID_ISCRCubeDefControllerEvents_OnMoved,
		DISPID_ISCRCubeDefControllerEvents_OnChanging,
		DISPID_ISCRCubeDefControllerEvents_OnAdding,
		DISPID_ISCRCubeDefControllerEvents_OnRemoving,
		DISPID_ISCRCubeDefControllerEvents_OnMoving
	}
}
