/*
 * Manages the native collection of document variable mappings. Add returns a new mapping that is
 * set up through its own properties, Delete and Clear remove entries, and Next, Skip, Reset, Clone
 * and foreach walk them. SetInitialProperties takes a Properties bag and a locale, and
 * SetPublicationInfo passes an InfoObject.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("FCFBB364-97EC-4089-90F5-B831C034E7D6")]
	[TypeLibType(4160)]
	public interface ISPubDocumentVariableMappings : IEnumerable
	{
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.Interface)] out PubDocumentVariableMapping ppVariableMapping, out int NumberReturned);
		[DispId(1610743809)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(1)]
		void Reset();
		[DispId(1610743810)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] int NumProps);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		[TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PubDocumentVariableMappings Clone();
		[TypeLibFunc(1)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// Add takes no arguments, so any values the new mapping needs are set on the returned
		/// object afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PubDocumentVariableMapping Add();
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
		/// <summary>
		/// Locale crosses as an unsigned 32-bit value; this member and SetPublicationInfo are both
		/// restricted and hidden by TypeLibFunc 65.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(65)]
		[DispId(4)]
		void SetInitialProperties([In, MarshalAs(UnmanagedType.Interface)] Properties pVariableMappings, [In] uint Locale);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(65)]
		[DispId(5)]
		void SetPublicationInfo([In, MarshalAs(UnmanagedType.Interface)] InfoObject pISPublication);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISPubDocumentVariableMapping this[object p0] { get; }
		int Count { get; }
	}
}
