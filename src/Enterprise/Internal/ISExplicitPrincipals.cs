/*
 * Declares a hidden COM dual interface for a collection of explicit principals. It has restricted
 * IEnum-style enumeration, a new-enumerator member, Add by integer principal id, Delete by
 * VARIANT, and appended indexer, GlobalInheritFolders and Count members. Calls are bound through
 * vtable slots in declaration order, so reordering or inserting members shifts every later slot.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISExplicitPrincipals.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("D73D540D-768A-4671-BFE8-248F3F8F20BC")]
	public interface ISExplicitPrincipals : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000001)]
		void Next([In] [MarshalAs(UnmanagedType.I4)] System.Int32 NumRequested,
			[MarshalAs(UnmanagedType.Interface)] out ExplicitPrincipal ObjectPrincipals,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 NumReturned);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000002)]
		void Reset();


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000003)]
		void Skip([In] [MarshalAs(UnmanagedType.I4)] System.Int32 NumPrincipals);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000004)]
		[return : MarshalAs(UnmanagedType.Interface)]
		ExplicitPrincipals Clone();

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();


		/// <summary>
		/// Add takes a principal id and returns the created ExplicitPrincipal as an interface
		/// pointer.
		/// </summary>
		[DispId(0x00000006)]
		[return : MarshalAs(UnmanagedType.Interface)]
		ExplicitPrincipal Add([MarshalAs(UnmanagedType.I4)] [In] System.Int32 PrincipalID);


		/// <summary>
		/// The principal to delete is passed as a VARIANT, so the signature does not fix its type.
		/// </summary>
		[DispId(0x00000007)]
		void Delete([MarshalAs(UnmanagedType.Struct)] [In] System.Object ObjectPrincipalToDelete);

		#endregion Methods
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISExplicitPrincipal this[object p0] { get; }
		/// <summary>
		/// The only settable member among these collections. Its getter and setter occupy
		/// consecutive vtable slots before Count.
		/// </summary>
		bool GlobalInheritFolders { get; set; }
		/// <summary>
		/// Count comes last, so its slot depends on every member declared before it.
		/// </summary>
		int Count { get; }
	}
}
