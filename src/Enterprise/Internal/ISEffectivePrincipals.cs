/*
 * Declares a hidden COM dual interface for enumerating effective principals. It offers Next,
 * Reset, Skip, Clone, a new-enumerator member, an indexer and Count, but no Add or Delete. Each
 * declared method is flagged restricted and hidden. Members are bound through vtable slots in
 * declaration order, so they must not be reordered.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISEffectivePrincipals.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("C94D0284-8883-4D3E-A003-632F5D07C133")]
	public interface ISEffectivePrincipals : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000001)]
		void Next([In] [MarshalAs(UnmanagedType.I4)] System.Int32 NumRequested,
			[MarshalAs(UnmanagedType.Interface)] out EffectivePrincipal ObjectPrincipals,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 NumReturned);


		/// <summary>
		/// These enumeration members use DispIds from 1 to 4, not the large ids of the recipient
		/// profile collections. Each id must be kept exactly as declared for late-bound calls to
		/// reach the right member.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000002)]
		void Reset();


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000003)]
		void Skip([MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumPrincipals);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000004)]
		[return : MarshalAs(UnmanagedType.Interface)]
		EffectivePrincipals Clone();

		/// <summary>
		/// The custom marshaler adapts the native enumerator for foreach. Its items arrive as
		/// object and need casting to the principal type.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		#endregion Methods
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISEffectivePrincipal this[object p0] { get; }
		int Count { get; }
	}
}
