namespace AlraLios.Enterprise.Admin
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	
	/// <summary>
	/// The ISLogFields interface definition.
	/// The LogFields collection contains LogField objects that describe the
	/// content of each line in the WCS log.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("6089D82C-85E5-4355-9D1E-146574A8CDD5")]
	internal interface ISLogFields : IEnumerable
	{
		/// <summary>
		/// These restricted placeholders fill the vtable slots that come before Count. Removing or
		/// reordering them would shift every later early-bound call into the wrong slot.
		/// </summary>
		[	DispId(1610743808), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void Reserved1();
		[	DispId(1610743809), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		void Reserved2();
		[	DispId(1610743810), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		void Reserved3();
		
        /// <returns> Variant as SLOngInt32 </returns>
		/// <summary>The number of LogField elements in the collection</summary>
		[	DispId(1610743811)]
		int Count{
			
			[return: MarshalAs(UnmanagedType.I4)]
			get; 
			
		}

		/// <param name="Index"> Variant as Object.</param>
		/// <summary>returns the element at the given index.</summary>
		[	DispId(0)]
		ISLogField this[ [Optional, In, MarshalAs(UnmanagedType.Struct)] Object Index]{
			// DispId 0 makes the indexer the default member. The index travels as an optional
			// VARIANT, so an int position or a field object both fit.
			[return: MarshalAs(UnmanagedType.Interface)]
			get; 
			
		}

		/// <summary>returns an enumerator over the LogField elements.</summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"  )] 
		new IEnumerator  GetEnumerator();
		
		/// <summary>Adds a log field to the collection.</summary>
		/// <returns> the new ISLogField object </returns>
		[	DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISLogField Add( [In, MarshalAs(UnmanagedType.BStr)] String Prefix,  [In, MarshalAs(UnmanagedType.BStr)] String Identifier);
		
        /// <returns> Void </returns>
        /// <remarks>value is either an ISLogField or an index</remarks>
		/// <summary>Deletes the field from the log</summary>
		[	DispId(2) ]
		void Delete( [In, MarshalAs(UnmanagedType.Struct)] Object Index);
	}
}
