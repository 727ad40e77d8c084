namespace AlraLios.Enterprise
{
	/// <summary>
	/// Specifies the sort order of data.
	/// </summary>
	/// <remarks>
	/// <para>CeSortDirection is one of three sort options. 
	/// To control the sort order of an InfoQuery request, 
	/// you assign a direction to a SortBy object that in 
	/// turn is assigned a proterty.</para>
	/// <para> <b>ceNO</b> Specifies no sort direction.</para>
	/// <para> <b>ceASC</b> Specifies an ascending sort direction.</para>
	/// <para> <b>ceDESC</b> Specifies a descending sort direction.</para>
	/// </remarks>
	public enum CeSortDirections
	{
		/// <summary>
		/// Specifies no sort direction.
		/// </summary>
		ceNO = -1,
		
		/// <summary>
		/// Specifies an ascending sort direction.
		/// </summary>
		ceASC = 0,
		
		/// <summary>
		/// Specifies a descending sort direction.
		/// </summary>
		ceDESC = 1,
	}
}
