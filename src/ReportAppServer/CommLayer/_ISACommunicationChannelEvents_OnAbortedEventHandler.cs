/*
 * Delegate matching OnAborted and taking the channel; ComVisible(false) keeps it hidden from COM
 * clients.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComVisible(false)]
public delegate void _ISACommunicationChannelEvents_OnAbortedEventHandler([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel);
