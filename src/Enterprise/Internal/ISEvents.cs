/*
 * Declares a COM dual interface for a set of events held as integer ids. It has restricted
 * IEnum-style members, a new-enumerator member, Add and Delete, and an appended indexer and Count.
 * Next returns an int rather than an interface pointer. The vtable follows declaration order, so
 * members must keep their positions.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISEvents.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("F777A30B-5C8D-44AA-BC8C-5685ED784B7D")]
	public interface ISEvents : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000001)]
		void Next([MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumRequested,
			out System.Int32 EventId,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 NumberReturned);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000002)]
		void Reset();


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000003)]
		void Skip([MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumProps);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000004)]
		[return : MarshalAs(UnmanagedType.Interface)]
		Events Clone();

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();


		/// <summary>
		/// Add takes the event id itself and returns nothing, unlike the collections whose Add
		/// creates and returns an element. DispIds jump from 4 to 6 and must stay as declared.
		/// </summary>
		[DispId(0x00000006)]
		void Add([MarshalAs(UnmanagedType.I4)] [In] System.Int32 EventId);


		/// <summary>
		/// EventToDelete is a VARIANT, so the signature does not fix what kind of value identifies
		/// the event.
		/// </summary>
		[DispId(0x00000007)]
		void Delete([MarshalAs(UnmanagedType.Struct)] [In] System.Object EventToDelete);
		#endregion Methods
		// Members the wrappers call that the type library import left out.
		object this[object p0] { get; }
		/// <summary>
		/// The appended indexer returns plain object, so callers cast the result themselves.
		/// </summary>
		int Count { get; }
	}
}
