/*
 * Declares the dual COM interface for changing report sections: adding a section to an area at a
 * given index, removing one, setting a single property, and auto-fitting a group of sections.
 * Property values and the section group travel as VARIANTs, so the compiler does not check their
 * concrete types.
 */
namespace AlraLios.ReportAppServer.Controllers
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Security.Permissions;
	using AlraLios.ReportAppServer.ReportDefModel;


	// *********************************************************
	// Interface definition for ISCRReportSectionController
	//  IID: {1A20D6ED-DB48-45D7-A59F-E8B98B644EE0}
	// *********************************************************

	/// <summary>
	/// The Report Section Controller
	/// </summary>
	[ComImport]
	[Guid("1A20D6ED-DB48-45D7-A59F-E8B98B644EE0")]		
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISCRReportSectionController
	{		
		/// <summary>
		/// Unlike the object controller's Add, this index has no default and must always be
		/// supplied.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add (
			[In, MarshalAs(UnmanagedType.Interface)] Section Section, 
			[In, MarshalAs(UnmanagedType.Interface)] ISCRArea Area, 
			[In] int IndexToAdd);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove ([In, MarshalAs(UnmanagedType.Interface)] Section Section);

		/// <summary>
		/// The property is chosen by enum, and its value crosses as a VARIANT, so any boxed type
		/// compiles.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetProperty (
			[In, MarshalAs(UnmanagedType.Interface)] Section Section, 
			[In] CrReportSectionPropertyEnum Property, 
			[In, MarshalAs(UnmanagedType.Struct)] object PropertyValue);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AutoFitSections ([MarshalAs(UnmanagedType.Struct)] object sections);
	}
}
