/*
 * Database controller event codes with two gaps in the numbering.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[TypeLibType(TypeLibTypeFlags.FHidden), Guid("60374871-7B8C-11D3-9176-00902741EE7C")]
	public enum DISPID__ISCRDatabaseControllerEventsEnum
	{
		DISPID__ISCRDatabaseControllerEventsOnChanged = 1,
		DISPID__ISCRDatabaseControllerEventsOnAdded,
		DISPID__ISCRDatabaseControllerEventsOnRemoved,
		/// <summary>
		/// The explicit 5 leaves 4 unused, so OnAdding is 6 and OnRemoving is 7.
		/// </summary>
		DISPID__ISCRDatabaseControllerEventsOnChanging = 5,
		DISPID__ISCRDatabaseControllerEventsOnAdding,
		DISPID__ISCRDatabaseControllerEventsOnRemoving,
		/// <summary>
		/// The explicit 9 skips 8, and the remaining members run on to OnDataSourceChanged at 13.
		/// </summary>
		DISPID__ISCRDatabaseControllerEventsOnBeginTransaction = 9,
		DISPID__ISCRDatabaseControllerEventsOnEndTransaction,
		DISPID__ISCRDatabaseControllerEventsOnAliasChanged,
		DISPID__ISCRDatabaseControllerEventsOnDataSourceChanging,
		DISPID__ISCRDatabaseControllerEventsOnDataSourceChanged
	}
}
