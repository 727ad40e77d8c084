/*
 * Declares a COM dual interface that enumerates file extensions as BSTR strings, with IEnum-style
 * Next, Reset, Skip and Clone, a Count property and a default indexer. Unlike the sibling
 * collections, only GetEnumerator is restricted, and Count and the indexer carry their own
 * DispIds. Clone returns this interface rather than a class type.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// .NET definition for the automation interface ISEnumFileExtensions.
	/// </summary>
	[ComImport]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	[Guid("0626D9B5-AE39-44AD-8CE6-03BBAD991C98")]
	public interface ISEnumFileExtensions : System.Collections.IEnumerable
	{

		// Methods:

		#region Methods

		[DispId(0x00000001)]
		void Next( [MarshalAs(UnmanagedType.I4)] [In] System.Int32 lNumberRequested,
			[MarshalAs(UnmanagedType.BStr)] out System.String pExtensions,
			[MarshalAs(UnmanagedType.I4)] out System.Int32 plNumberReturned);

		[DispId(0x00000002)]
		void Reset();


		[DispId(0x00000003)]
		void Skip( [MarshalAs(UnmanagedType.I4)] [In] System.Int32 lNumberPages);


		[DispId(0x00000004)]
		[return : MarshalAs(UnmanagedType.Interface)]
		ISEnumFileExtensions Clone();

		[DispId(0x00000005)]
		System.Int32 Count{
			[DispId(0x00000005)]
			get;
		}

		/// <summary>
		/// DispId 0 makes the indexer the default member, so automation clients can index the
		/// object directly. Index goes as a VARIANT and the result comes back as a BSTR.
		/// </summary>
		[DispId(0x00000000)]
		System.String this[ [In][MarshalAs(UnmanagedType.Struct)] System.Object Index]{
			[DispId(0x00000000)]
			[return : MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Here this is the only restricted member, and it lets foreach run over the extension
		/// strings.
		/// </summary>
		[TypeLibFunc((System.Int16)(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden))]
		[DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		#endregion Methods

	}
}
