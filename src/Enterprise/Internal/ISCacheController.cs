/*
 * Declares a dual COM interface whose three Cache methods share one signature: an integer right ID
 * plus an object ID and an object type passed as BSTRs. GetISBatch returns the ISBatch interface
 * declared beside it, and Clean takes no arguments.
 */
namespace AlraLios.Enterprise.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The interface ISCacheController.
	/// </summary>
	[ComImport, Guid("87DA48D1-C79B-11D2-B329-00A0C9B04E87"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface ISCacheController
	{
		/// <summary>
		/// dwRightID is marshalled as a 32-bit integer, and both strings are converted to BSTRs for
		/// the call. CacheLong and CacheString take the same arguments and differ only by name and
		/// dispatch ID.
		/// </summary>
		[DispId(1), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		void CacheBool([In] int dwRightID, [In, MarshalAs(UnmanagedType.BStr)] string szObjectID, [In, MarshalAs(UnmanagedType.BStr)] string szObjectType);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		void CacheLong([In] int dwRightID, [In, MarshalAs(UnmanagedType.BStr)] string szObjectID, [In, MarshalAs(UnmanagedType.BStr)] string szObjectType);

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		void CacheString([In] int dwRightID, [In, MarshalAs(UnmanagedType.BStr)] string szObjectID, [In, MarshalAs(UnmanagedType.BStr)] string szObjectType);

		/// <summary>
		/// The returned interface pointer is wrapped as an ISBatch, whose Batch, Commit and
		/// Rollback methods can then be called.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		ISBatch GetISBatch();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		void Clean();
	}
}
