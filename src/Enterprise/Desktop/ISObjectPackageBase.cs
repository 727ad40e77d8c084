/*
 * Declares a COM-imported interface exposing one read-only property that returns the package's
 * components.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The Guid must match the existing COM interface, since ComImport binds to it.
	/// </summary>
	[
		 Guid("F6FDABD0-E970-4F3B-8B3A-F4C7567E6F02"),
		 TypeLibType(4160),
		 ComImport
	]internal interface ISObjectPackageBase
	{
		/// <summary>
		/// Dispatch calls reach this getter through DispId 101.
		/// </summary>
		[DispId(101)]
		ISPackageComponents PackageComponents {[return: MarshalAs(UnmanagedType.Interface)][DispId(101)] get;}
	}
}
