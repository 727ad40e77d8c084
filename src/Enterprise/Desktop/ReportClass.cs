/*
 * Exposes a COM report object to managed code as a runtime-callable wrapper class. It holds no
 * logic of its own: every member is an extern declaration whose call the runtime forwards to the
 * COM object created from the class GUID. Strings are marshalled as BSTRs and object-valued
 * results as COM interface pointers. Callers create an instance with new and then reach the
 * members through the four implemented interfaces, since ClassInterfaceType.None means no class
 * interface is generated.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Desktop
{
	/// <summary>
	/// ComImport with this Guid makes constructing the class ask COM for the object registered
	/// under that CLSID. If nothing is registered, creation throws a COMException instead of
	/// returning an instance.
	/// </summary>
	[ComImport]
	[Guid("EE1EFA1D-111A-4197-900C-5E4AA976DBD7")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	internal class ReportClass : AlraLios.Enterprise.Desktop.ISReport, AlraLios.Enterprise.Desktop.ReportCoclass, AlraLios.Enterprise.Desktop.ISReportGlobal, AlraLios.Enterprise.Desktop.ISDesktopPluginInfo
	{
		/// <summary>
		/// Members have no bodies: InternalCall lets the runtime supply the call into the COM
		/// object, and the DispId identifies the member to late-bound IDispatch callers. Interface
		/// results come back wrapped so managed code can call them like ordinary objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern ISReportParameters ReportParameters { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		/// <summary>
		/// BStr marshalling turns the returned COM string into a managed string and releases the
		/// native copy, so callers never free anything themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
		public virtual extern string ReportFileName { [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// The In attribute on the setter marshals the value only toward the COM object; nothing is
		/// copied back after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
		public virtual extern bool EnableThumbnail { get; [param: In] set; }
		
		
		/// <summary>
		/// Returns nothing to managed code; a failing HRESULT from the COM call surfaces here as a
		/// thrown exception rather than a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		public virtual extern void RefreshProperties();

		/// <summary>
		/// This setter has no In attribute, but a bool passed by value only travels inward anyway,
		/// so the behaviour matches the other setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern bool NeedsLogon { get; set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern ISReportLogons ReportLogons { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		/// <summary>
		/// The setter passes a BSTR copy of the managed string to the COM object, and the getter
		/// gives back a new managed string on each read.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		public virtual extern string RecordFormula { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		public virtual extern string GroupFormula { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern ISReportFormatOptions ReportFormatOptions { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		public virtual extern ISReportPrinterOptions ReportPrinterOptions { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
		public virtual extern ISProcessingExtensions ProcessingSecurityExtensions { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		/// <summary>
		/// The enum value crosses the COM boundary as its underlying integer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(55)]
		public virtual extern CeGroupChoice ViewingServerGroupChoice { get; [param: In] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(54)]
		public virtual extern int ViewingServerGroup { get; [param: In] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(56)]
		public virtual extern string MimeType { [return: MarshalAs(UnmanagedType.BStr)] get; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(57)]
		public virtual extern ISReportAlerts ReportAlerts { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(71)]
		public virtual extern bool EnableRepository { get; [param: In] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(77)]
		public virtual extern void QueryRepositoryOptions();
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(97)]
		public virtual extern ISReportHyperlinks ReportHyperlinks { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		/// <summary>
		/// The setter is listed before the getter, but accessor order inside the braces has no
		/// effect on the property or its marshalling.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(105)]
		public virtual extern CeProcType ReportAddProcType { [param: In] set; get; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(106)]
		public virtual extern ISReportRefreshOptions ReportRefreshOptions { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(113)]
		public virtual extern ISReportHyperlinkResolves HyperlinkResolves { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall), DispId(120)]
		public virtual extern bool ViewingUseReportSharingSettings { get; [param: In] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(121)]
		public virtual extern bool ViewingShareReport { get; [param: In] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(122)]
		public virtual extern int ViewingShareInterval { get; [param: In] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(123)]
		public virtual extern bool ViewingShareHitDbOnRefresh { get; [param: In] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ISProcessingExtensions ProcessingExtensions { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string EmbeddedLinkURL { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string PluginProcessingModule { [return: MarshalAs(UnmanagedType.BStr)] get; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool SupportDeepCopy { get; }
		
		
		/// <summary>
		/// The result is an interface pointer wrapped for managed use, so calls on it also go
		/// through COM.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ISEnumFileExtensions FileExtensions { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string LocalizedName { [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
}
