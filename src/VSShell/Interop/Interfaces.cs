/*
 * Declares managed views of COM interfaces, each bound by its Guid attribute, so runtime COM
 * objects can be cast to them and called directly.
 */
namespace AlraLios.VSShell.Interop
{
	using System;
	using System.Security;
	using System.Security.Permissions;
	using System.Runtime.InteropServices;

	#region [InterOp: IObjectWithSite]
	/// <summary>
	/// Interop interface
	/// </summary>
	[
		ComImport(),
		ComVisible(true),
		Guid("FC4801A3-2BA9-11CF-A229-00AA003D7352"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
	]
	internal interface IObjectWithSite
	{
		void SetSite([In, MarshalAs(UnmanagedType.Interface)] object pUnkSite);
		/// <summary>
		/// The result comes back in a caller-allocated array marshaled as a C-style array, so the
		/// caller must create the array before the call.
		/// </summary>
		void GetSite([In] ref Guid riid, [Out, MarshalAs(UnmanagedType.LPArray)] object[] ppvSite);
	};
	#endregion
	
	#region [InterOp: IOleServiceProvider]
	/// <summary>
	/// Interop interface
	/// </summary>
	[
		ComVisible(false),
		ComImport(),
		Guid("6D5140C1-7436-11CE-8034-00AA006009FA"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
	]
	public interface IOleServiceProvider
	{
		/// <summary>
		/// PreserveSig returns the HRESULT as an int instead of throwing, so callers must check it;
		/// a successful call hands back a raw interface pointer that follows COM reference
		/// counting.
		/// </summary>
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.I4)]
		int QueryService(
			[In] ref Guid guidService,
			[In] ref Guid riid,
			[Out] out IntPtr ppvObject);
	}
	#endregion
	
	#region [InterOp: IGuidServiceRegistry]
	/// <summary>
	/// Interop interface
	/// </summary>
	[
		ComImport(),
		CLSCompliant(false),
		Guid("82780F79-A3ED-4B7F-90C0-5FEE14CBB53E"), 
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
	]
	internal interface IGuidServiceRegistry
	{
		/// <summary>
		/// Without PreserveSig, a failing HRESULT from these methods surfaces as a .NET exception.
		/// </summary>
		void RegisterService([In] ref Guid p0);
		void RevokeService([In] ref Guid p0);
		void EnumerateServices([Out, MarshalAs(UnmanagedType.LPArray)] ag[] p0);
	}
	#endregion
}
