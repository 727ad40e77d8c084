/*
 * Exposes a creatable COM class implementing IIntegerProps and IntegerProps. With
 * ClassInterfaceType.None, COM sees no class interface, so callers reach the methods only through
 * those interfaces.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise;

	[Guid("EF11FEA7-3606-4C8D-ADC8-51384EE49067"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
	public class IntegerPropsClass : IIntegerProps, IntegerProps {
		/// <summary>
		/// InternalCall with extern makes the runtime forward each call to the wrapped COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([In] int lID);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Find([In] int lVal);
	}
}
