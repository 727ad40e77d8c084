/*
 * Declares a dual COM interface with three parameterless calls, Batch, Commit and Rollback, each
 * returning a CeSecStatus.
 */
namespace AlraLios.Enterprise.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The interface ISBatch.
	/// </summary>
	[ComImport, Guid("DCFC84F1-F8F3-11D2-8B6B-00A0C9DA646A"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface ISBatch
	{
		[DispId(1), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		CeSecStatus Batch();

		/// <summary>
		/// Late-bound callers reach this method through DispId 2, so changing the number would
		/// break them.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		CeSecStatus Commit();

		[DispId(3), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		CeSecStatus Rollback();
	}
}
