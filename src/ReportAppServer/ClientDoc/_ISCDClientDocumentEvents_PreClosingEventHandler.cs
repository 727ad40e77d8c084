/*
 * Callback type for a pre-closing event on a ClientDocument; every handler must assign the out
 * Cancel flag before returning.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.ClientDoc
{
	    [ComVisibleAttribute(false)]
        public delegate void _ISCDClientDocumentEvents_PreClosingEventHandler([In, MarshalAs(UnmanagedType.Interface)] ClientDocument ThisDocument, out bool Cancel);

    
}
