/*
 * Declares the dual COM interface for managing report objects. It adds an object to a section,
 * removes or replaces one, lists all objects or only those of one kind, adds one by field name,
 * and imports a picture into a section. Every member is an interop stub, so the work happens in
 * the COM server behind it.
 */
namespace AlraLios.ReportAppServer.Controllers
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Security.Permissions;
	using AlraLios.ReportAppServer.ReportDefModel;


	// ********************************************************
	// Interface definition for ISCRReportObjectController
	// IID: {B2865C7F-6544-4995-864B-6ECA50731013}
	// ********************************************************

	/// <summary>
	/// The Report Object Controller
	/// </summary>
	[ComImport]
	[Guid("B2865C7F-6544-4995-864B-6ECA50731013")]		
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISCRReportObjectController
	{		
		/// <summary>
		/// C# callers may omit nIndex, and -1 is then sent; the server decides what that position
		/// means.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add (
			[In, MarshalAs(UnmanagedType.Interface)] ISCRReportObject ReportObject, 
			[In, MarshalAs(UnmanagedType.Interface)] Section Section, 
			[In] int nIndex = -1);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove ([In, MarshalAs(UnmanagedType.Interface)] ISCRReportObject ReportObject);

		/// <summary>
		/// The existing object comes first and its replacement second, both as interface pointers.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Modify (
			[In, MarshalAs(UnmanagedType.Interface)] ISCRReportObject OldObject, 
			[In, MarshalAs(UnmanagedType.Interface)] ISCRReportObject NewObject);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportObjects GetAllReportObjects();

		/// <summary>
		/// The kind filter crosses as a plain enum value, and the matches come back as a
		/// ReportObjects wrapper.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportObjects GetReportObjectsByKind ([In] CrReportObjectKindEnum nObjectKind);

		/// <summary>
		/// Both strings cross as BSTRs, and headingText may be omitted, in which case it takes its
		/// declared default.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddByName (
			[In, MarshalAs(UnmanagedType.BStr)] string fieldName, 
			[In, MarshalAs(UnmanagedType.BStr)] string headingText = "");

		/// <summary>
		/// The left and top arguments are plain integers whose units the interface does not state,
		/// and the new picture is returned as a PictureObject wrapper.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PictureObject ImportPicture (
			[In, MarshalAs(UnmanagedType.BStr)] string filePath, 
			[In, MarshalAs(UnmanagedType.Interface)] Section Section, 
			[In] int left, 
			[In] int top);
	}
}
