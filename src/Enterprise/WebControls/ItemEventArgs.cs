using System;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Arguments that must be passed to the IItemEventHandler.ItemEvent
	/// event handler.
	/// </summary>
	public sealed class ItemEventArgs: EventArgs
	{
		#region Static Fields
		/// <summary>
		/// Used to indicate that there are no arguments to pass.
		/// </summary>
		public static readonly ItemEventArgs Empty = new	ItemEventArgs();
		#endregion

		#region Fields
		/// <summary>
		/// Only the private constructor used by Empty leaves this null; the public constructors
		/// reject a null or empty id.
		/// </summary>
		private string _id = null;
		private string _type = null;
		/// <summary>
		/// -1 means no column was given.
		/// </summary>
		private int _columnIndex = -1;
		#endregion

		#region Constructors
		/// <summary>
		/// Basic constructor.  Takes an ID and a Type.
		/// </summary>
		/// <param name="id">
		/// The ID of the item that caused the event to be fired.
		/// </param>
		/// <param name="type">
		/// An item Type identifier. The ItemTypes enum is the usual set of
		/// identifiers used, but it is not explicit - it is just a string
		/// that uniquely identifies the ItemType (in the case of PreSelect.cs,
		/// it is the name of the 'ItemStyle' field associated with it).
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If no ID is provided.
		/// </exception>
		public ItemEventArgs(string id, string type)
			:this()
		{
			// An empty id is reported as ArgumentNullException too, not ArgumentException.
			if( id == null || id.Length <= 0 )
				throw new ArgumentNullException("id", "Cannot be null or empty.");

			_id = id;
			_type = type;
		}

		/// <summary>
		/// Provides additional column information beyond the ItemID and the
		/// ItemType.  This is useful when you need to completely identify
		/// an item in a particular folder with two distinct pieces of information
		/// (e.g. 2nd column in 7th row requires ID=6 and C=2)
		/// </summary>
		/// <param name="id">
		/// The ID of the item that caused the event to be fired.
		/// </param>
		/// <param name="type">
		/// An item Type identifier. The ItemTypes enum is the usual set of
		/// identifiers used, but it is not explicit - it is just a string
		/// that uniquely identifies the ItemType (in the case of PreSelect.cs,
		/// it is the name of the 'ItemStyle' field associated with it).
		/// </param>
		/// <param name="columnIndex">
		/// The column number in the event that you need to provide more
		/// information regarding the exact XML tag that was involved in the
		/// action.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If no ID is provided.
		/// </exception>
		public ItemEventArgs(string id, string type, int columnIndex) 
			: this(id, type)
		{
			_columnIndex = columnIndex;
		}

		/// <summary>
		/// Used only for Empty, which is why ItemID throws on that instance.
		/// </summary>
		private ItemEventArgs() {}
		#endregion

		#region Properties
		/// <summary>
		/// Throws on Empty instead of returning null, so handlers that may receive Empty must not
		/// read it.
		/// </summary>
		public string ItemID
		{
			get
			{
				if( _id == null || _id.Length <= 0 )
					throw new ArgumentNullException("ItemID");

				return _id;
			}
		}
		/// <summary>
		/// May be null; the constructors do not check it.
		/// </summary>
		public string ItemType
		{
			get
			{
				return _type;
			}
		}
		public int ColumnIndex
		{
			get
			{
				return _columnIndex;
			}
		}
		#endregion
	}
}
