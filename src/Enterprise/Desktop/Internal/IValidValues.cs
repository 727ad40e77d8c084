namespace AlraLios.Enterprise.Desktop.Internal {
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise;

	/// <summary>
	/// Values and indexes cross as VARIANTs.
	/// </summary>
	[ComImport, Guid("ED414AF8-B45F-4BB6-B5B3-D89E3778A390"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IValidValues {
		[DispId(1)]
		void Add([In, MarshalAs(UnmanagedType.Struct)] object vtValue);
		/// <summary>
		/// The index is a VARIANT, so its accepted types are decided on the COM side.
		/// </summary>
		[DispId(2)]
		void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		object this[int p0] { get; }
	}
}
