/*
 * Delegate matching OnSentRequest, taking the channel, the request id and the result object;
 * ComVisible(false) keeps it out of COM.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComVisible(false)]
public delegate void _ISACommunicationChannelEvents_OnSentRequestEventHandler([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel, [In] int nRequestId, [In][MarshalAs(UnmanagedType.Interface)] CommonObjectModel.ISAResultInfo ResultInfo);
