/*
 * Lists the states a request can report, numbered implicitly from 0 for Pending up to 4 for
 * Completed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer
{
	[Guid("81BBA39B-4618-11D3-9D7F-00902741EE80")]
	public enum CaRequestStatusEnum
	{
		caRequestStatusPending,
		caRequestStatusStarted,
		caRequestStatusProcessing,
		caRequestStatusCancelled,
		caRequestStatusCompleted
	}
}
