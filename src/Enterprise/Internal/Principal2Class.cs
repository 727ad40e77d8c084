/*
 * Exposes a native COM object, created by its CLSID, with three methods. Each returns a
 * SecurityItems collection through an out parameter rather than as a return value. The class and
 * all three methods are marked hidden and restricted in the type library.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FHidden)]
	[Guid("E72CF818-78FF-4DCA-B6BE-18C5B465D3CF")]
	[ComImport()]
	public class Principal2Class : ISPrincipal2, Principal2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020002)]
		public virtual extern void Rights([MarshalAs(UnmanagedType.Interface)]out SecurityItems Rights);
		
		[DispId(0x60020003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		public virtual extern void limits([MarshalAs(UnmanagedType.Interface)]out SecurityItems limits);
		
		[DispId(0x60020004)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Roles([MarshalAs(UnmanagedType.Interface)]out SecurityItems Roles);
	}
}
