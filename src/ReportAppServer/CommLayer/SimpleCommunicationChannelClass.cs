/*
 * Wraps a creatable COM channel object with Start, Stop and Abort plus two send paths. Unlike the
 * remote agent's send methods, Send and SendSync also take a security context and an agent id
 * string, which the runtime converts to a BSTR. Send reports back through the result sink and
 * optional status sink, while SendSync returns the result object directly. Lifecycle and send
 * progress are raised through the _ISACommunicationChannelEvents dispatch interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("3CE2D5DC-3DAE-4064-ACA6-F75BFF22EC97")]
[ComSourceInterfaces("AlraLios.ReportAppServer.CommLayer._ISACommunicationChannelEvents\0\0")]
public class SimpleCommunicationChannelClass : ISACommunicationChannel, SimpleCommunicationChannel, _ISACommunicationChannelEvents_Event, ISupportErrorInfo
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	public virtual extern void Start();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	public virtual extern void Stop();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	public virtual extern void Abort();

	/// <summary>
	/// pResultSink receives the outcome. pStatusSink is marked Optional, so callers may omit it.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	public virtual extern void Send([In][MarshalAs(UnmanagedType.Interface)] CommonObjectModel.SecurityContext pSecurityContext, [In][MarshalAs(UnmanagedType.BStr)] string sAgentId, [In] int nRequestId, [In] int nOptions, [In][MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority, [In][MarshalAs(UnmanagedType.Interface)] ISARequestResultSink pResultSink, [In][Optional][MarshalAs(UnmanagedType.Interface)] ReqStatusSinkMarshaller pStatusSink);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern CommonObjectModel.ISAResultInfo SendSync([In][MarshalAs(UnmanagedType.Interface)] CommonObjectModel.SecurityContext pSecurityContext, [In][MarshalAs(UnmanagedType.BStr)] string sAgentId, [In] int nRequestId, [In] int nOptions, [In][MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority);

	/// <summary>
	/// DispId 14 follows 7 in this class, so the numbers are not contiguous and must stay as they
	/// are. Both path strings become BSTRs, and the security context is Optional, so a caller can
	/// pass only the two paths.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(14)]
	public virtual extern void PlayBackRequests([In][MarshalAs(UnmanagedType.BStr)] string bsFilePath, [In][MarshalAs(UnmanagedType.BStr)] string bsLogPath, [In][MarshalAs(UnmanagedType.Interface)][Optional] CommonObjectModel.SecurityContext pSecurityContext);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
}
