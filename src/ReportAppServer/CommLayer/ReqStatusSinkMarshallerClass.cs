/*
 * Wraps a creatable COM object that takes per-request status callbacks. OnStatusChanged carries
 * the request id, a status value, progress against a maximum and status text marshalled as a BSTR;
 * OnStatusFailed carries only the id. Its type is the optional status-sink argument of the send
 * methods in this layer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComImport]
[Guid("319437F0-61A7-486F-BAD4-AACF1F279528")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
public class ReqStatusSinkMarshallerClass : ISARequestStatusSink, ReqStatusSinkMarshaller
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	public virtual extern void OnStatusChanged([In] int nRequestId, [In] CaRequestStatusEnum eStatus, [In] int nProgress, [In] int nProgressMax, [In][MarshalAs(UnmanagedType.BStr)] string bsStatusText);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	public virtual extern void OnStatusFailed([In] int nRequestId);
}
