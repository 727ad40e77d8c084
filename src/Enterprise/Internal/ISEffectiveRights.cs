/*
 * Declares a hidden COM dual interface for enumerating effective rights. It has IEnum-style
 * members, a new-enumerator member, an indexer with five arguments and Count. Next returns
 * EffectiveCheckRight objects while the indexer returns ISEffectiveRight, so items fetched by the
 * two routes have different managed types. Members are bound through vtable slots in declaration
 * order.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISEffectiveRights.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("61ACBA85-AE9D-453A-9D9F-329BAD24D748")]
	public interface ISEffectiveRights : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000001)]
		void Next([MarshalAs(UnmanagedType.I4)] [In] System.Int32 RightsRequested,
			[MarshalAs(UnmanagedType.Interface)] out EffectiveCheckRight Rights,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 RightsReturned);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000002)]
		void Reset();


		/// <summary>
		/// Skip advances the position used by Next by NumRights items, and Reset returns it to the
		/// start.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000003)]
		void Skip([In] [MarshalAs(UnmanagedType.I4)] System.Int32 NumRights);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000004)]
		[return : MarshalAs(UnmanagedType.Interface)]
		EffectiveRights Clone();

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		#endregion Methods
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISEffectiveRight this[int p0, string p1, bool p2, string p3, object p4] { get; }
		/// <summary>
		/// Count sits after the five-argument indexer, so its vtable slot depends on the indexer
		/// staying where it is.
		/// </summary>
		int Count { get; }
	}
}
