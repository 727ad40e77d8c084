/*
 * Public contract for an object-indexed collection of server name strings.
 */
namespace AlraLios.Enterprise.Desktop {
	public interface ISGroupServers
	{
		string this[object index]
			{
				get;
			}
		void Add (string name);
		void Delete (object index);
		void Clear ();
		int Count
			{
				get;
			}
	}
}
