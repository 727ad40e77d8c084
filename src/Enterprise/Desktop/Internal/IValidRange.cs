/*
 * Declares a dual COM interface for a range that holds either integer or double bounds.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise;

	[ComImport, Guid("B8A25CD3-C592-4056-9B3C-72C67B5FD2F7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IValidRange {
		[DispId(1)]
		int GetMinInteger();
		[DispId(2)]
		double GetMinDouble();
		[DispId(3)]
		int GetMaxInteger();
		[DispId(4)]
		double GetMaxDouble();
		[DispId(5)]
		void SetIntegerRange([In] int lMin, [In] int lMax);
		[DispId(6)]
		void SetDoubleRange([In] double dblMin, [In] double dblMax);
		/// <summary>
		/// Tells callers which getter pair, integer or double, holds the bounds.
		/// </summary>
		[DispId(7)]
		bool IsDouble();
	}
}
