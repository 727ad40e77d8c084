/*
 * Integer codes for connection-directory events, numbered implicitly from 1 so that
 * OnTablesFetched ends at 6. Inserting a member shifts every later value.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[Guid("B17DE840-7C1B-11D3-9DAB-00902741EE80")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum DISPID_ISCRConnectionDirManagerEventsEnum
	{
		DISPID_OnDirectoryStructureChanged = 1,
		DISPID_OnDirectoryItemStructureChanged,
		DISPID_OnConnectionDirectoryFetched,
		DISPID_OnDirectoryItemChildrenFetched,
		DISPID_OnTableFieldsFetched,
		DISPID_OnTablesFetched
	}
}
