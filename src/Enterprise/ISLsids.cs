/*
 * Read-only collection of int values with a Count, indexed by an untyped object.
 */
namespace AlraLios.Enterprise
{
	/// <summary>
	/// ISLsids
	/// </summary>
	public interface ISLsids
	{
		int this[object index] { get; }
		
		int Count { get; }
	}
}
