/*
 * Declares the dispatch-only event interface that RemoteAgentClass names as its source. Rollback
 * and action-flush notifications come in pairs, with the ending member carrying a result object.
 * Transaction beginning and ending each carry an integer transaction level. Callbacks arrive
 * through IDispatch::Invoke by DispId, so the numbers 1 to 6 must match the COM side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[Guid("E51F4764-4443-11D3-9D7F-00902741EE80")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _ISARemoteAgentEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void OnRollbackStarting();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	void OnRollbackEnded([In][MarshalAs(UnmanagedType.Interface)] CommonObjectModel.ISAResultInfo pResultInfo);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	void OnActionsFlushing();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void OnActionsFlushed([In][MarshalAs(UnmanagedType.Interface)] CommonObjectModel.ISAResultInfo pResultInfo);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void OnTransactionBeginning([In] int nTransactionLevel);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	void OnTransactionEnded([In] int nTransactionLevel);
}
