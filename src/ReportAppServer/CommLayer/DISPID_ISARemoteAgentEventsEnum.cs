/*
 * Numbers the dispatch IDs for remote agent events; only the first is explicit, so they run from 1
 * to 6.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer
{
	[Guid("1ABC978B-5FFA-11D3-9D9D-00902741EE80")]
	public enum DISPID_ISARemoteAgentEventsEnum
	{
		DISPID_OnRollbackStarting = 1,
		DISPID_OnRollbackEnded,
		DISPID_OnActionsFlushing,
		DISPID_OnActionsFlushed,
		DISPID_OnTransactionBeginning,
		DISPID_OnTransactionEnded
	}
}
