namespace AlraLios.Enterprise.WebControls
{
	using System;
	using System.Collections;
	using System.Text;

	using AlraLios.Enterprise;

	/// <summary>
	/// This class provides a set facility that stores unique strings.
	/// </summary>
	internal sealed class StringSet : ArrayList
	{
		// event for when set changes
		internal event EventHandler SetChanged;


		/// <summary>
		/// Default constructor; currently not public.
		/// </summary>
		internal StringSet() : base()
		{}

		/// <summary>
		/// Allows us to construct an instance around a comma separated list of strings.
		/// We want the internal collection of strings to be unique; i.e. not have duplicates.
		/// </summary>
		/// <param name="commaSeparatedStrings">
		/// String containing comma separated values from which to create the set.
		/// </param>
		internal StringSet(string commaSeparatedStrings) : this()
		{
			// split and add the incoming strings to our internal collection...
			string[] splitStrings = commaSeparatedStrings.Split(',');

			// iterate through the split string and .Add them only we don't contain them...
			foreach (string str in splitStrings)
			{
				// this method may result in zero-length entries
				if (str.Length <= 0)
					continue;
				
				// only add it if the string doesn't exist..
				if (Contains(str))
					continue;

				// base.Add is called directly, so building a set from a string fires no SetChanged
				// event, even if handlers were attached. Entries are case-sensitive and are not
				// trimmed.
				base.Add(str);
			}
		}

		/// <summary>
		/// Public method provides the means to ADD new entries to the set.
		/// NOTE: Derived types may hide this method to further constrain their
		/// stored set of strings and type.  Otherwise, ArrayList types or derived
		/// from it should not have their add methods exposed publicly.
		/// </summary>
		/// <param name="obj">
		/// Object to add, but it must be a string.
		/// </param>
		/// <returns>
		/// Returns 0 in all cases.
		/// </returns>
		/// <exception cref="NotSupportedException">
		/// Thrown if objct is not a string.
		/// </exception>
		public override int Add(object obj)
		{
			// The exception is thrown only when obj is not a string. A duplicate is ignored
			// silently and fires no event.
			if (obj is string == false)
				throw new NotSupportedException(ResourceManager.GetString("IDS_METHOD_NOT_SUPPORTED"));

			// Returns 0 whether or not anything was added, so the return value cannot be used as
			// an index.
			if (this.Contains(obj))
				return 0;

			base.Add(obj);

			// fire notification message...
			OnSetChanged(EventArgs.Empty);

			return 0;
		}

		/// <summary>
		/// Public method provides the means to clear the set of entries.
		/// </summary>
		public override void Clear()
		{
			base.Clear();

			// fire notification message...
			OnSetChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Public method provides the means to REMOVE an entry.
		/// NOTE: Derived types may hide this method to further constrain their
		/// stored set of strings and type.  Otherwise, ArrayList types or derived
		/// from it should not have their add methods exposed publicly.
		/// </summary>
		/// <param name="obj">
		/// Object to remove.
		/// </param>
		public override void Remove(object obj)
		{
			// SetChanged fires even when the item was not in the set.
			if (this.Contains(obj))
				base.RemoveAt(base.IndexOf(obj));

			// fire notification message...
			OnSetChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Public method returns a comma-separated string representation for the set.
		/// </summary>
		/// <returns>
		/// Returns a string version of all the strings stored in this collection.
		/// </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();

			// iterate through the items and build the comma-delimited string...
			foreach (string barcode in this)
			{
				// ToString writes strings containing a comma as they are, so parsing the result
				// back would split them.
				if (buf.Length > 0)
					buf.Append(',');

				buf.Append(barcode);
			}

			return buf.ToString();
		}


		/// <summary>
		/// Method raises the SetChanged event.
		/// </summary>
		/// <param name="e">
		/// Empty parameters.
		/// </param>
		private void OnSetChanged(EventArgs e)
		{
			if (SetChanged != null)
				SetChanged(this, e);
		}


		#region Hide certain methods of our base...because we only want to hold strings...

		/// <summary>
		/// Gets or sets the element at the specified index of the collection.
		/// </summary>
		/// <param name="index">
		/// Index we're reading or setting.
		/// </param>
		/// <returns>
		/// Returns the string.
		/// </returns>
		/// <exception cref="NotSupportedException">
		/// Sets are not supported.
		/// </exception>
		public override object this[int index]
		{
			get { return base[index]; }
			set { throw new NotSupportedException(ResourceManager.GetString("IDS_PROPERTY_NOT_SUPPORTED")); }
		}

		/// <summary>
		/// Not supported.
		/// </summary>
		/// <param name="obj">
		/// Specifies the object you are looking for.
		/// </param>
		/// <exception cref="NotSupportedException">
		/// Always thrown.
		/// </exception>
		public override int IndexOf(object obj)
		{
			// Throws NotSupportedException, yet Contains is still used by Add and Remove.
			throw new NotSupportedException(ResourceManager.GetString("IDS_METHOD_NOT_SUPPORTED"));
		}

		/// <summary>
		/// Inserts object into collection.
		/// </summary>
		/// <param name="index">
		/// Index for where to place object.
		/// </param>
		/// <param name="obj">
		/// Object to add.
		/// </param>
		public override void Insert(int index, object obj)
		{
			throw new NotSupportedException(ResourceManager.GetString("IDS_METHOD_NOT_SUPPORTED"));
		}

		/// <summary>
		/// Removes object from collection at index.
		/// </summary>
		/// <param name="index">
		/// Index to remove.
		/// </param>
		public override void RemoveAt(int index)
		{
			throw new NotSupportedException(ResourceManager.GetString("IDS_METHOD_NOT_SUPPORTED"));
		}

		#endregion

	}
}
