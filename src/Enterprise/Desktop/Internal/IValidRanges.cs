/*
 * Declares a dual COM collection of ValidRange objects. AddInteger and AddDouble each create a
 * range and return it, and that returned object is what Remove later takes.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise;

	[ComImport, Guid("D9EAEFE7-E9C3-430C-B66D-9E0E7412278C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IValidRanges {
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ValidRange AddInteger([In] int lMin, [In] int lMax);
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ValidRange AddDouble([In] double dblMin, [In] double dblMax);
		/// <summary>
		/// Removal goes by object reference, not by index.
		/// </summary>
		[DispId(3)]
		void Remove([In, MarshalAs(UnmanagedType.Interface)] ValidRange ppIValidRangeObj);
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		AlraLios.Enterprise.Desktop.Internal.IValidRange this[int p0] { get; }
	}
}
