/*
 * Declares the COM coclass that is created for the communication channel. Every member is an
 * extern InternalCall method, so a call from .NET is forwarded through interop to the COM object
 * and runs no managed code. The class implements the channel interfaces, publishes
 * _ISACommunicationChannelEvents as its event source interface, and supports ISupportErrorInfo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CommonObjectModel;

namespace AlraLios.ReportAppServer.CommLayer
{
	#region Actual interface implementations
	/// <summary>
	/// FCanCreate lets clients create this coclass, and ClassInterfaceType.None exposes only the
	/// listed interfaces, with no generated class interface.
	/// </summary>
	[ComImport,
	TypeLibType(TypeLibTypeFlags.FCanCreate),
	Guid("C069D8E1-5115-492A-A7E9-51EED5999CFD"),
	ClassInterface(ClassInterfaceType.None),
	ComSourceInterfaces("AlraLios.ReportAppServer.CommLayer._ISACommunicationChannelEvents\0\0")]
	public class CommunicationChannelClass : ISACommunicationChannel, CommunicationChannel, _ISACommunicationChannelEvents_Event, ISupportErrorInfo
	{
		/*--------Methods from ISACommunicationChannel--------*/
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Start();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Stop();
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Abort();
		/// <summary>
		/// Send takes a result sink and an optional status sink and returns nothing. SendSync takes
		/// neither sink and returns an ISAResultInfo. The DispId values identify each member for
		/// late-bound calls and must match the COM type library.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Send([In, MarshalAs(UnmanagedType.Interface)] SecurityContext pSecurityContext, [In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [In] int nRequestId, [In] int nOptions, [In, MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority, [In, MarshalAs(UnmanagedType.Interface)] ISARequestResultSink pResultSink, [In, MarshalAs(UnmanagedType.Interface)] ReqStatusSinkMarshaller pStatusSink  = null);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISAResultInfo SendSync([In, MarshalAs(UnmanagedType.Interface)] SecurityContext pSecurityContext, [In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [In] int nRequestId, [In] int nOptions, [In, MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority);
		/// <summary>
		/// The security context defaults to null, so callers may leave it out.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PlayBackRequests([In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [In, MarshalAs(UnmanagedType.BStr)] string bsLogPath, [In, MarshalAs(UnmanagedType.Interface)] SecurityContext pSecurityContext = null);
		/*--------Methods from ISupportErrorInfo--------*/
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
	}
	#endregion Actual interface implementations
}
