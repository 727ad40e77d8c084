/*
 * Exposes a native COM class for adding, removing, changing and listing report objects:
 * `ComImport` with the GUID makes the runtime create the native object, and every method is
 * `extern`, so each call is marshaled to that object rather than run in managed code. Report
 * objects and sections cross as interface pointers and strings as BSTRs. The `DispId` on each
 * member lets late-bound callers reach it by dispatch number.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CubeDefModel;
using AlraLios.ReportAppServer.ReportDefModel;
namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// With `ClassInterfaceType.None`, callers reach these members only through the implemented
	/// interfaces.
	/// </summary>
	[Guid("A3826ECA-F779-430A-BFB0-A24E4DC0A407")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class ReportObjectControllerClass : ISCRReportObjectController, ReportObjectController
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Interface), In] ISCRReportObject ReportObject);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In] ISCRReportObject ReportObject, [MarshalAs(UnmanagedType.Interface), In] Section Section, [In] int nIndex = -1);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportObjects GetAllReportObjects();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportObjects GetReportObjectsByKind([In] CrReportObjectKindEnum nObjectKind);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void Modify([MarshalAs(UnmanagedType.Interface), In] ISCRReportObject OldObject, [MarshalAs(UnmanagedType.Interface), In] ISCRReportObject NewObject);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern void AddByName([MarshalAs(UnmanagedType.BStr), In] string fieldName, [MarshalAs(UnmanagedType.BStr), In] string headingText = "");
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PictureObject ImportPicture([MarshalAs(UnmanagedType.BStr), In] string filePath, [MarshalAs(UnmanagedType.Interface), In] Section Section, [In] int left, [In] int top);

	}
}
