/*
 * Declares a hidden COM dual interface for a collection of explicit limits. It has restricted
 * IEnum-style enumeration, a new-enumerator member, and Add and Delete, which both key a limit by
 * an integer ID together with Scope and ApplicableType strings. The appended indexer and Count
 * give direct access. Calls are bound to vtable slots in declaration order, so members must not be
 * moved.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISExplicitLimits.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("4F2A6FE6-FD69-44AA-B308-9358222F249B")]
	public interface ISExplicitLimits : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000001)]
		void Next([MarshalAs(UnmanagedType.I4)] [In] System.Int32 LimitsRequested,
			[MarshalAs(UnmanagedType.Interface)] out ExplicitLimit Limits,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 LimitsReturned);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000002)]
		void Reset();


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000003)]
		void Skip([MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumRights);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000004)]
		[return : MarshalAs(UnmanagedType.Interface)]
		ExplicitLimits Clone();

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();


		/// <summary>
		/// Add creates a limit for ID within the given Scope and ApplicableType, both passed as
		/// BSTRs, and returns the new ExplicitLimit.
		/// </summary>
		[DispId(0x00000006)]
		[return : MarshalAs(UnmanagedType.Interface)]
		ExplicitLimit Add([MarshalAs(UnmanagedType.I4)] [In] System.Int32 ID,
			[MarshalAs(UnmanagedType.BStr)] [In] System.String Scope,
			[MarshalAs(UnmanagedType.BStr)] [In] System.String ApplicableType);


		/// <summary>
		/// Delete identifies the limit by the same ID, Scope and ApplicableType that Add takes, so
		/// removing an entry requires all three values.
		/// </summary>
		[DispId(0x00000007)]
		void Delete([MarshalAs(UnmanagedType.I4)] [In] System.Int32 LimitToDelete,
			[MarshalAs(UnmanagedType.BStr)] [In] System.String Scope,
			[MarshalAs(UnmanagedType.BStr)] [In] System.String ApplicableType);
		#endregion Methods
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISExplicitLimit this[int p0, string p1, object p2] { get; }
		/// <summary>
		/// Count follows the indexer, which takes an int, a string and an object. That is a
		/// different key shape from Add's int and two strings.
		/// </summary>
		int Count { get; }
	}
}
