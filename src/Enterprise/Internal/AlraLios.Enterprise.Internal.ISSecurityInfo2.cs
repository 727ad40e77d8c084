/*
 * Adds a four-argument right check that names the object by ID and type and the right by ID and
 * scope string, plus access to explicit and effective principals. TypeLibType 0x1050 also marks
 * the interface hidden.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("3BDBE041-F73C-41BC-A171-E4DE2FD33BCA"), TypeLibType((short) 0x1050), ComImport]
	public interface ISSecurityInfo2
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		bool CheckRight([In] int RightID, [In] int ObjectID, [In, MarshalAs(UnmanagedType.BStr)] string RightScope, [In, MarshalAs(UnmanagedType.BStr)] string ObjectType);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISExplicitPrincipals ExplicitPrincipals { get; }
		AlraLios.Enterprise.Internal.ISEffectivePrincipals EffectivePrincipals { get; }
	}
}
