/*
 * Declares the dual COM interface of a communication adapter: it connects to a named server, sends
 * requests that return an ISAResultInfo, clones itself, disconnects, and reports the connected
 * server name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CommonObjectModel;

namespace AlraLios.ReportAppServer.CommLayer
{
	[ComImport,
	Guid("C09955CD-4555-11D3-9D7F-00902741EE80"),
	TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISACommunicationAdapter
	{
		[DispId(1)]
		void Connect([In, MarshalAs(UnmanagedType.BStr)] string sServerName);

		/// <summary>
		/// The argument order differs from the channel's Send, because the request id and options
		/// come before the agent id and security context.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISAResultInfo Request([In] int nRequestId, [In] int nOptions, [In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [In, MarshalAs(UnmanagedType.Interface)] SecurityContext pSecurityContext, [In, MarshalAs(UnmanagedType.IUnknown)] object punkRequestDetail);

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISACommunicationAdapter Clone();

		[DispId(11)]
		void Disconnect();

		/// <summary>
		/// Returns the name through a ref BSTR parameter instead of a return value.
		/// </summary>
		[DispId(12)]
		void ConnectedServerName([MarshalAs(UnmanagedType.BStr)] ref System.String pbstrServerName);
	}
}
