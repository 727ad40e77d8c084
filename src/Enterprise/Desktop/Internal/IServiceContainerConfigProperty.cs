/*
 * Declares a dual COM interface for one configuration property of a service container, extending
 * IConfigProperty. Its value, error and range members match IServiceConfigProperty, but only the
 * description getter is present; display name and description have no setters here. Declaration
 * order fixes the vtable slots for early-bound calls, while IDispatch callers go by DispId.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
	using System.Runtime.InteropServices;

	[ComImport, Guid("557DD2E6-483C-4D18-BED9-EB966B5DC49A"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IServiceContainerConfigProperty : IConfigProperty {
		[DispId(3)]
		bool get_Is_Final();
		/// <summary>
		/// The VARIANT-marshalled argument accepts any value a VARIANT can hold.
		/// </summary>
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
		[DispId(0x13)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Description([In] int localeID);
		/// <summary>
		/// Is_Final is read with get_Is_Final and written with this method, not through a property.
		/// </summary>
		[DispId(0x15)]
		void put_Is_Final([In] bool vtbIsFinal);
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
