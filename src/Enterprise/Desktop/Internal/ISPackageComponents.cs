/*
 * Declares the COM collection of package component strings. ObjectPackage.PackageComponents
 * returns it, and the managed PackageComponents wrapper exposes it through Count, the indexer and
 * foreach.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport, TypeLibType((short) 0x1040), Guid("FE79B11D-96C8-4AA6-982A-644DB913D3BC")]
	public interface ISPackageComponents : System.Collections.IEnumerable
	{		
		/// <summary>
		/// Next, Reset, Skip and Clone follow the COM enumerator pattern and are flagged restricted
		/// and hidden. Managed callers enumerate through GetEnumerator instead.
		/// </summary>
		[TypeLibFunc(65)]
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
		void Next([In] int NumRequested , [Out, MarshalAs(UnmanagedType.BStr)] out string packageComponent, out int NumberReturned);
	
		[DispId(1610743809)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Reset();

		[TypeLibFunc((short) 65)]
		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Skip([In] int NumProps); 

		[TypeLibFunc((short) 65)]
		[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PackageComponents Clone();

		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The custom marshaler turns the IEnumVARIANT the object
		/// returns into a managed IEnumerator, and new hides the inherited IEnumerable member so
		/// this one is called.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		// Members the wrappers call that the type library import left out.
		object Count { get; }
		object this[object p0] { get; }
	}
}
