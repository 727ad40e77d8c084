/*
 * Delegate matching OnStarting and taking the channel; ComVisible(false) hides it from COM
 * clients.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComVisible(false)]
public delegate void _ISACommunicationChannelEvents_OnStartingEventHandler([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel);
