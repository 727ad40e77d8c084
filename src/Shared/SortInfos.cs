using System;
using System.Collections;
using AlraLios.Shared;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
	/// <summary>
	///  A collection class which holds several SortInfo objects.
	///  It has all standard collection class methods like add, remove etc.
	/// </summary>
	/// <example> This example shows how to change sort order of a fenrabex document.
	/// <code>
	///	  // Create a sort info object.
	///   SortInfo sortInfo = new SortInfo();
	///
	///   // Set the reocrds sorting details.
	///   sortInfo.GroupNumber = 0; // Group number zero means record level sorting.
	///   sortInfo.SortDirection = SortDirection.DescendingOrder; //Set the sort direction.
	///   sortInfo.SortFieldName = "Item";  // Set the sort field name.
	///
	///   // Add the sort info to the sort infos object.
	///   SortInfos sortInfos = new SortInfos()
	///	  sortInfos.Add(sortInfo)
	///
	///   // Attach the SortInfos collection to ReportDocument.
	///   reportDocument.DataDefinition.Sortx = sortInfos;
	/// </code>
	/// </example>
    [CLSCompliant(true)]
    [XmlInclude(typeof(SortInfo))]
    
    public class SortInfos : System.Collections.CollectionBase
        , ICloneable
    {

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SortInfos()
        {
        }

        #endregion

        #region Public methods and properties
        /// <summary>
		/// Gets or sets the value in the collection at index.
		/// index - number of the item in the collection (goes from 0 to collection.Count-1) 
		/// </summary>
        /// <seealso cref="SortInfo">SortInfo </seealso>
		public virtual SortInfo this[int index]
		{
			get
			{
                // The cast throws InvalidCastException if something other than a SortInfo was
                // placed in the list through the non-generic IList.
                return (SortInfo)this.List[index];
			}
			set
			{
                // Setting through List runs the CollectionBase hooks and replaces the entry in
                // place, so the count does not change.
                this.List[index] = value;
			}
		}

        /// <summary>
        /// Add a sort info to the collection.
        /// </summary>
        /// <param name="value">Sort info to add</param>
        /// <returns>0-based index of the new element within the collection</returns>
        public virtual int Add(SortInfo value)
		{
            // Null is accepted here because no check is made; FindSortInfo and Clone would then
            // throw NullReferenceException on that entry.
            return this.List.Add(value);
		}
		
        /// <summary>
        /// Get the 0-based index of the element within the collection
        /// </summary>
        /// <param name="value">sort info</param>
        /// <returns>0-based index of the element within the collection</returns>
		public virtual int IndexOf(SortInfo value)
		{
			// Equality is by reference because SortInfo does not override Equals, so a clone with
			// equal values is not found and the result is -1.
			return this.List.IndexOf(value);
		}

        /// <summary>
        /// Finds a sort info object by group number.
        /// </summary>
        /// <param name="sortGroupNumber"> Sort group number to find.</param>
        /// <returns> A Sort info object for the corresponding <paramref name="sortGroupNumber"/>. 
        /// If <paramref name="sortGroupNumber"/> is not found, then it returns null.</returns>
        public virtual SortInfo FindSortInfo(int sortGroupNumber)
        {   
            // Returns the first match in list order; if several entries share a group number,
            // later ones are never returned by this method.
            foreach (SortInfo sortInfo in List)
            {
                // With an empty collection the loop is skipped and null is returned.
                if (sortInfo.GroupNumber == sortGroupNumber)
                {
                    return sortInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Inserts sort info at index
        /// </summary>
        /// <param name="index">0 based index</param>
        /// <param name="value">Sort info to add</param>
		public virtual void Insert(int index, SortInfo value)
		{
			this.List.Insert(index, value);
		}
		
        /// <summary>
        /// Remove sort info from the collection
        /// </summary>
        /// <param name="value">The sort info to remove</param>
		public virtual void Remove(SortInfo value)
		{
			// Uses reference equality; removing an instance not in the list throws
			// ArgumentException from CollectionBase.
			this.List.Remove(value);
		}
		
        /// <summary>
        /// Find out if a particular sort info is in the collection
        /// </summary>
        /// <param name="value">The sort info object</param>
        /// <returns>true if collectoin contains sort info <paramref name="value"/>; otherwise false</returns>
		public virtual bool Contains(SortInfo value)
		{
			// Compares by reference, so an equal-valued copy gives false.
			return this.List.Contains(value);
		}

		#endregion




        #region ICloneable Members

        /// <summary>
        /// Deep copy: each entry is cloned, so the new collection shares no SortInfo instances with
        /// this one, and the order is kept.
        /// </summary>
        public virtual object Clone()
        {
            SortInfos clone = new SortInfos();

            foreach (SortInfo sortInfo in this.List)
            {
                clone.Add
                    ((SortInfo)(sortInfo.Clone()));
            }

            return clone;
        }

        #endregion
    }
}
