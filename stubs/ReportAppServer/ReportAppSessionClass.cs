// Stand-in for the native ReportAppFactoryClass and ReportAppSessionClass coclasses of 024's
// Interop.AlraLios.ReportAppServer.ClientDoc.cs, which stays out of the build: the session hands out
// the stand-in server's services (the connection directory, report client documents) in this
// process, and the factory opens and makes client documents and report sources. ISReportAppSession, the file's one
// interface, comes along unchanged.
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
		/// <summary>A report source over the report file that DocID names: its group tree, exports and report info.</summary>
		public virtual AlraLios.ReportAppServer.Controllers.ReportSource OpenReportSource(object DocID) =>
			(AlraLios.ReportAppServer.Controllers.ReportSource)StandInProxy.Wrap(new ReportSourceHandler((ReportClientDocumentClass)OpenDocument(DocID)));

		public virtual ReportClientDocument OpenDocument(object DocID, int Options = 0)
		{
			var doc = new ReportClientDocumentClass();
			doc.Open(ref DocID, Options);
			return doc;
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

		public virtual string ReportAppServer { get; set; } = "inproc:stand-in";

		public virtual void Initialize() => initialized = true;
		public virtual void InitializeEx(ISACommunicationAdapter pCommAdapter) => initialized = true;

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

		public virtual RemoteAgent CreateRemoteAgent() => throw new NotSupportedException("The stand-in report application server runs in this process and has no remote agents.");
		public virtual void ReadRegistry(SRegistryKey pRegistryKey) => throw new NotSupportedException("The stand-in report application server keeps no registry.");
		public virtual void PlayBackRequests(string bsFilePath, string bsLogFilePath) => throw new NotSupportedException("The stand-in report application server records no requests.");
		public virtual void VerifyClientVersion() { }
		public virtual PlayBack OpenPlayBack(string bsFilePath, string bsLogFilePath) => throw new NotSupportedException("The stand-in report application server records no requests.");
		public virtual ISAResultInfo Request(string sAgentId, int nRequestID, int nOptions, object pDetail) => throw new NotSupportedException("The stand-in report application server takes no raw requests.");
	}
}
