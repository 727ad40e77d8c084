/*
 * Delegate matching OnSendingRequest, taking the channel plus the integer request id; it is hidden
 * from COM.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComVisible(false)]
public delegate void _ISACommunicationChannelEvents_OnSendingRequestEventHandler([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel, [In] int nRequestId);
