/*
 * String collection that is appended to with Add, read by object index and counted.
 */
namespace AlraLios.Enterprise
{
	public interface ISStringEnum
	{
		void Add(string bstrString);
		string this[object index] 
		{
			get;
		}

		int Count
		{
			get; 
		}
	}
}
