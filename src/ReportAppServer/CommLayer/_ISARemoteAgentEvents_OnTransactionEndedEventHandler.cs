/*
 * Delegate matching OnTransactionEnded and taking the integer transaction level.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComVisible(false)]
public delegate void _ISARemoteAgentEvents_OnTransactionEndedEventHandler([In] int nTransactionLevel);
