/*
 * Wraps a creatable COM adapter object. Connect takes a server name as a BSTR. Request sends one
 * request built from an id, options, agent id, security context and detail object, and returns the
 * result synchronously; Disconnect ends the session. Clone returns another adapter as
 * ISACommunicationAdapter, the type that RemoteAgentClass.CreateChannel accepts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("9B08285A-8809-4131-A63B-92D8385608DC")]
public class TCPIPCommunicationAdapterClass : ISACommunicationAdapter, TCPIPCommunicationAdapter, ISupportErrorInfo
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	public virtual extern void Connect([In][MarshalAs(UnmanagedType.BStr)] string sServerName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern CommonObjectModel.ISAResultInfo Request([In] int nRequestId, [In] int nOptions, [In][MarshalAs(UnmanagedType.BStr)] string sAgentId, [In][MarshalAs(UnmanagedType.Interface)] CommonObjectModel.SecurityContext pSecurityContext, [In][MarshalAs(UnmanagedType.IUnknown)] object punkRequestDetail);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern ISACommunicationAdapter Clone();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(11)]
	public virtual extern void Disconnect();

	/// <summary>
	/// The string is passed by reference, so the caller's variable is sent in and then replaced by
	/// the BSTR the COM side writes back.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(12)]
	public virtual extern void ConnectedServerName([MarshalAs(UnmanagedType.BStr)] ref string pbstrServerName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
}
