/*
 * A table row of the items grid that records its row index, item index, row type and an optional
 * InfoObject. All four are fixed at construction and exposed read-only.
 */
namespace AlraLios.Enterprise.WebControls
{
	#region Public ItemsGridRow class

	public sealed class ItemsGridRow : NamedTableRow
	{
		// Instance Fields
		int _rowIndex = -1;
		int _itemIndex = -1;
		ItemsGridRowType _rowType = ItemsGridRowType.Item;
		AlraLios.Enterprise.InfoObject _infoObject = null;


		// Private Constructors
		private ItemsGridRow() { }


		internal ItemsGridRow(int rowIndex, int itemIndex, ItemsGridRowType rowType, AlraLios.Enterprise.InfoObject infoObject) : this()
		{
			_rowIndex = rowIndex;
			_itemIndex = itemIndex;
			_rowType = rowType;
			_infoObject = infoObject;
		}


		/// <summary>
		/// This overload leaves InfoObject null. The parameterless constructor is private and
		/// reached only by chaining, so every row gets explicit indexes and a type.
		/// </summary>
		internal ItemsGridRow(int rowIndex, int itemIndex, ItemsGridRowType rowType) : this(rowIndex, itemIndex, rowType, null) {}


		// Public Properties
		public int RowIndex
		{
			get { return _rowIndex; }
		}

		public int ItemIndex
		{
			get { return _itemIndex; }
		}

		public ItemsGridRowType RowType
		{
			get { return _rowType; }
		}

		public AlraLios.Enterprise.InfoObject InfoObject
		{
			get { return _infoObject; }
		}
	}
	#endregion
}
