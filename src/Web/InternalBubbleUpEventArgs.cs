using System.Collections;

namespace AlraLios.Web
{
	/// <summary>
	/// InternalBubbleUpEventArgs class carries an argument table for events
	/// bubbled up internally to the viewer.
	/// </summary>
	public class InternalBubbleUpEventArgs : ViewerEventArgs
	{
		/// <summary>
		/// Stays null after the default constructor, so readers of ArgumentTable must allow for
		/// null.
		/// </summary>
		protected Hashtable m_ArgumentTable = null;

        /// <summary>
		/// Default Constructor
		/// </summary>
		public InternalBubbleUpEventArgs()
		{
		}

		/// <summary>
		/// Constructor to Initiaize Argument Table
		/// </summary>
		public InternalBubbleUpEventArgs(Hashtable argumentTable)
		{
			// The caller's table is kept by reference, so later changes to it show through
			// ArgumentTable.
			m_ArgumentTable = argumentTable;
		}

		/// <summary>
		/// ArgumentTable property gets and sets argument table.
		/// </summary>
		public Hashtable ArgumentTable
		{
			get
			{
                return m_ArgumentTable; 
			}
			set
			{
				m_ArgumentTable = value;
			}
		}
	}
}
