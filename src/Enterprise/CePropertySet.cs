namespace AlraLios.Enterprise
{
	/// <summary>
	/// Specifies an information system object property set.
	/// </summary>
	/// <remarks>
	/// <para>Default is a predefined set of properties that is automatically retrieved.</para>
	/// <para>Standard is a default property set plus those properties that are most commonly used by the client.</para>
	/// <para>Schedule is a schedulable properties set.</para>
	/// <para>All specifies all properties in the set.</para> 
	/// </remarks>
	public enum CePropertySet
	{
		/// <summary>
		/// Predefined list of properties that are automatically fetched.
		/// </summary>
		ceDefaultProps  = 1,

		/// <summary>
		/// Includes Default properties plus properties that are commonly used by the client.
		/// </summary>
		ceStandardProps = 2,

		/// <summary>
		/// Specifies schedulable properties. 
		/// </summary>
		ceScheduleProps = 4,

		/// <summary>
		/// Specifies all properties in the set.
		/// </summary>
		ceAllProps      = 1 + 2 + 4,
	}
}
