// The COM declarations that this part's type-library import names but lacks: coclass interfaces
// (one per XClass), event interfaces with their _Event interfaces and handler delegates (as the
// SinkHelpers call them), and default interfaces (as their classes implement them).
namespace AlraLios.ReportAppServer.CommLayer
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Default interface of RemoteAgent. It performs and undoes request actions, sends requests
	/// synchronously or asynchronously, brackets work in transactions and creates and stops its
	/// channel.
	/// </summary>
	public interface ISARemoteAgent
	{
		/// <summary>
		/// Perform and Undo take the same ISARequestAction type, so an action handed to Perform can
		/// later be passed to Undo.
		/// </summary>
		void Perform([In][MarshalAs(UnmanagedType.Interface)] ISARequestAction pAction);
		void Undo([In][MarshalAs(UnmanagedType.Interface)] ISARequestAction pAction);
		void reserved();
		void FlushSync();
		void BeginTransaction();
		void EndTransaction();
		void AbortRequests();
		/// <summary>
		/// Asynchronous send: nothing comes back from this call. The answer arrives later through
		/// pResultSink.OnRequestCompleted with the same nRequestId, which lets a shared sink match
		/// results to requests. pDetail is marshaled as a bare IUnknown, so any COM object can
		/// serve as the detail. pStatusSink may be omitted.
		/// </summary>
		void SendRequest([In] int nRequestId, [In] int nOptions, [In][MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority, [In][MarshalAs(UnmanagedType.Interface)] ISARequestResultSink pResultSink, [In][Optional][MarshalAs(UnmanagedType.Interface)] ReqStatusSinkMarshaller pStatusSink);
		/// <summary>
		/// Synchronous counterpart of SendRequest. It takes the same first four parameters but no
		/// sinks, and returns the ISAResultInfo directly.
		/// </summary>
		CommonObjectModel.ISAResultInfo SendRequestSync([In] int nRequestId, [In] int nOptions, [In][MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority);
		void SendCancelRequest();
		void CreateChannel([In][MarshalAs(UnmanagedType.Interface)] ISACommunicationAdapter pAdapter);
		void Stop();
		/// <summary>
		/// Same signature as the one method of the COM ISupportErrorInfo interface declared in this
		/// namespace. riid goes by reference, matching the GUID pointer COM expects.
		/// </summary>
		void InterfaceSupportsErrorInfo([In] ref Guid riid);
	}
	/// <summary>
	/// Coclass interface pairing the agent's default interface with its event marker.
	/// </summary>
	public interface RemoteAgent : ISARemoteAgent, _ISARemoteAgentEvents_Event { }
	/// <summary>
	/// OnStatusChanged reports a status, a progress value out of nProgressMax and a BSTR text for
	/// request nRequestId. OnStatusFailed carries only the id.
	/// </summary>
	public interface ISARequestStatusSink
	{
		void OnStatusChanged([In] int nRequestId, [In] CaRequestStatusEnum eStatus, [In] int nProgress, [In] int nProgressMax, [In][MarshalAs(UnmanagedType.BStr)] string bsStatusText);
		void OnStatusFailed([In] int nRequestId);
	}
	/// <summary>
	/// The optional status-sink parameters of SendRequest and Send are typed as this interface, not
	/// as the base ISARequestStatusSink.
	/// </summary>
	public interface ReqStatusSinkMarshaller : ISARequestStatusSink { }
	public interface SimpleCommunicationChannel : ISACommunicationChannel, _ISACommunicationChannelEvents_Event { }
	public interface ISASyncResultSink
	{
		void Wait();
	}
	public interface SyncResultSink : ISASyncResultSink { }
	public interface TCPIPCommunicationAdapter : ISACommunicationAdapter { }
}

namespace AlraLios.ReportAppServer.CommLayer
{
	using System;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Collections;
	using System.Runtime.CompilerServices;

	public interface CommunicationAdapterFactory : ISACommunicationAdapterFactory { }
	/// <summary>
	/// Default interface of CommunicationChannel and SimpleCommunicationChannel. Start, Stop and
	/// Abort govern the channel, while Send and SendSync carry requests.
	/// </summary>
	public interface ISACommunicationChannel
	{
		void Start();
		void Stop();
		void Abort();
		/// <summary>
		/// Same request shape as ISARemoteAgent.SendRequest, with a SecurityContext and a BSTR
		/// agent id added in front. The result goes to pResultSink rather than being returned.
		/// </summary>
		void Send([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.CommonObjectModel.SecurityContext pSecurityContext, [In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [In] int nRequestId, [In] int nOptions, [In, MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority, [In, MarshalAs(UnmanagedType.Interface)] ISARequestResultSink pResultSink, [Optional, In, MarshalAs(UnmanagedType.Interface)] ReqStatusSinkMarshaller pStatusSink);
		AlraLios.ReportAppServer.CommonObjectModel.ISAResultInfo SendSync([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.CommonObjectModel.SecurityContext pSecurityContext, [In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [In] int nRequestId, [In] int nOptions, [In, MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority);
		/// <summary>
		/// Takes a request file path and a log path, both as BSTRs. The security context is
		/// optional and comes last.
		/// </summary>
		void PlayBackRequests([In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [In, MarshalAs(UnmanagedType.BStr)] string bsLogPath, [Optional, In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.CommonObjectModel.SecurityContext pSecurityContext);
		void InterfaceSupportsErrorInfo([In] ref System.Guid riid);
	}
	public interface CommunicationChannel : ISACommunicationChannel, _ISACommunicationChannelEvents_Event { }
	public interface HTTPCommunicationAdapter : ISACommunicationAdapter { }
}

namespace AlraLios.ReportAppServer.CommLayer
{
	using AlraLios.ReportAppServer.CommLayer;
	using AlraLios.ReportAppServer.CommonObjectModel;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Empty event markers that the channel and agent coclass interfaces inherit beside their
	/// default interfaces.
	/// </summary>
	public interface _ISACommunicationChannelEvents_Event { }
	public interface _ISARemoteAgentEvents_Event { }
}
