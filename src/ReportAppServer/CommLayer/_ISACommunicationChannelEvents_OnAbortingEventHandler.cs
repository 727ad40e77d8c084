/*
 * Delegate matching OnAborting, with the same single channel argument, and hidden from COM.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComVisible(false)]
public delegate void _ISACommunicationChannelEvents_OnAbortingEventHandler([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel);
