using System;
using AlraLios.Shared;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
	/// <summary>
	/// A single sort and his parameters are kept in SortInfo class.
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
    [XmlRoot()]
    public class SortInfo : ICloneable
	{
		
		#region Private Variables

		/// <summary>
		/// Group number zero means the sort applies at record level rather than within a group.
		/// </summary>
		private int m_GroupNumber = 0;
		private string m_SortFieldName ="";
		private SortDirection m_SortDirection = SortDirection.AscendingOrder;
			
		#endregion

		#region Constrcutors

        /// <summary>
        /// Constructor
        /// </summary>
		public SortInfo ()
		{
		}

        /// <summary>
        /// Copy constructor
        /// </summary>
		public SortInfo (SortInfo sortInfo)
		{
			// A null source leaves the defaults in place (group 0, empty field name, ascending)
			// and does not throw.
			if (sortInfo == null)
                return;

			this.GroupNumber = sortInfo.GroupNumber;
			this.SortFieldName =sortInfo.SortFieldName;
			this.SortDirection =sortInfo.SortDirection;
		}

		#endregion

		#region Public methods and properties.
		/// <summary>
		/// Gets or set GroupNumber. Report should be arranged by this group before sorting.
		/// </summary>
        [XmlAttribute()]
        public int GroupNumber
		{
			get
			{
                return m_GroupNumber;
			}
			set
			{
                m_GroupNumber = value;
			}
		}
		
		/// <summary>
		/// Gets or set sort field name.
		/// </summary>
        [XmlAttribute()]
        public string SortFieldName
		{
			get
			{
				return m_SortFieldName;
			}
			set
			{
				m_SortFieldName = value;
			}
		}
		
		/// <summary>
		/// Gets or set sort direction.
		/// </summary>
        [XmlAttribute()]
        public SortDirection SortDirection
		{
			get
			{
				return m_SortDirection;
			}
			set
			{
				m_SortDirection = value;
			}
		}
       
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Clones this object. 
		/// </summary>
		/// <returns> A clone of this object.</returns>
        public virtual object Clone()
		{
			// Builds a new instance and copies the three values, so changing the clone never
			// affects this object; all fields are value types or immutable strings.
			SortInfo clone = new SortInfo();
			clone.GroupNumber = this.GroupNumber;
			clone.SortFieldName = this.SortFieldName;
			clone.SortDirection = this.SortDirection;

			return clone;
		}

		#endregion
    }
}
