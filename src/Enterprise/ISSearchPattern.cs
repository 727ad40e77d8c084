namespace AlraLios.Enterprise
{
	using System;
	using System.Security.Permissions;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Defines an search criteria for sifting through information system objects.
	/// </summary>
	[ComImport]
	[Guid("5FE9A635-9336-4772-AD43-E16A6122D853")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISSearchPattern
	{
		/// <summary>
		/// Gets or sets the ID value of the current SearchPattern object.
		/// </summary>
		[DispId(101)]
		int ID { get; [param: In] set; }

		/// <summary>
		/// Gets or sets the name of the current SearchPattern object.
		/// </summary>
		[DispId(102)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Gets or sets the owner (login name persisted in the CMS) of the current SearchPattern object.
		/// </summary>
		/// <value>A string identifying the owner (login_ name persisted in the CMS) of the current SearchPattern object.</value>
		/// <remarks>
		/// 	<b>Note:</b> The login name is typically &lt;AccountName&gt;@&lt;AuthenticationType&gt; and is not case sensitive.
		/// </remarks>
		[DispId(103)]
		string Owner { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Gets or sets the type identifier of the current SearchPattern object.
		/// </summary>
		[DispId(104)]
		string ObjectType {  [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Gets or sets the server object uniform program identifier of the current SearchPattern object.
		/// </summary>
		/// <value>A string containing the current SearchPattern object's 
		/// uniform program identifier.</value>
		[DispId(105)]
		string ProgID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Gets or sets the ID value of the parent of the current SearchPattern object.
		/// </summary>
		[DispId(106)]
		int ParentID { get; [param: In] set; }

		/// <summary>
		/// Gets or sets the Cluster Unique Identifier (CUID) of the current SearchPattern object.
		/// </summary>
		[DispId(107)]
		string CUID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Gets or sets the cluster unique identifier of the parent folder of the current 
		/// SearchPattern object.
		/// </summary>
		[DispId(108)]
		string ParentCUID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Gets the SearchWhere clause for an InfoQuery request based on the specified 
		/// criteria. 
		/// </summary>
		[DispId(109)]
		string WhereClause { [return: MarshalAs(UnmanagedType.BStr)] get; }

	}
}
