/*
 * COM class for the alias collection that ISUserBase.Aliases returns. It walks entries through
 * Next, Skip and Reset or through foreach, deletes by VARIANT index, and creates aliases through
 * three Add methods that differ in whether an ID is passed. Each member forwards to the COM
 * object.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;
	using System.Collections;

	[ComImport, Guid("AB7EE1C5-F18A-407F-BD22-864AFA8A3398"), ClassInterface(ClassInterfaceType.None)]
	public class UserAliasesClass : ISUserAliases, UserAliases
	{
		/// <summary>
		/// One UserAlias per call through the single out reference; NumberReturned tells whether
		/// AliasName was filled.
		/// </summary>
		[TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
		public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserAlias AliasName, out int NumberReturned);

		[TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
		public virtual extern void Reset();

		[DispId(0x60020002), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In] int NumProps);

		/// <summary>
		/// The new-enum id -4 plus the marshaler let C# iterate the aliases with foreach.
		/// </summary>
		[TypeLibFunc(1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Index crosses to COM as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object Index);

		[DispId(0x60030000), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UserAliases Clone();

		/// <summary>
		/// Disabled is optional: a C# caller that omits it passes false, so the alias is not
		/// created disabled.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UserAlias Add([MarshalAs(UnmanagedType.BStr), In] string AliasName, [In, MarshalAs(UnmanagedType.BStr)] string ID, [In, Optional, DefaultParameterValue(false)] bool Disabled);

		/// <summary>
		/// Takes no ID, unlike Add and AddExisting; Disabled again defaults to false.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UserAlias AddNew([MarshalAs(UnmanagedType.BStr), In] string AliasName, [In, Optional, DefaultParameterValue(false)] bool Disabled);

		/// <summary>
		/// Same parameters as Add, under a separate DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UserAlias AddExisting([MarshalAs(UnmanagedType.BStr), In] string AliasName, [MarshalAs(UnmanagedType.BStr), In] string ID, [In, Optional, DefaultParameterValue(false)] bool Disabled);
	}
}
