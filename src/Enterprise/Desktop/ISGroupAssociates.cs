/*
 * Public contract for a collection of integer ids read through an object index, plus the associate
 * type of that collection.
 */
namespace AlraLios.Enterprise.Desktop {
	public interface ISGroupAssociates
	{
		int this[object index]
			{
				get;
			}
		void Add (int newId);
		void Delete (object index);
		void Clear ();
		int Count
			{
				get;
			}
		AlraLios.Enterprise.Desktop.CeGroupAssociateType Type
			{
				get;
			}
	}
}
