/*
 * Declares the COM dual interface for a collection whose elements are themselves profile value
 * collections, one level of nesting above ISDynamicRecipientProfileValues. Its members mirror that
 * interface: IEnum-style enumeration, a new-enumerator member for foreach, and Add, Delete and
 * Clear, with Add returning a new inner collection. The interface is bound through its vtable, so
 * the declaration order of members has to match the native interface.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISDynamicRecipientProfileValuesSet.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("80D9C31C-6D4B-4F52-9EB7-62AD348B2715")]
	public interface ISDynamicRecipientProfileValuesSet : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743808)]
		void Next ([In][MarshalAs(UnmanagedType.I4)] System.Int32 NumRequested,
			[MarshalAs(UnmanagedType.Interface)] out DynamicRecipientProfileValues ppDynamicRecipientProfileValues,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 NumberReturned);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743809)]
		void Reset();


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743810)]
		void Skip ( [MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumProps);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743811)]
		[return : MarshalAs(UnmanagedType.Interface)]
		DynamicRecipientProfileValuesSet Clone();


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();


		/// <summary>
		/// Add takes no arguments and returns the created inner collection as an interface pointer.
		/// </summary>
		[DispId(0x00000001)]
		[return : MarshalAs(UnmanagedType.Interface)]
		DynamicRecipientProfileValues Add();


		/// <summary>
		/// Index is sent as a VARIANT, which leaves the meaning of the value to the native
		/// collection.
		/// </summary>
		[DispId(0x00000002)]
		void Delete( [MarshalAs(UnmanagedType.Struct)] [In] System.Object Index);


		[DispId(0x00000003)]
		void Clear();
		#endregion Methods
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues this[object p0] { get; }
		System.Int32 Count { get; }
	}
}
