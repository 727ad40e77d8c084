/*
 * Declares a dual COM interface, identified by its IID, that exposes a collection of object names
 * and a lookup returning an object for an optional name string.
 */
namespace AlraLios.Enterprise.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The interface ISAdministratable.
	/// </summary>
	[ComImport, Guid("7FE58A5A-0A41-11D3-8C94-00A0C9B82367"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface ISAdministratable
	{
		[DispId(1)]
		Strings ObjectNames { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// The result is marshalled as IDispatch, so callers must use late binding or cast it to a
		/// known interface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(2), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		object GetObject([In, Optional, MarshalAs(UnmanagedType.BStr)] string ObjectName);
	}
}
