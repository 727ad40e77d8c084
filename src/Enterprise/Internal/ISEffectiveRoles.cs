/*
 * Declares a hidden COM dual interface for enumerating effective roles. It has the restricted
 * IEnum-style members, a new-enumerator member for foreach, and an appended indexer and Count,
 * with no members for adding or removing roles. Every method is called through its vtable slot in
 * declaration order, so the sequence of members must be preserved exactly.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISEffectiveRoles.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("6F7B4C39-AB41-4209-B948-496371229D85")]
	public interface ISEffectiveRoles : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000001)]
		void Next([MarshalAs(UnmanagedType.I4)] [In] System.Int32 RolesRequested,
			[MarshalAs(UnmanagedType.Interface)] out EffectiveRole Roles,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 RolesReturned);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000002)]
		void Reset();


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000003)]
		void Skip([MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumRights);


		/// <summary>
		/// Clone is typed as the EffectiveRoles class, matching the other collections that return
		/// their class type.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000004)]
		[return : MarshalAs(UnmanagedType.Interface)]
		EffectiveRoles Clone();

		/// <summary>
		/// foreach over this interface goes through this member, and the custom marshaler wraps the
		/// native enumerator.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		#endregion Methods
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISEffectiveRole this[object p0] { get; }
		/// <summary>
		/// Count is read-only and declared after the indexer, which fixes its vtable position.
		/// </summary>
		int Count { get; }
	}
}
