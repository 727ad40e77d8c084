/*
 * Print-output controller event codes: OnChanged is 1, and OnChanging takes 2 by implicit
 * increment.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[Guid("F19EA07E-7F41-4434-B9E1-3FF20EEEAC02")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum DISPID_ISCRPrintOutputControllerEventsEnum
	{
		DISPID_ISCRPrintOutputControllerEvents_OnChanged = 1,
		DISPID_ISCRPrintOutputControllerEvents_OnChanging
	}
}
