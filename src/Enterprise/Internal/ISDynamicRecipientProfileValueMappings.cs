/*
 * Declares the COM dual interface for a collection of dynamic recipient profile value mappings, so
 * managed wrappers can iterate, add, delete and clear mappings through COM interop. Items can be
 * read in two ways: the IEnum-style Next, Reset, Skip and Clone members, or GetEnumerator, whose
 * custom marshaler adapts the result for foreach. An imported interface is called through vtable
 * slots in declaration order, so inserting, removing or reordering members shifts every later slot
 * and breaks calls.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISDynamicRecipientProfileValueMappings.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("3A0733EE-88F8-40EB-8A50-5AA9E56D0D13")]
	public interface ISDynamicRecipientProfileValueMappings : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743808)]
		void Next( [MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumRequested,
			[MarshalAs(UnmanagedType.Interface)] out DynamicRecipientProfileValueMapping ppMapping,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 NumberReturned);

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743809)]
		void Reset();

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743810)]
		void Skip( [MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumProps);

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743811)]
		[return : MarshalAs(UnmanagedType.Interface)]
		DynamicRecipientProfileValueMappings Clone();


		/// <summary>
		/// DispId -4 is the standard new-enumerator id. The custom marshaler turns the native
		/// enumerator that comes back into a managed IEnumerator, which is what foreach over this
		/// interface uses.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();


		[DispId(0x00000001)]
		[return : MarshalAs(UnmanagedType.Interface)]
		DynamicRecipientProfileValueMapping Add();


		/// <summary>
		/// Index is marshaled as a VARIANT, so the signature accepts any boxed value.
		/// </summary>
		[DispId(0x00000002)]
		void Delete( [MarshalAs(UnmanagedType.Struct)] [In] System.Object Index);


		[DispId(0x00000003)]
		void Clear();

		/// <summary>
		/// Flagged restricted and hidden, unlike Add, Delete and Clear. Locale is passed as an
		/// unsigned 32-bit value without conversion.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(0x00000004)]
		void SetInitialProperties( [MarshalAs(UnmanagedType.Interface)] [In] Properties pProfileValueMappings,
			[MarshalAs(UnmanagedType.U4)] [In] System.UInt32 Locale);
		#endregion Methods
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMapping this[object p0] { get; }
		int Count { get; }
	}
}
