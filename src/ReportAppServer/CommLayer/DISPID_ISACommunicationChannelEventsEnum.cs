/*
 * Numbers the dispatch IDs for communication channel events, counting up from 1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer
{
	[Guid("1ABC978C-5FFA-11D3-9D9D-00902741EE80")]
	public enum DISPID_ISACommunicationChannelEventsEnum
	{
		DISPID_OnChannelStarting = 1,
		DISPID_OnChannelStarted,
		DISPID_OnChannelStopping,
		DISPID_OnChannelStopped,
		DISPID_OnAborting,
		DISPID_OnAborted,
		/// <summary>
		/// Value 7 is skipped here, so numbering jumps to 8 and OnSentRequest gets 9.
		/// </summary>
		DISPID_OnSendingRequest = 8,
		DISPID_OnSentRequest
	}
}
