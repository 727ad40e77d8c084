/*
 * Declares the COM dual interface for a collection of dynamic recipient profile values. It has the
 * same shape as the mappings collection: IEnum-style Next, Reset, Skip and Clone, a new-enumerator
 * member for foreach, and Add, Delete and Clear for editing. Calls are bound to vtable slots in
 * declaration order, so the member order must stay as written.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISDynamicRecipientProfileValues.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("80796371-64A6-434C-A20F-A042B74438F1")]
	public interface ISDynamicRecipientProfileValues : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743808)]
		void Next ([MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumRequested,
			[MarshalAs(UnmanagedType.Interface)] out DynamicRecipientProfileValue ppProfileValue,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 NumberReturned);


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743809)]
		void Reset();


		/// <summary>
		/// Skip moves the position that Next reads from forward by NumProps items without returning
		/// them. Reset moves it back to the start.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743810)]
		void Skip ([MarshalAs(UnmanagedType.I4)] [In] System.Int32 NumProps);


		/// <summary>
		/// Clone is typed as the collection class rather than as this interface.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(1610743811)]
		[return : MarshalAs(UnmanagedType.Interface)]
		DynamicRecipientProfileValues Clone();


		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();


		[DispId(0x00000001)]
		[return : MarshalAs(UnmanagedType.Interface)]
		DynamicRecipientProfileValue Add();


		[DispId(0x00000002)]
		void Delete( [MarshalAs(UnmanagedType.Struct)] [In] System.Object Index);


		[DispId(0x00000003)]
		void Clear();

		#endregion Methods
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue this[object p0] { get; }
		/// <summary>
		/// Count and the indexer carry no DispId. They are reached through the vtable slots that
		/// follow Clear, so they must stay after it.
		/// </summary>
		int Count { get; }
	}
}
