// Stand-in for the native ReportAppFactoryClass and ReportAppSessionClass coclasses of 024's
// Interop.AlraLios.ReportAppServer.ClientDoc.cs, which stays out of the build: the session hands out
// the stand-in server's services (the connection directory, report client documents) in this
// process, and the factory opens and makes client documents and report sources. ISReportAppSession, the file's one
// interface, comes along unchanged. The session's requests, and the factory's opening of a document, go to the
// stand-in server through the in-process adapter, remote agent and channel of CommAdapter.cs.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.CommonControls;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.StandIn;
namespace AlraLios.ReportAppServer.ClientDoc
{
	/// <summary>
	/// The GUID is the interface IID and must match the type library exactly. FDual means calls
	/// bind through the vtable as well as IDispatch, so member order here must follow the COM
	/// vtable order, not the DispId values.
	/// </summary>
	[ComImport, Guid("6D3B1E26-FBAF-11D4-9E4B-00902741EE80"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISReportAppSession
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		void Initialize();
		[DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RemoteAgent CreateRemoteAgent();
		[DispId(11), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		ConnectionDirManager CreateConnectionDirManager([System.Runtime.InteropServices.In] int DirectoryItemTypes);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		void ReadRegistry([System.Runtime.InteropServices.In, Out, MarshalAs(UnmanagedType.Interface)] SRegistryKey pRegistryKey);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
		void PlayBackRequests([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsLogFilePath);
		[DispId(24), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		void VerifyClientVersion();
		[return: MarshalAs(UnmanagedType.Interface)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
		PlayBack OpenPlayBack([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsLogFilePath);
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[DispId(26), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		ISAResultInfo Request([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [System.Runtime.InteropServices.In] int nRequestID, [System.Runtime.InteropServices.In] int nOptions, [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.IUnknown)] object pDetail);
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
		object CreateService([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string ClassName);
		[DispId(28), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		void InitializeEx([MarshalAs(UnmanagedType.Interface)] ISACommunicationAdapter pCommAdapter);
		/// <summary>The name of the report application server machine the session works with.</summary>
		string ReportAppServer { get; set; }
	}

	public class ReportAppFactoryClass : ISReportAppFactory, ReportAppFactory
	{
		readonly ReportAppSessionClass session = new ReportAppSessionClass();

		public ReportAppFactoryClass() { session.Initialize(); }

		/// <summary>A report source over the report file that DocID names: its group tree, exports and report info.</summary>
		public virtual AlraLios.ReportAppServer.Controllers.ReportSource OpenReportSource(object DocID) =>
			(AlraLios.ReportAppServer.Controllers.ReportSource)StandInProxy.Wrap(new ReportSourceHandler((ReportClientDocumentClass)OpenDocument(DocID)));

		/// <summary>Opens the document on the server: the request goes through a remote agent's channel and the document comes back through the result sink.</summary>
		public virtual ReportClientDocument OpenDocument(object DocID, int Options = 0)
		{
			var agent = session.CreateRemoteAgent();
			var sink = new SyncResultSinkStandIn();
			agent.SendRequest((int)DISPID_ISCDClientDocumentEnum.DISPID_Open, Options, DocID, CaRequestPriorityEnum.caRequestPriorityNormal, sink);
			sink.Wait();
			return (ReportClientDocument)ResultInfoClass.Unwrap(sink.ResultInfo);
		}

		public virtual ReportClientDocument NewDocument()
		{
			var doc = new ReportClientDocumentClass();
			doc.New();
			return doc;
		}
	}

	public class ReportAppSessionClass : ISReportAppSession, ReportAppSession
	{
		bool initialized;
		ISACommunicationAdapter adapter;

		public virtual string ReportAppServer { get; set; } = "inproc:stand-in";

		/// <summary>Connects the session to ReportAppServer through the in-process adapter (stubs/ReportAppServer/CommAdapter.cs).</summary>
		public virtual void Initialize()
		{
			adapter = new InProcCommunicationAdapter();
			adapter.Connect(ReportAppServer);
			initialized = true;
		}

		public virtual void InitializeEx(ISACommunicationAdapter pCommAdapter)
		{
			adapter = pCommAdapter;
			initialized = true;
		}

		/// <summary>The connection directory over the data sources the stand-in server knows.</summary>
		public virtual ConnectionDirManager CreateConnectionDirManager(int DirectoryItemTypes) => (ConnectionDirManager)CreateService("ConnectionDirManager");

		/// <summary>A service by class name: the connection directory manager or a report client document.</summary>
		public virtual object CreateService(string ClassName)
		{
			if (!initialized) throw new InvalidOperationException("The session is not initialized.");
			var name = ClassName.Substring(ClassName.LastIndexOf('.') + 1);
			if (name == "ConnectionDirManager") return StandInProxy.Wrap(new ConnectionDirHandler());
			if (name == "ReportClientDocument") return new ReportClientDocumentClass();
			throw new NotSupportedException("The stand-in report application server has no service " + ClassName + ".");
		}

		/// <summary>An agent on the server, sending over a channel of its own on the session's adapter.</summary>
		public virtual RemoteAgent CreateRemoteAgent()
		{
			if (!initialized) throw new InvalidOperationException("The session is not initialized.");
			var agent = new RemoteAgentStandIn();
			agent.CreateChannel(adapter);
			return agent;
		}
		public virtual void ReadRegistry(SRegistryKey pRegistryKey) => throw new NotSupportedException("The stand-in report application server keeps no registry.");
		public virtual void PlayBackRequests(string bsFilePath, string bsLogFilePath) => throw new NotSupportedException("The stand-in report application server records no requests.");
		public virtual void VerifyClientVersion() { }
		public virtual PlayBack OpenPlayBack(string bsFilePath, string bsLogFilePath) => throw new NotSupportedException("The stand-in report application server records no requests.");
		public virtual ISAResultInfo Request(string sAgentId, int nRequestID, int nOptions, object pDetail) => adapter.Request(nRequestID, nOptions, sAgentId, null, pDetail);
	}
}
