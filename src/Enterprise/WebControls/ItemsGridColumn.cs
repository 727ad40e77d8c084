using System;
using System.ComponentModel;
using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise.WebControls
{
	#region Public ItemsGridColumn class
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class ItemsGridColumn: ICloneable
	{
		internal const string DEFAULT_HEADER_TEXT = null;


		// Member data
		ItemsGridColumns _ownerColumns = null;		// reference to the column collection that owns this column.		
		/// <summary>
		/// Kept separately from _headerText so UseDefaultHeaderText can tell whether the header
		/// still holds the loaded default.
		/// </summary>
		string _defaultHeaderText = null;			// default header caption - cached in case the user changes the UICulture
		string _headerText = null;					// the header caption


		// Private properties
		string DefaultHeaderText
		{
			get
			{
				// If the _defaultHeaderText hasn't been set, get it now.
				if (_defaultHeaderText == null)
					_defaultHeaderText = LoadHeaderText();

				return _defaultHeaderText;
			}
		}


		// Internal properties
		internal ItemsGridColumns OwnerColumns
		{
			get { return _ownerColumns; }
			set { _ownerColumns = value; }
		}

		internal bool UseDefaultHeaderText
		{
			// Compares references as strings by value; true when no header was set, or the set
			// text equals the default, and also when both are null.
			get { return _headerText == DefaultHeaderText; }
		}


		// Public properties

		public string HeaderText
		{
			// A null header is replaced by the default on first read, so later culture changes do
			// not alter an already read header.
			get
			{
				// If the _headerText hasn't been set, get it now.
				if (_headerText == null)
					_headerText = DefaultHeaderText;

				return _headerText;
			}
			// The value is trimmed on set but not in the constructor, so a header passed there
			// keeps its spaces.
			set { _headerText = Utilities.Trim(value);  }
		}


		// Construction/Destruction
		public ItemsGridColumn() {}
		public ItemsGridColumn(string headerText) : this() { _headerText = headerText; }


		// Implementation
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual string LoadHeaderText()
		{
			// Loading the default text is implementation dependent.
			return DEFAULT_HEADER_TEXT;
		}


		// Implementation of ICloneable
		object ICloneable.Clone() { return Clone(); }

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual object Clone()
		{
			// Shallow copy: the clone keeps the same OwnerColumns and cached header texts.
			return this.MemberwiseClone();
		}
	}
	#endregion


	#region Public ItemsGridTextColumn class
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class ItemsGridTextColumn: ItemsGridColumn
	{
		// Internal constant fields
		internal const string SCRIPT_TAG = "TextColumn";
		internal const string DEFAULT_FIELD = null;
		internal const bool DEFAULT_IS_HYPERLINK = false;


		// Member data
		string _field = null;
		bool _isHyperlink = DEFAULT_IS_HYPERLINK;


		// Public properties

		public string Field
		{
			get { return _field; }
			set { _field = Utilities.Trim(value); }
		}

		public bool IsHyperlink
		{
			get { return _isHyperlink; }
			set { _isHyperlink = value; }
		}
		

		// Construction/Destruction
		public ItemsGridTextColumn() { }

		/// <summary>
		/// Field is stored untrimmed here, unlike the Field setter.
		/// </summary>
		public ItemsGridTextColumn(string headerText, string field, bool isHyperlink): base(headerText)
		{
			_field = field;
			_isHyperlink = isHyperlink;
		}

		public ItemsGridTextColumn(string headerText, string field) : this(headerText, field, DEFAULT_IS_HYPERLINK) {}


		// Implementation
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override string LoadHeaderText()
		{
			// If no field defined, return.
			if (_field == null || _field.Length <= 0)
				return _field;

			// The text of the header comes from the "IDS_" + _field
			System.Globalization.CultureInfo culture =
                (OwnerColumns != null && OwnerColumns.OwnerGrid != null)?
					OwnerColumns.OwnerGrid.EffectiveUICulture:
					null;
			// The key is "IDS_" plus the field, e.g. field "Title" gives "IDS_Title"; with no
			// owner grid the culture passed is null.
			return ResourceManager.GetString("IDS_" + _field, culture);
		}


		// Implementation of ICloneable
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override object Clone()
		{
			// Return a shallow copy of this object.
			return this.MemberwiseClone();
		}
	}
	#endregion


	#region Public ItemsGridImageColumn class
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class ItemsGridImageColumn: ItemsGridColumn
	{
		// Internal constant fields
		internal const string SCRIPT_TAG = "ImageColumn";
		internal const Image DEFAULT_SHOW_ITEM_IMAGES = Image.None;
		/// <summary>
		/// Image size in pixels, used unchecked, so zero or negative values are kept as given.
		/// </summary>
		internal const int DEFAULT_ITEM_IMAGE_SIZE = 16;


		// Member data
		Image _showItemImage = DEFAULT_SHOW_ITEM_IMAGES;
		int _imageSize = DEFAULT_ITEM_IMAGE_SIZE;


		// Properties
		public Image ShowItemImage
		{
			get { return _showItemImage; }
			set { _showItemImage = value; }
		}

		public int ImageSize
		{
			get { return _imageSize; }
			set { _imageSize = value; }
		}


		// Public Methods
		public ItemsGridImageColumn() {}

		public ItemsGridImageColumn(string headerText, Image showItemImage, int imageSize) : base(headerText)
		{
			_showItemImage = showItemImage;
			_imageSize = imageSize;
		}


		// Implementation
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override object Clone()
		{
			// Return a shallow copy of this object.
			return this.MemberwiseClone();
		}
	}
	#endregion
}
