/*
 * Declares the managed binding for a native collection of user aliases that extends ISAliases. The
 * runtime lays out a ComImport interface's vtable only from the members it declares itself. For
 * that reason the inherited members are redeclared here with new, in slot order, and Next and
 * Clone are typed with UserAlias and UserAliases. Next, Reset, Skip and GetEnumerator walk the
 * aliases, Add, AddNew and AddExisting create them, and Delete removes them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using ACD = AlraLios.Enterprise.Desktop;
using COMTypes = AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("D4AC6511-8B3E-4EE8-96C4-36BDA12E2AF8")]
	public interface ISUserAliases : COMTypes.ISAliases
	{
		// METHODS

		#region Next

		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new void Next([In] int NumRequested ,[MarshalAs(UnmanagedType.Interface)] out COMTypes.UserAlias AliasName ,out int NumberReturned );

		#endregion Next

		#region Reset

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1610743809)]
		new void Reset();

		#endregion Reset

		#region Skip

		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743810)]
		new void Skip([In] int NumProps);

		#endregion Skip

		#region GetEnumerator

		/// <summary>
		/// DispId -4 with the enumerator marshaler turns the native IEnumVARIANT into an
		/// IEnumerator, so foreach works over the aliases.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs( UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();
	
		#endregion GetEnumerator

		#region Delete
		/// <summary>
		/// The index is marshaled as a VARIANT, so the native side decides which key types it
		/// accepts.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);

		#endregion Delete

		#region Clone

		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new COMTypes.UserAliases Clone();

		#endregion Clone

		#region Add

		/// <summary>
		/// Disabled defaults to false when omitted. Add and AddExisting take an ID alongside the
		/// name, and AddNew takes only the name.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new COMTypes.UserAlias Add([In, MarshalAs(UnmanagedType.BStr)] string AliasName ,[In, MarshalAs(UnmanagedType.BStr)] string ID ,[In] bool Disabled = false);

		#endregion Add

		#region AddNew
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new COMTypes.UserAlias AddNew([In, MarshalAs(UnmanagedType.BStr)] string AliasName ,[In] bool Disabled = false);

		#endregion AddNew

		#region AddExisting

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new COMTypes.UserAlias AddExisting([In, MarshalAs(UnmanagedType.BStr)] string AliasName ,[In, MarshalAs(UnmanagedType.BStr)] string ID ,[In] bool Disabled = false);

		#endregion AddExisting

		
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		/// <summary>
		/// The indexer yields ISAlias, while Next, Add, AddNew and AddExisting yield UserAlias.
		/// </summary>
		AlraLios.Enterprise.Desktop.Internal.ISAlias this[object index] { get; }
	}
}
