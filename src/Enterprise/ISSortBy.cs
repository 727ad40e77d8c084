namespace AlraLios.Enterprise
{
	using System;
	using System.Security.Permissions;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Set the sort criteria for an InfoQuery query.
	/// </summary>
	[ComImport]
	[Guid("F039A7E5-8B2D-4FBF-9138-E0220D1ED101")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISSortBy
	{
		/// <summary>
		/// Gets or sets the sort by property.
		/// </summary>
		[IndexerName("SortProperty")]
		[DispId(101)]
		CeSortDirections this[[In] CeSortProperties prop] { get; [param: In] set; }

		/// <summary>
		/// Gets the order clause used by the operation in an InfoQuery request. 
		/// </summary>
		[DispId(102)]
		string OrderClause { [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
}
