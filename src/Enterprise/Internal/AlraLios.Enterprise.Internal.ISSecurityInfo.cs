/*
 * Answers permission questions about a native object. The singular checks take one numeric action
 * or right ID and return a bool. The plural checks take a VARIANT list of IDs, return their
 * results as a VARIANT, and can use a cache. The remaining members return the object's principals,
 * known limits and known rights.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[TypeLibType((short) 0x1040), ComImport, Guid("0A23F351-0186-11D3-9033-00A0C9DAC8C2")]
	public interface ISSecurityInfo
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool CheckAction([In] int ActionID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		bool CheckRight([In] int RightID);
		/// <summary>
		/// UseCache defaults to false when it is omitted; the caller must unpack the result
		/// VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object CheckRights([In, MarshalAs(UnmanagedType.Struct)] object RightIds, [In] bool UseCache = false);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool CheckSystemRight([In] int RightID);
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool CheckCustomRight([In] int RightID, [In, MarshalAs(UnmanagedType.BStr)] string Kind);
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		object CheckSystemRights([In, MarshalAs(UnmanagedType.Struct)] object RightIds, [In] bool UseCache = false);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object CheckCustomRights([In, MarshalAs(UnmanagedType.Struct)] object RightIds, [In, MarshalAs(UnmanagedType.Struct)] object Kinds, [In] bool UseCache = false);
		/// <summary>
		/// SpecialName makes this the getter of a parameterized ObjectPrincipalsEx property,
		/// selected by a CeRightsMode value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		ObjectPrincipals get_ObjectPrincipalsEx([In] CeRightsMode mode);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISObjectPrincipals ObjectPrincipals { get; }
		AlraLios.Enterprise.Internal.ISObjectPrincipal this[int p0] { get; }
		AlraLios.Enterprise.Internal.ISSecurityLimits KnownLimits { get; }
		AlraLios.Enterprise.Internal.ISSecurityRights KnownRights { get; }
		AlraLios.Enterprise.Internal.ISObjectPrincipals NewObjectPrincipals { get; }
	}
}
