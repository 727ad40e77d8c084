/*
 * Holds a query's paging settings: whether paging is on, items per page and pages per range. It
 * pushes each change to the attached query object and persists the values through custom
 * serialization. Each setter copies the new value into QueryInternal when one is attached, resets
 * its loaded paging state, then raises the settings-changed event. FixQuery copies all three
 * values at once.
 */
using System;
using System.Runtime.Serialization;

namespace AlraLios.Enterprise.WebControls
{
/// <summary>
/// Summary description for PagingQuerySettings.
/// </summary>
[Serializable]
internal sealed class PagingQuerySettings : QuerySettings, ISerializable
{
	/// <summary>
	/// Serialization compares against these defaults, so changing one alters how existing
	/// serialized data is read.
	/// </summary>
	private const bool DEFAULT_ALLOW_PAGING = false;
	private const int DEFAULT_ITEMS_PER_PAGE = 10;
	private const int DEFAULT_PAGES_PER_RANGE = 10;

	/// <summary>
	/// Short keys name the entries in the serialized data and must match between the constructor
	/// and GetObjectData.
	/// </summary>
	[NonSerialized] private const string SER_ALLOW_PAGING = "t";
	[NonSerialized] private const string SER_ITEMS_PER_PAGE = "u";
	[NonSerialized] private const string SER_PAGES_PER_RANGE = "v";

	private bool _allowPaging	= DEFAULT_ALLOW_PAGING;
	private int _itemsPerPage	= DEFAULT_ITEMS_PER_PAGE;
	private int _pagesPerRange	= DEFAULT_PAGES_PER_RANGE;


	internal PagingQuerySettings()
	{
	}

	private PagingQuerySettings(SerializationInfo info, StreamingContext context) : base(info, context)
	{
		// A missing entry throws SerializationException, which is caught so the field keeps its
		// initializer default; for example, data saved with ItemsPerPage 10 has no "u" entry and
		// reads back as 10.
		try { _allowPaging	= info.GetBoolean(SER_ALLOW_PAGING); }
		catch (SerializationException) {}

		try { _itemsPerPage	= info.GetInt32(SER_ITEMS_PER_PAGE); }
		catch (SerializationException) {}

		try { _pagesPerRange	= info.GetInt32(SER_PAGES_PER_RANGE); }
		catch (SerializationException) {}
	}

	protected override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData (info, context);

		// Only values that differ from their defaults are written, which pairs with the
		// constructor's fallback for missing entries.
		if (_allowPaging)
		{
			info.AddValue(SER_ALLOW_PAGING, _allowPaging);
		}
		if (_itemsPerPage != DEFAULT_ITEMS_PER_PAGE)
		{
			info.AddValue(SER_ITEMS_PER_PAGE, _itemsPerPage);
		}
		if (_pagesPerRange != DEFAULT_PAGES_PER_RANGE)
		{
			info.AddValue(SER_PAGES_PER_RANGE, _pagesPerRange);
		}
	}

    internal bool AllowPaging
    {
		get { return _allowPaging; }
		set
		{
			// An unchanged value returns early, so no query reset or change event happens.
			if (AllowPaging == value)
			{
				return;
			}

			_allowPaging = value;

			if (QueryInternal != null)
			{
				QueryInternal.EnablePaging = _allowPaging;
				// Changing a paging setting, on or off, discards paging state already loaded, so pages
				// are fetched again with the new values.
				QueryInternal.ResetLoadedPagingState ();
			}

			OnQuerySettingsChanged (EventArgs.Empty);
		}
	}

    internal int ItemsPerPage
    {
		get { return _itemsPerPage; }
		set
		{
			if (ItemsPerPage == value)
			{
				return;
			}

			_itemsPerPage = value;

			if (QueryInternal != null)
			{
				QueryInternal.ItemsPerPage = _itemsPerPage;
				QueryInternal.ResetLoadedPagingState ();
			}

			OnQuerySettingsChanged (EventArgs.Empty);
		}
	}

    internal int PagesPerRange
    {
		get { return _pagesPerRange; }
		set
		{
			if (PagesPerRange == value)
			{
				return;
			}

			_pagesPerRange = value;

			if (QueryInternal != null)
			{
				QueryInternal.PagesPerRange = _pagesPerRange;
				QueryInternal.ResetLoadedPagingState ();
			}

			OnQuerySettingsChanged (EventArgs.Empty);
		}
	}

	public override string ToString()
	{
		return "PagingQuerySettings";
	}

	protected override void FixQuery()
	{
		// With no query attached, the values stay only in this object.
		if (QueryInternal == null)
		{
			return;
		}

		QueryInternal.EnablePaging = AllowPaging;
		QueryInternal.ItemsPerPage = ItemsPerPage;
		QueryInternal.PagesPerRange = PagesPerRange;
	}
}
} // namespace AlraLios.Enterprise.WebControls
