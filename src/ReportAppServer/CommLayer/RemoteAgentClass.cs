/*
 * Wraps a creatable COM object for .NET callers: constructing the class makes the runtime create
 * the COM instance named by the Guid, and every extern method is forwarded by the runtime to that
 * instance, with no managed body. Requests go out either through SendRequest, which hands results
 * back through sink arguments, or through SendRequestSync, which returns the result object itself.
 * Events come back over the dispatch source interface named in the attributes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

/// <summary>
/// ClassInterfaceType.None means no class interface is generated, so callers reach members only
/// through the listed interfaces. The source-interface string ends in two null characters, which
/// terminate the list the runtime reads.
/// </summary>
[ComImport]
[Guid("D9E6632F-6AA4-4701-8719-0EEC12DFD801")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ComSourceInterfaces("AlraLios.ReportAppServer.CommLayer._ISARemoteAgentEvents\0\0")]
[ClassInterface(ClassInterfaceType.None)]
public class RemoteAgentClass : ISARemoteAgent, RemoteAgent, _ISARemoteAgentEvents_Event, ISupportErrorInfo
{
	/// <summary>
	/// DispId values are what IDispatch callers use to select a member, so they must match the COM
	/// type information. The numbering here skips 9 and 17, so renumbering to close the gaps would
	/// break dispatch.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	public virtual extern void Perform([In][MarshalAs(UnmanagedType.Interface)] ISARequestAction pAction);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	public virtual extern void Undo([In][MarshalAs(UnmanagedType.Interface)] ISARequestAction pAction);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	public virtual extern void reserved();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(8)]
	public virtual extern void FlushSync();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(10)]
	public virtual extern void BeginTransaction();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(11)]
	public virtual extern void EndTransaction();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(12)]
	public virtual extern void AbortRequests();

	/// <summary>
	/// pDetail crosses as a raw IUnknown pointer, and pStatusSink can be omitted because of the
	/// Optional marker. Results for this call arrive through pResultSink rather than a return
	/// value.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(13)]
	public virtual extern void SendRequest([In] int nRequestId, [In] int nOptions, [In][MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority, [In][MarshalAs(UnmanagedType.Interface)] ISARequestResultSink pResultSink, [In][Optional][MarshalAs(UnmanagedType.Interface)] ReqStatusSinkMarshaller pStatusSink);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(14)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern CommonObjectModel.ISAResultInfo SendRequestSync([In] int nRequestId, [In] int nOptions, [In][MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(15)]
	public virtual extern void SendCancelRequest();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(16)]
	public virtual extern void CreateChannel([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationAdapter pAdapter);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(18)]
	public virtual extern void Stop();

	/// <summary>
	/// Has no DispId and, like the other members, returns void. A failing HRESULT from the COM side
	/// therefore surfaces as a managed exception instead of a return code.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
}
