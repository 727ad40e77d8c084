/*
 * Declares a dual COM interface for the property collection of a service container, extending
 * IConfigProperties.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
	using System.Runtime.InteropServices;

	[ComImport, Guid("1018CA84-3629-46E8-BCF8-3AF04BB86F14"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IServiceContainerConfigProperties : IConfigProperties {
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
		[DispId(4)]
		void Reset();
		// Members the wrappers call that the type library import left out.
		object PropNames { get; }
		AlraLios.Enterprise.Desktop.Internal.IConfigProperty this[string p0] { get; }
	}
}
