/*
 * Declares the dispatch-only event interface a channel uses to call back into subscribers. It
 * sends paired notifications around starting, stopping, aborting and sending a request, and each
 * one passes the channel itself. OnSentRequest adds the result object for the request id that
 * OnSendingRequest announced. SimpleCommunicationChannelClass names this interface as its event
 * source.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

/// <summary>
/// InterfaceIsIDispatch means callbacks arrive through IDispatch::Invoke keyed by DispId, not by
/// method order. DispId 7 is unused here, so the existing numbers must stay as they are.
/// </summary>
[ComImport]
[Guid("82D9075A-4A15-11D3-9D85-00902741EE80")]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _ISACommunicationChannelEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void OnStarting([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	void OnStarted([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	void OnStopping([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void OnStopped([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void OnAborting([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	void OnAborted([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(8)]
	void OnSendingRequest([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel, [In] int nRequestId);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(9)]
	void OnSentRequest([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationChannel pChannel, [In] int nRequestId, [In][MarshalAs(UnmanagedType.Interface)] CommonObjectModel.ISAResultInfo ResultInfo);
}
