/*
 * Keeps a list of distinct strings that can be built from, and written back to, a comma-separated
 * string. SetChanged is raised after a new value is added, and after Clear and Remove. Insert and
 * RemoveAt throw NotSupportedException.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Summary description for NameSet.
	/// </summary>
	class NameSet: ArrayList
	{
		internal event EventHandler SetChanged;

		internal NameSet() : base()
		{}
		
		internal NameSet(string commaSeparatedValues) : base()
		{
			string[] values = commaSeparatedValues.Split( StringUtils.COMMA_SPLIT_SEPARATOR );

			foreach (string value in values)
			{
				// Empty entries are dropped, so "a,,b," yields a and b; base.Add skips the
				// duplicate check and raises no event.
				if (value.Length > 0)
				{
					base.Add(value);
				}
			}
		}

		public override int Add(object obj)
		{	
			// Values that are not strings throw; a value that is already present is ignored and no
			// event is raised.
			if (!(obj is string))
				throw new NotSupportedException(ResourceManager.GetString("IDS_METHOD_NOT_SUPPORTED"));
			
			//Only add an exiting value if it is not already included
			//CR12308-30496
			if (!Contains(obj))
			{	
				base.Add(obj);		
				OnSetChanged(EventArgs.Empty);
			}
			
			// This returns 0 rather than the item's index, even when the value was already
			// present.
			return 0;
		}

		public override void Clear()
		{
			base.Clear();
			OnSetChanged(EventArgs.Empty);
		}

		public override void Insert(int index, object obj)
		{
			throw new System.NotSupportedException(ResourceManager.GetString("IDS_METHOD_NOT_SUPPORTED"));
		}

		public override void Remove(object obj)
		{
			base.Remove(obj);
			// SetChanged fires even when obj was not in the list.
			OnSetChanged(EventArgs.Empty);
		}

		public override void RemoveAt(int index)
		{
			throw new System.NotSupportedException(ResourceManager.GetString("IDS_METHOD_NOT_SUPPORTED"));
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();

			for(int i = 0; i < this.Count; i++)
			{
				// Commas go only between items, so a and b give "a,b" and an empty set gives an
				// empty string.
				if (i != 0)
				{
					builder.Append(StringUtils.C_COMMA);
				}

				builder.Append(this[i]);
			}

			return builder.ToString();
		}

		void OnSetChanged(EventArgs e)
		{
			if (SetChanged != null)
			{
				SetChanged(this, e);
			}
		}
	}
}
