namespace AlraLios.Enterprise
{
	/// <summary>
	/// Summary description for ISSystemInfoProperties.
	/// </summary>
	public interface ISSystemInfoProperties
	{
		/// <summary>
		/// The index is typed object, so callers may pass a position or a property name.
		/// </summary>
		AlraLios.Enterprise.SystemInfoProperty this[object index] { get; }
		
		int Count { get; }
	}
}
