/*
 * Delegate matching OnActionsFlushed and taking the result object; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComVisible(false)]
public delegate void _ISARemoteAgentEvents_OnActionsFlushedEventHandler([In][MarshalAs(UnmanagedType.Interface)] CommonObjectModel.ISAResultInfo pResultInfo);
