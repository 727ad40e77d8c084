namespace AlraLios.Enterprise
{
	/// <summary>MetaData for ID Collection to be used by BOVariant type. */  
	public interface ISIDCollection
	{
		/// <summary>The number of IDs in this collection. */ 
		int Count { get; }

		/// <summary>Returns the value of the ID at the given index. Parameter vtIndex (input) – a variant containing the 0-based index of the ID you want to retrieve. */ 
		int this[object index] { get; }

		/// <summary>Deletes the ID at the given index. */ 
		void Delete(object index);

		/// <summary>Clears all the IDs in the collection. */ 
		void Clear();

		/// <summary>Adds a new ID to the collection. Parameter newId (input) – an integer containing the ID you want to add to the collection. */ 
		void Add(int newId);
	}
}
