namespace AlraLios.Enterprise
{
	/// <summary>Encapsulates the FormatInfos collection class, which represents a collection of FormatInfo objects. */ 
	public interface ISFormatInfos
	{
		/// <summary>Returns the number of FormatInfo elements in the collection. */ 
		int Count { get; }

		/// <summary>Retrieves the specified element in the collection. Parameters vtIndex (input) – A Variant containing either the unique ID of the FormatInfo object created internally or the zero-based index into the in-memory directory structure. */ 
		FormatInfo this[object index] { get; }

		/// <summary>Adds another FormatInfo element to the collection and returns the new FormatInfo created. */
		FormatInfo Add();  
	
		/// <summary>Deletes a FormatInfo element from the collection. Parameters vtIndex The variant value that is the index of the object to delete. This can either be a numeric variant, or the string representation of a LONGINT. */ 
		void Delete(object vtIndex);

		/// <summary>Removes unused instances of FormatInfo classes. */ 
		void Cleanup();
	}
}
