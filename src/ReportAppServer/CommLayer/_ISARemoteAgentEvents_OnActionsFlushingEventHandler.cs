/*
 * Delegate matching OnActionsFlushing, with no arguments; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComVisible(false)]
public delegate void _ISARemoteAgentEvents_OnActionsFlushingEventHandler();
