namespace AlraLios.Enterprise.Desktop.Internal {
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise;

	/// <summary>
	/// Dual COM interface; its DispId must stay in line with the type library.
	/// </summary>
	[ComImport, Guid("92B31948-9BF0-494F-8A30-B88D7F179AA7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IServiceDeploymentConfig {
		/// <summary>
		/// Returns the configuration as a property bag interface.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Properties CopyTo();
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISProperties DeploymentDescriptor { get; }
	}
}
