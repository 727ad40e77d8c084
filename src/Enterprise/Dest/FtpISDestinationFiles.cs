/*
 * Declares the file-collection members that FtpDestFiles exposes: an indexer, Add, Delete and
 * Count.
 */
using AlraLios.Enterprise.Dest;
using AlraLios.Enterprise.Dest;
namespace AlraLios.Enterprise.Dest
{
	#region Interface ISDestinationFiles
	public interface ISDestinationFiles
	{
		string this [object index] {get;}
		void Add(string fileName);
	 	void Delete(object fileToDelete);
		int Count {get;}
	}
	#endregion
}
