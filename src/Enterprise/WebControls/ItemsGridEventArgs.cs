/*
 * Event argument types for the items grid. One carries the row an event concerns, one carries the
 * page index being moved to, and its subclass also records which pager button was clicked.
 */
using System;

namespace AlraLios.Enterprise.WebControls
{
	#region Public ItemsGridEventArgs class
	public sealed class ItemsGridEventArgs: EventArgs
	{
		// Member data
		ItemsGridRow _row = null;


		// Properties
		public ItemsGridRow Row 
		{
			get { return _row; }
		}


		// Public methods
		private ItemsGridEventArgs() { }
		/// <summary>
		/// The parameterless constructor is private, so callers must pass a row.
		/// </summary>
		public ItemsGridEventArgs(ItemsGridRow row) : this() { _row = row; }
	}
	#endregion



	#region Paging event args

	public class PageChangedEventArgs : EventArgs
	{
		// Member data
		int _newPageIndex = -1;


		// Properties
		public int NewPageIndex
		{
			get { return _newPageIndex; }
		}


		// Implementation
		internal PageChangedEventArgs() { }
		/// <summary>
		/// The internal parameterless constructor leaves NewPageIndex at -1.
		/// </summary>
		public PageChangedEventArgs(int newPageIndex) : this() { _newPageIndex = newPageIndex; }
	}


	public sealed class PagerClickedEventArgs : PageChangedEventArgs
	{
		// Member data
		PagerButton _button = PagerButton.None;


		// Properties
		public PagerButton Button
		{
			get { return _button; }
		}


		// Public methods
		private PagerClickedEventArgs() {}
		/// <summary>
		/// Button stays None unless it is given here.
		/// </summary>
		public PagerClickedEventArgs(int newPageIndex, PagerButton button) : base(newPageIndex) { _button = button; }
	}
	#endregion
}
