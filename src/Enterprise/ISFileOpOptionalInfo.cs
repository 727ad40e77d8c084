/*
 * Declares read-write destination naming settings and two boolean flags, all of which the caller
 * can set.
 */
namespace AlraLios.Enterprise
{
	public interface ISFileOpOptionalInfo
	{

		string DestSubDir { get; set; }
		string DestFileName { get; set; }
		string DestPreFix { get; set; }
		string DestExt { get; set; }
		bool DeleteLocalFile { get; set; }
		bool UseUniqueName { get; set; }
	}
}
