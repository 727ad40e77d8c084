namespace AlraLios.Enterprise
{
	/// <summary>Encapsulates the ObjectPrincipals collection class, which is essentially a collection of ObjectPrincipal objects.*/
	public interface ISObjectPrincipals
	{
		/// <summary>The number of objects in this collection.*/
		int Count { get; }
		
		/// <summary>Retrieves a single ObjectPrincipal from the collection.*/
		ObjectPrincipal this[object index] { get; }

		/// <summary>Adds an ObjectPrincipal.*/
		ObjectPrincipal Add(int principalID);

		/// <summary>Removes an ObjectPrincipal from the collection.*/
		void Delete(object objectPrincipalToDelete);
	}
}
