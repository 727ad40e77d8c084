namespace AlraLios.Enterprise.WebControls
{
	using System.Collections;

	/// <summary>
	/// This class provides an enumerator for an empty collection.
	/// </summary>
	internal class EmptyEnumerator : IEnumerator
	{
		// IEnumerator property
		public object Current
		{
			// Current always returns null. MoveNext always returns false, so Current is never
			// reached in a normal loop.
			get { return null; }
		}

		// IEnumerator method
		public bool MoveNext()
		{
			return false;
		}

		// IEnumerator method
		public void Reset()
		{}
	}
}
