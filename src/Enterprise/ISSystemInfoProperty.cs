namespace AlraLios.Enterprise
{
	/// <summary>
	/// Summary description for ISSystemInfoProperty.
	/// </summary>
		public interface ISSystemInfoProperty
		{
		/// <summary>
		/// Typed object because property values differ in type; callers must cast by Name.
		/// </summary>
		object Value
		{
			get; 
		}
		
		string Name { get; }
	}
}
