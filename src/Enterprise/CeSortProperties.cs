namespace AlraLios.Enterprise
{
	/// <summary>
	/// Defines which property of a BusinessObject should be sorted (used for setting the sort 
	/// order of a collection of objects).
	/// </summary>
	/// <remarks>
	/// <para>
	///  <b>ceNAME</b> is used to specify the object Name as a sort by property. 
	/// This is the default.</para>
	/// <para>
	///  <b>ceCUID</b> is used to specify the object Cluster Unique ID as a sort 
	/// by property.</para>
	/// <para>
	/// <b>ceAUTHOR</b> is used to specify the object Author as a sort by 
	/// property.</para>
	/// <para>
	/// <b>ceUPDATE_TS</b> is used to specify the object UpdateTS (time stamp) as a sort by property.</para>
	/// </remarks>
	public enum CeSortProperties
	{
		/// <summary>
		/// Used to specify that the Name property should be used to sort a list of objects. 
		/// (The default behavior.)
		/// </summary>
		ceNAME = 0,

		/// <summary>
		/// Used to specify that the cluster unique identifier should be used to sort a list 
		/// of objects.
		/// </summary>
		ceCUID = 1,

		/// <summary>
		/// Used to specify that the creator of the object should be used to sort a list 
		/// of objects.
		/// </summary>
		ceAUTHOR = 2,

		/// <summary>
		/// Used to specify that the update time stamp should be used to sort a list of objects.
		/// </summary>
		ceUPDATE_TS = 3,
	}
}
