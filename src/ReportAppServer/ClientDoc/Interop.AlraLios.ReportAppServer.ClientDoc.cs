/*
 * Declares a COM dual interface and two COM coclass wrappers for a report application session and
 * factory, so that managed code calls into an unmanaged implementation. Neither class has a
 * managed body: each extern InternalCall member is forwarded by the runtime to the COM object
 * behind the wrapper. The session class implements the session interface member for member, with
 * matching DispIds, so early-bound and late-bound callers reach the same entries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.CommonControls;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.Controllers;
namespace AlraLios.ReportAppServer.ClientDoc
{
	/// <summary>
	/// The dual flags expose these methods both through a vtable and through IDispatch. In a
	/// ComImport interface the vtable slots follow declaration order, so reordering, inserting or
	/// removing members here would misroute calls into the unmanaged object.
	/// </summary>
	[ComImport, Guid("6D3B1E26-FBAF-11D4-9E4B-00902741EE80"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISReportAppSession
	{
		/// <summary>
		/// DispIds are the identifiers late-bound callers use. Each must stay unique within the
		/// interface and match the corresponding member in ReportAppSessionClass.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		void Initialize();
		[DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RemoteAgent CreateRemoteAgent();
		/// <summary>
		/// The FHidden flag only hides the member from type-library browsers. It is still callable
		/// through both the vtable and IDispatch.
		/// </summary>
		[DispId(11), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		ConnectionDirManager CreateConnectionDirManager([System.Runtime.InteropServices.In] int DirectoryItemTypes);
		/// <summary>
		/// The In and Out attributes marshal the registry key interface to the callee and back
		/// again, so the object passed in may be populated by the call.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		void ReadRegistry([System.Runtime.InteropServices.In, Out, MarshalAs(UnmanagedType.Interface)] SRegistryKey pRegistryKey);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
		void PlayBackRequests([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsLogFilePath);
		[DispId(24), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		void VerifyClientVersion();
		[return: MarshalAs(UnmanagedType.Interface)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
		PlayBack OpenPlayBack([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsLogFilePath);
		/// <summary>
		/// Every argument is marshaled explicitly: the agent id as a BSTR, the two integers by
		/// value, and the detail object as a bare IUnknown pointer, so any COM object can be
		/// passed.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[DispId(26), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		ISAResultInfo Request([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [System.Runtime.InteropServices.In] int nRequestID, [System.Runtime.InteropServices.In] int nOptions, [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.IUnknown)] object pDetail);
		/// <summary>
		/// The result is returned as an IDispatch pointer typed as object, so callers reach the
		/// created service through late binding.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
		object CreateService([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string ClassName);
		[DispId(28), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		void InitializeEx([MarshalAs(UnmanagedType.Interface)] ISACommunicationAdapter pCommAdapter);
	}
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface. Callers
	/// therefore reach the members only through the interfaces the class lists, and the Guid serves
	/// as the class identifier used to locate the COM object.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("DA7E6052-FC09-404B-A3DF-F91E934E644D"), ComImport]
	public class ReportAppFactoryClass : ISReportAppFactory, ReportAppFactory
	{
		/// <summary>
		/// MarshalAs Struct sends the managed object as a VARIANT, so DocID can carry any
		/// VARIANT-compatible value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportSource OpenReportSource([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.Struct)] object DocID);
		/// <summary>
		/// Options is optional and defaults to 0 when a caller omits it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
		public virtual extern ReportClientDocument OpenDocument([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.Struct)] object DocID, [Optional, DefaultParameterValue(0), System.Runtime.InteropServices.In] int Options);
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(102), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ReportClientDocument NewDocument();
	}
	/// <summary>
	/// FCanCreate marks this coclass as creatable. Constructing it with new asks COM to activate
	/// the object registered under this Guid.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("8AB5CDD1-864F-441C-BD9D-07C54996739B"), ComImport]
	public class ReportAppSessionClass : ISReportAppSession, ReportAppSession
	{
		/// <summary>
		/// Virtual extern members with InternalCall carry no managed code. The runtime dispatches
		/// each call through the session interface of the underlying COM object.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize();
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern RemoteAgent CreateRemoteAgent();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern ConnectionDirManager CreateConnectionDirManager([System.Runtime.InteropServices.In] int DirectoryItemTypes);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void ReadRegistry([System.Runtime.InteropServices.In, Out, MarshalAs(UnmanagedType.Interface)] SRegistryKey pRegistryKey);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PlayBackRequests([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsLogFilePath);
		[DispId(24), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void VerifyClientVersion();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(25), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern PlayBack OpenPlayBack([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string bsLogFilePath);
		[return: MarshalAs(UnmanagedType.Interface)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ISAResultInfo Request([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [System.Runtime.InteropServices.In] int nRequestID, [System.Runtime.InteropServices.In] int nOptions, [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.IUnknown)] object pDetail);
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object CreateService([System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.BStr)] string ClassName);
		/// <summary>
		/// The communication adapter is passed as an interface pointer, unlike Initialize, which
		/// takes no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(28)]
		public virtual extern void InitializeEx([MarshalAs(UnmanagedType.Interface)] ISACommunicationAdapter pCommAdapter);
	}
}
