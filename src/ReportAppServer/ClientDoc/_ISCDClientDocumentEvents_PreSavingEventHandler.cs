/*
 * Callback type for a pre-saving event; the document is marshaled as a COM interface, and every
 * handler must assign Cancel.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.ClientDoc
{
	    [ComVisibleAttribute(false)]
        public delegate void _ISCDClientDocumentEvents_PreSavingEventHandler([In, MarshalAs(UnmanagedType.Interface)] ClientDocument ThisDocument, out bool Cancel);

}
