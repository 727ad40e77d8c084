namespace AlraLios.Enterprise
{
	/// <summary>Events */ 
	public interface ISEvents
	{
		/// <summary>The number of events in this collection. */ 
		int Count { get; }

		/// <summary>Deletes an event from this collection of events.</summary>
		void Delete(object eventToDelete);

		/// <summary>
		/// Events are added by integer ID, and the indexer below returns IDs as well, not event
		/// objects.
		/// </summary>
		void Add(int eventId);

		/// <summary>
		/// The index is a variant, like the argument to Delete; the value returned is an event ID.
		/// </summary>
		int this[object index] { get; }
	}

}
