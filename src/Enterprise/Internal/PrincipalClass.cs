/*
 * Wraps a native COM object, created by its CLSID, that reports rights and limits as three out
 * values each: the items, a progid and values. UnmanagedType.Struct marshals each object parameter
 * as a VARIANT, so the caller receives whatever array or scalar the native side places there.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FHidden)]
	[Guid("DBE7A98D-9960-4B92-ACD0-D6EFDC3DB21A")]
	[ComImport()]
	public class PrincipalClass : ISPrincipal, Principal
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020002)]
		public virtual extern void GetRights([MarshalAs(UnmanagedType.Struct)]out object Rights, [MarshalAs(UnmanagedType.Struct)]out object progid, [MarshalAs(UnmanagedType.Struct)]out object values);
		
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020003)]
		public virtual extern void GetLimits([MarshalAs(UnmanagedType.Struct)]out object limits, [MarshalAs(UnmanagedType.Struct)]out object progid, [MarshalAs(UnmanagedType.Struct)]out object values);
	}
}
