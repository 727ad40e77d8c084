namespace AlraLios.Enterprise.Admin
{
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// The ISLogField interface definition.
	/// The LogField object describes a field written to each line in the WCS log.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("2077DB1A-93A6-4FCA-91F8-F250F84B4C7C")]
	internal interface ISLogField
	{
        /// <returns> Variant as String </returns>
		/// <summary>The log format prefix of the LogField.</summary>
		[	DispId(101)]
		string Prefix{
			// Strings cross as BSTRs in both directions. DispIds 101 and 102 must match the type
			// library for late-bound callers.
			[return: MarshalAs(UnmanagedType.BStr)]
			get; 
			
			[	param: In, MarshalAs(UnmanagedType.BStr)]
			set; 
			
		}
        /// <returns> Variant as String </returns>
        /// <summary>The identifier of the LogField.</summary>
		[	DispId(102)]
		string Identifier{
			[return: MarshalAs(UnmanagedType.BStr)]
			get; 
			
			[	param: In, MarshalAs(UnmanagedType.BStr)]
			set; 
			
		}
	}
}
