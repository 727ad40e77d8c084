/*
 * Names five fetch states numbered 0 to 4, from Pending through Started and Processing to
 * Cancelled and Completed.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[TypeLibType(TypeLibTypeFlags.FHidden), Guid("A09E9432-6349-11D4-9E18-00902741EE80")]
	public enum CrFetchingStatusEnum
	{
		crFetchingStatusPending,
		crFetchingStatusStarted,
		crFetchingStatusProcessing,
		crFetchingStatusCancelled,
		crFetchingStatusCompleted
	}
}
