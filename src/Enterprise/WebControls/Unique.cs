/*
 * Holds one string identifier and exposes it through IUnique.ID, which reads and writes the same
 * field as the internal ID property. The parameterless constructor leaves it null, while the
 * id-taking constructor rejects null or empty strings.
 */
using System;
using System.ComponentModel;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Implements IUnique
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class Unique: IUnique
	{
		#region IUnique Interface Members
		/// <summary>
		/// The explicit implementation is reached only through an IUnique reference, so code
		/// outside the assembly can still read or change the identifier.
		/// </summary>
		string IUnique.ID
		{
			get { return ID; }
			set { ID = value; }
		}
		#endregion

		#region Fields
		private string	_id = null;
		#endregion

		#region Properties
		internal string ID
		{
			get { return _id; }
			set { _id = value; }
		}
		#endregion

		#region Constructors
		internal Unique()
		{
		}

		internal Unique(string id) : this()
		{
			// Ensure required fields set
			if (id == null || id.Length <= 0)
			{
				throw new ArgumentException("id", "ID must be present.");
			}

			// Assign properties
			_id = id;
		}
		#endregion
	}
}
