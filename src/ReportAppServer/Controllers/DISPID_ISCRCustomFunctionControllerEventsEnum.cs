/*
 * Two event codes for the custom-function controller: OnChanged is 1, and OnChanging follows
 * implicitly as 2.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[Guid("1A7A7046-51F4-42F5-AA59-38DAE5945AB0")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum DISPID_ISCRCustomFunctionControllerEventsEnum
	{
		DISPID_ISCRCustomFunctionControllerEvents_OnChanged = 1,
		DISPID_ISCRCustomFunctionControllerEvents_OnChanging
	}
}
