using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace AlraLios.Enterprise.WebControls
{
	#region Public ItemsGridControlBuilder class
	// Build the ItemsGrid control's child collections.
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class ItemsGridControlBuilder : ControlBuilder
	{
		public override bool HasBody()
		{
			// Indicate that this control builder wants to process daughter tags
			return true;
		}

		public override Type GetChildControlType(string tagName, System.Collections.IDictionary attributes)
		{
			// Return the Type of the columns collection, based on tag name
			if (Enterprise.Utils.StringUtils.CaselessEquals(tagName, ItemsGridColumns.SCRIPT_TAG))
				return typeof(ItemsGridColumns);

			else
				return null;
		}
	}
	#endregion


	#region Public ItemsGridColumns class

	/// <summary>
	/// ParseChildren(false) makes the page parser hand child tags to AddParsedSubObject instead of
	/// treating them as properties.
	/// </summary>
	[ControlBuilder(typeof(ItemsGridColumnsControlBuilder)), EditorBrowsable(EditorBrowsableState.Never), ToolboxItem(false), ParseChildren(false)]
	public sealed class ItemsGridColumns: IParserAccessor, ICloneable
	{
		// Internal Constant Fields
		internal const string SCRIPT_TAG = "Columns";


		// Instance Fields
		ItemsGrid _ownerGrid = null;
		/// <summary>
		/// Created on first read of Columns, so a parsed tag with no children still yields an empty
		/// list.
		/// </summary>
		IList _columns = null;


		// Internal Properties
		internal ItemsGrid OwnerGrid
		{
			get { return _ownerGrid; }
			set { _ownerGrid = value; }
		}


		// Public Properties
		public IList Columns
		{
			get
			{
				if (_columns == null)
					_columns = new ArrayList();

				return _columns;
			}
		}
		

		// Overriden Methods

		// Return empty string for the property inspector.
		public override string ToString()
		{
			return string.Empty;
		}


		// Implementation of IParserAccessor
		void IParserAccessor.AddParsedSubObject(object obj)
		{
			// Ignore if it is a LiteralControl object, since these show up
			// sometimes in the parsed tree.
			if (obj is LiteralControl)
				return;

			// If not a column object, return...
			if (!(obj is ItemsGridColumn))
				return;
		
			// The owner is set even when the column is then dropped below, so a rejected column
			// still points at this collection.
			ItemsGridColumn column = (ItemsGridColumn)obj;
			column.OwnerColumns = this;

			// ... otherwise, if the column object is the first one being added, or the column
			// being added is a text column, then add it to the list of columns.
			if (Columns.Count <= 0 || column is ItemsGridTextColumn)
				Columns.Add(column);
		}


		// Implementation of ICloneable

		object ICloneable.Clone()
		{
			// Make a shallow copy of this object.
			ItemsGridColumns clone = (ItemsGridColumns)this.MemberwiseClone();

			// Now, fix up the columns reference.
			clone._columns = new ArrayList(Columns.Count);
			// Each column is cloned so the copy can change its columns without touching the
			// original; the list itself is new, the owner grid reference is shared.
			foreach (ICloneable column in Columns)
				clone._columns.Add(column.Clone());

			return clone;
		}
	}
	#endregion


	#region Internal ItemsGridColumnsControlBuilder class
	// Build the ItemsGridColumns collection.
	internal sealed class ItemsGridColumnsControlBuilder : ControlBuilder
	{
		public override bool HasBody()
		{
			// Indicate that this control builder wants to process daughter tags
			return true;
		}
		
		/// <summary>
		/// Tag names are matched without regard to case; any other child tag maps to no type.
		/// </summary>
		public override Type GetChildControlType(string tagName, System.Collections.IDictionary attributes)
		{
			// Return the Type of a collection item, based on tag name
			if (Enterprise.Utils.StringUtils.CaselessEquals(tagName, "TextColumn"))
				return typeof(ItemsGridTextColumn);

			else if (Enterprise.Utils.StringUtils.CaselessEquals(tagName, "ImageColumn"))
				return typeof(ItemsGridImageColumn);

			else
				return null;
		}
	}
	#endregion
}
