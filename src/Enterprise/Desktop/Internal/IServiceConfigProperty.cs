/*
 * Declares a dual COM interface for one configuration property of a service, layered on
 * IConfigProperty and implemented by the COM object the runtime wraps. Each member can be reached
 * early-bound through its vtable slot or late-bound through IDispatch by its DispId. Values, error
 * state and per-locale text are read and set with explicit get_/put_ methods.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// With no InterfaceType attribute the interface is treated as dual, so declaration order fixes
	/// the vtable slots; reordering or inserting members shifts every later slot.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("B4D3779F-9432-4380-971E-66F07D070197")]
	public interface IServiceConfigProperty : IConfigProperty {
		[DispId(3)]
		bool get_Is_Final();
		[DispId(5)]
		int put_ErrorInfo([In, MarshalAs(UnmanagedType.Struct)] object vtBadValue);
		[DispId(6)]
		void RemoveErrorInfo();
		[DispId(9)]
		bool HasValidRanges();
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ValidRanges get_ValidRanges();
		[DispId(11)]
		bool HasValidValues();
		/// <summary>
		/// The locale ID picks which language's description is returned.
		/// </summary>
		[DispId(0x13)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Description([In] int localeID);
		[DispId(0x15)]
		void put_Is_Final([In] bool vtbIsFinal);
		[DispId(0x17)]
		void put_DisplayName([In] int localeID, [In, MarshalAs(UnmanagedType.BStr)] string bstrDispName);
		[DispId(0x18)]
		void put_Description([In] int localeID, [In, MarshalAs(UnmanagedType.BStr)] string pbstrDescription);
		// Members the wrappers call that the type library import left out.
		object BadValue { get; }
		int ConstructorArgIndex { get; set; }
		bool Defaultable { get; set; }
		object DefaultValue { get; }
		int ErrorId { get; }
		int Group { get; }
		bool IsOverridden { get; }
		string Name { get; set; }
		int Order { get; }
		bool Persists { get; set; }
		bool RequiresRestart { get; set; }
		string this[int p0] { get; }
		AlraLios.Enterprise.Desktop.Internal.IValidValues ValidValues { get; }
		string Value { get; set; }
		object ValueEx { get; set; }
	}
}
