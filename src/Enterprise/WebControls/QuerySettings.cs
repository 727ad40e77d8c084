/*
 * Builds and caches the query that a web control uses to list enterprise objects, from settings
 * such as parent item, item ID, search text, item types, owner and instance filters, extra
 * constraint, sort and paging. Most setters normalize the value, skip when nothing changed, drop
 * the cached query and raise QuerySettingsChanged, so the Query getter rebuilds it lazily through
 * AssembleQuery and FixQuery. Paging setters instead patch a live query in place. The four name
 * sets report their own changes through NameSet_SetChanged, which invalidates the same way.
 * ISerializable support writes only non-default values under short keys, and the serialization
 * constructor falls back to field defaults for any key it cannot read.
 */
namespace AlraLios.Enterprise.WebControls
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Diagnostics;
	using System.Globalization;
	using System.Runtime.Serialization;
	using System.Text;
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.Utils;
	using Utilities = AlraLios.Enterprise.Utils.Utilities;

	/// <summary>
	/// The QuerySettings class provides query properties that allow the web developer to customize the way the web 
	/// control displays enterprise objects.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Serializable()]
	public class QuerySettings : IDisposable, ISerializable
	{
		/// <summary>
		/// The default value for the IsCustomQuery is false.
		/// </summary>
		[NonSerialized()]
		const bool DEFAULT_IS_CUSTOM_QUERY = false;

        /// <summary>
        /// The default value for the Hierarchy is None
        /// </summary>
        [NonSerialized()]
        const Hierarchy DEFAULT_HIERARCHY = Hierarchy.None;

        /// <summary>
        /// The default value for the ParentID is null
        /// </summary>
        [NonSerialized()]
        const string DEFAULT_PARENT_ITEM_ID = null;

		/// <summary>
		/// The default value for the DefaultParentType is DefaultParentType.Custom
		/// </summary>
		[NonSerialized()]
		const DefaultParentType DEFAULT_DEFAULT_PARENT_TYPE = DefaultParentType.Custom;

		/// <summary>
		/// The default value for the ItemID is null
		/// </summary>
		[NonSerialized()]
		const string DEFAULT_ITEM_ID = null;

		/// <summary>
		/// The default value for the SearchText is null
		/// </summary>
		[NonSerialized()]
		const string DEFAULT_SEARCH_TEXT = null;

		/// <summary>
		/// The default value for the SortField is null
		/// </summary>
		[NonSerialized()]
		const string DEFAULT_SORT_FIELD = null;

		/// <summary>
		/// The default value for the SortDirection is Ascending
		/// </summary>
		[NonSerialized()]
		const SortDirection DEFAULT_SORT_DIRECTION = SortDirection.Ascending;

		/// <summary>
		/// The default value for the Instances property is InstanceFilter.IncludeInstances;
		/// </summary>
		[NonSerialized()]
		const InstanceFilter DEFAULT_INSTANCE_FILTER = InstanceFilter.IncludeInstances;

		/// <summary>
		/// The default value for the FilterByOwner property is false;
		/// </summary>
		[NonSerialized()]
		const bool DEFAULT_FILTER_BY_OWNER = false;

		/// <summary>
		/// The default value for the ExtraConstraint property is null;
		/// </summary>
		[NonSerialized()]
		const string DEFAULT_EXTRA_CONSTRAINT = null;

		/// <summary>
		/// The default value for the AllowPaging property is false;
		/// </summary>
		[NonSerialized()]
		internal const bool DEFAULT_ALLOW_PAGING = false;

		/// <summary>
		/// The default value for the ItemsPerPage property is 10;
		/// </summary>
		[NonSerialized()]
		internal const int DEFAULT_ITEMS_PER_PAGE = 10;

		/// <summary>
		/// The default value for the PagesPerRange property is 10;
		/// </summary>
		[NonSerialized()]
		internal const int DEFAULT_PAGES_PER_RANGE = 10;

		//Serializable properties
		[NonSerialized()]
		const string SER_QUERY = "a";
        /// <summary>
        /// Each key in this group is written by GetObjectData and read back by the serialization
        /// constructor, so a key must stay identical on both sides; changing one makes stored state
        /// lose that value and fall back to its default.
        /// </summary>
        [NonSerialized()]
        const string SER_HIERARCHY = "b";
		[NonSerialized()]
		const string SER_IS_CUSTOM_QUERY = "c";
        [NonSerialized()]
        const string SER_PARENT_ITEM_ID = "d";
		[NonSerialized()]
		const string SER_DEFAULT_PARENT_TYPE = "e";
		[NonSerialized()]
		const string SER_ITEM_ID = "f";
		[NonSerialized()]
		const string SER_SEARCH_TEXT = "g";
		[NonSerialized()]
		const string SER_SORT_FIELD = "h";
		[NonSerialized()]
		const string SER_SORT_DIRECTION = "i";
		[NonSerialized()]
		const string SER_INSTANCE_FILTER = "j";
		[NonSerialized()]
		const string SER_FILTER_BY_OWNER = "k";
		[NonSerialized()]
		const string SER_EXTRA_CONSTRAINT = "l";
		[NonSerialized()]
		const string SER_FIELDS = "m";
		[NonSerialized()]
		const string SER_PATH_FIELDS = "n";
		[NonSerialized()]
		const string SER_SEARCH_FIELDS = "o";
		[NonSerialized()]
		const string SER_ITEM_TYPES = "p";
		[NonSerialized()]
		const string SER_ALLOW_PAGING = "q";
		[NonSerialized()]
		const string SER_ITEMS_PER_PAGE = "r";
		[NonSerialized()]
		const string SER_PAGES_PER_RANGE = "s";

		/// <summary>
		/// Each set is created in both constructors and subscribed to NameSet_SetChanged, so adding
		/// or removing a name drops the cached query just as a property setter does.
		/// </summary>
		private StringSet _fields;//never null
		private StringSet _pathFields;//never null
		private StringSet _searchFields;
		private StringSet _itemTypes;

		/// <summary>This event is raised when a change value QuerySettings occurs.</summary>
		[field: NonSerialized()]
		internal event EventHandler QuerySettingsChanged;

		/// <summary>
		/// When set, the Query getter and setter copy this onto the query each time, not only when
		/// the query is built.
		/// </summary>
		[NonSerialized()]
		private string _queryTraceCategory = null;

		internal string QueryTraceCategory
		{
			get
			{
				return _queryTraceCategory;
			}
			set
			{
				_queryTraceCategory = value;
			}
		}

        /// <summary>
        /// Excluded from serialization, so after deserializing there is no identity and
        /// EnterpriseSession, OwnerID and the user root IDs return null until Identity is set
        /// again.
        /// </summary>
        [NonSerialized()]
        private string _identityID = null;
        [NonSerialized()]
        private Identity _identity = null;//AKA the owner
	    /// <summary>
	    /// When false, OnQuerySettingsChanged raises nothing, but setters still drop the cached
	    /// query; this lets a caller apply several changes quietly.
	    /// </summary>
	    [NonSerialized()]
		private bool _enableEvents = true;

		internal bool EnableEvents
		{
			get
			{
				return _enableEvents;
			}
			set
			{
				_enableEvents = value;
			}
		}

		internal string IdentityID
		{
			get
			{
				return _identityID;
			}
		}

		/// <summary>
		/// Sets the identity and keeps IdentityID in step with it, without touching the query or
		/// raising the event; assigning the same instance is ignored.
		/// </summary>
		internal Identity IdentityInternal
		{
			get
			{
				return _identity;
			}
			set
			{
				if (IdentityInternal == value)
					return;

				_identity = value;
				_identityID = (_identity != null) ? _identity.ID : null;
			}
		}

		/// <summary>
		/// The Identity used for accessing data when resolving aliases (eg: *, ~, Inbox)
		/// </summary>
		internal Identity Identity
		{
			get
			{
				return IdentityInternal;
			}
			// Unlike the other setters this does not return early on an unchanged value: it always
			// drops the query and raises the event, because alias resolution depends on the
			// identity.
			set
			{
				IdentityInternal = value;

				//invalidate live query
				QueryInternal = null;

				//fire query settings changed
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Null whenever no identity is set, which makes OwnerID null and so disables the owner
		/// filter in AssembleQuery.
		/// </summary>
		internal EnterpriseSession EnterpriseSession
		{
			get
			{
				return (this.Identity != null) ? this.Identity.EnterpriseSession : null;
			}
		}

		//Query has unusual mutable-read-only semantics: it gets lazily initialized so can't change
		//the set of objects that have been reflected to the client. To hot-swap search queries, you 
		//must instead provide hints about the search and let this object regenerate the query as necessary
		//to respond to the hints you provide.

		internal EnterpriseQuery QueryInternal
		{
			// Raw access with no lazy build; callers use it to invalidate (assign null) or to test
			// whether a query exists without creating one.
			get
			{
				return _query;
			}
			set
			{
				_query = value;
			}
		}

		private EnterpriseQuery _query = null;

        /// <summary>
        /// Gets or sets the EnterpriseQuery that the control will use to fetch the list of 
        /// enterprise objects it lists. 
        /// </summary>
        /// <remarks>
        /// <para>If you provide a custom EnterpriseQuery, the semantics of the following properties are preserved: AllowPaging, ItemsPerPage, PagesPerRange</para>
        /// <para>The the semantics of all other query customizations properties - such as Instances, SearchText, FilterByOwner etc. are ignored and 
        /// will <b>not</b> work on the custom query specifed by this property.</para>
        /// </remarks>
		internal EnterpriseQuery Query
		{
			// Builds on first use or after any invalidation; FixQuery runs only right after a
			// build, so paging values on an existing query are kept current by the paging setters
			// instead.
			get
			{
				if (QueryInternal == null)
				{
					QueryInternal = AssembleQuery();
					FixQuery();
				}

				if (QueryTraceCategory != null)
					QueryInternal.TraceCategory = QueryTraceCategory;

				// Fills in the identity's InfoStore only if the query has none, so a store already
				// set on a custom query is kept.
				if (QueryInternal.InfoStore == null && _identity != null && _identity.InfoStore != null)
					QueryInternal.InfoStore = _identity.InfoStore;

				return QueryInternal;
			}
			// A supplied query still receives this object's paging values through FixQuery, but
			// none of the filter settings, since AssembleQuery is not run.
			set
			{
				QueryInternal = value;
				FixQuery();

				if (QueryTraceCategory != null)
					QueryInternal.TraceCategory = QueryTraceCategory;

				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// <para>If you want to supply your own query instead of using the data in the properties of this class to construct a query,
        /// set this to true</para>
        /// </summary>
		private bool _isCustomQuery = false;

		/// <summary>
		/// Only AssembleQuery writes this, resetting it to false; setting it has no other effect
		/// here.
		/// </summary>
		internal bool IsCustomQuery
		{
			get
			{
				return _isCustomQuery;
			}
			set
			{
				_isCustomQuery = value;
			}
		}

		/// <summary>
		/// Reads the user ID from a fresh UserInfo and disposes that UserInfo in the finally block
		/// even when the read throws; a blank ID becomes null through TrimToNull.
		/// </summary>
		private string OwnerID
		{
			get
			{
                if (EnterpriseSession == null)
                    return null;

				UserInfo userInfo = EnterpriseSession.UserInfo;
				try
				{
					return Utilities.TrimToNull(userInfo.UserId);
				}
				finally
				{
					if (userInfo != null)
						((IDisposable)userInfo).Dispose();
				}
			}
		}

		/// <summary>
		/// Null when there is no identity or its ID is blank; ParentItemIDInternal uses this for
		/// DefaultParentType.UserRootFolder.
		/// </summary>
		internal string UserRootFolderID
		{
			get
			{
                return (Identity != null) ? Utilities.TrimToNull(Identity.UserRootFolderID) : null;
			}
		}

		internal string UserRootCategoryID
		{
			get
			{
                return (Identity != null) ? Utilities.TrimToNull(Identity.UserRootCategoryID) : null;
			}
		}

		/// <summary>
		/// False with no identity, which lets IncludeUserFavoritesFolder pass that check.
		/// </summary>
		private bool UserCanSeeUserFolders
		{
			get
			{
                return (Identity != null) ? Identity.UserCanSeeUserFolders : false;
			}
		}

		private bool UserCanSeePersonalCategories
		{
			get
			{
                return (Identity != null) ? Identity.UserCanSeePersonalCategories : false;
			}
		}

        /// <summary>
        /// <para>Gets or sets the way enterprise objects are found when the ParentItemID and ItemID are set</para>
        /// </summary>
        internal Hierarchy HierarchyInternal
        {
            get
            {
                return _hierarchy;
            }
            set
            {
                _hierarchy = value;
            }
        }

		/// <summary>
		/// Not raised by its setter alone: ParentItemIDInternal overwrites this through
		/// HierarchyInternal for every DefaultParentType except None, and for Custom when the
		/// parent is a known folder or category.
		/// </summary>
		private Hierarchy _hierarchy = Hierarchy.None;

        /// <summary>
        /// Changing the hierarchy drops the query because AssembleQuery adds a category path clause
        /// only for Category or None.
        /// </summary>
        internal Hierarchy Hierarchy
        {
            get
            {
                return HierarchyInternal;
            }
            set
            {
                if (Hierarchy == value)
                    return;

                HierarchyInternal = value;
                QueryInternal = null;
                OnQuerySettingsChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Blank input becomes null through TrimToNull, so "  " and null count as the same value
        /// and do not raise the event.
        /// </summary>
        internal string ParentItemID
        {
            get
            {
                return _parentItemID;
            }
            set
            {
                string tempValue = Utilities.TrimToNull(value);

                if (ParentItemID == tempValue)
                    return;

                _parentItemID = tempValue;

                QueryInternal = null;
                OnQuerySettingsChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Resolves the parent actually used for the query from DefaultParentType; only Custom and
        /// None read no identity. Reading it also sets HierarchyInternal, so the hierarchy
        /// AssembleQuery checks afterwards depends on this getter having been called first.
        /// </summary>
        internal string ParentItemIDInternal
        {
            get
            {
                string parentItemID = null;
				switch (_defaultParentType)
				{
					// For Custom the hierarchy is changed only when the ID is a known folder or
					// category; for any other ID it stays as set, which decides whether a category
					// clause is added.
					case DefaultParentType.Custom:
                        parentItemID = ParentItemID;
                        if (parentItemID != null)
                        {
                            if (Utilities.IsKnownFolder(parentItemID))
                            {
                                HierarchyInternal = Hierarchy.Folder;
                            }
                            else if (Utilities.IsKnownCategory(parentItemID))
                            {
                                HierarchyInternal = Hierarchy.Category;
                            }
                        }
                        break;

                    case DefaultParentType.RootFolder:
                        parentItemID = "0";//root folder
                        HierarchyInternal = Hierarchy.Folder;
						break;

					case DefaultParentType.CorporateCategory:
                        parentItemID = "45";
                        HierarchyInternal = Hierarchy.Category;
						break;

					case DefaultParentType.PersonalCategory:
                        parentItemID = "47";
                        HierarchyInternal = Hierarchy.Category;
						break;

					case DefaultParentType.UserRootFolder:
                        // Null when there is no identity or no user root folder, in which case
                        // AssembleQuery adds no parent clause.
                        parentItemID = UserRootFolderID;//current user's folder
                        HierarchyInternal = Hierarchy.Folder;
						break;

					case DefaultParentType.UserRootCategory:
                        parentItemID = UserRootCategoryID;
                        HierarchyInternal = Hierarchy.Category;
						break;

					// None leaves both the parent ID null and the hierarchy untouched, so no
					// parent clause is built.
					case DefaultParentType.None:
                        break;
				}

                return parentItemID;
            }
        }

        [NonSerialized()]
        private string _initialParentItemID = null;

        /// <summary>
        /// Compared by the IsInitialDefaultParent checks; these read the initial value, not the
        /// current ParentItemID.
        /// </summary>
        internal string InitialParentItemID
        {
            get
            {
                return _initialParentItemID;
            }
            set
            {
                _initialParentItemID = value;
            }
        }

        private string _parentItemID = null;
       
		/// <summary>
		/// False for None or no parent; otherwise splits the stored text on commas, so "12,15"
		/// gives two elements and returns true while "12" returns false. It reads _parentItemID,
		/// not the resolved ParentItemIDInternal.
		/// </summary>
		internal bool HasMultipleParents
		{
			get
			{
				if (_defaultParentType == DefaultParentType.None)//not set
					return false;

                if (_parentItemID == null)
					return false;

				IList parentIDs = StringUtils.ElementsFromString(_parentItemID, ',');
				return parentIDs.Count > 1;
			}
		}

        /// <summary>
        /// <para>Gets or sets a value that specifies the DefaultParentType</para>
        /// </summary>
        private DefaultParentType _defaultParentType = DefaultParentType.Custom;

        /// <summary>
        /// Changing the type drops the query because it changes the resolved parent and hierarchy.
        /// </summary>
        internal DefaultParentType DefaultParentType
		{
			get
			{
				return _defaultParentType;
			}
			set
			{
				if (DefaultParentType == value)
					return;

				_defaultParentType = value;

				QueryInternal = null;
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// The default value of the DefaultParentType when this object is originally constructed.
		/// </summary>
		[NonSerialized()]
		private DefaultParentType _initialDefaultParentType = DefaultParentType.Custom;

		/// <summary>
		/// The default value of the DefaultParentType when this object is originally constructed.
		/// </summary>
		internal DefaultParentType InitialDefaultParentType
		{
			// Like InitialParentItemID this is not serialized, so after deserialization it is back
			// to Custom.
			get
			{
				return _initialDefaultParentType;
			}
			set
			{
				_initialDefaultParentType = value;
			}
		}

        /// <summary>
        /// <para>Gets or sets a value that restricts listings to the items with the given ItemID</para>
        /// </summary>
        private string _itemID = null;

        /// <summary>
        /// When set, AssembleQuery matches this item and skips the parent clause completely, and
        /// IncludeUserSpecificContent returns false.
        /// </summary>
        internal string ItemID
		{
			get
			{
				return _itemID;
			}
			set
			{
				string tempValue = Utilities.TrimToNull(value);

				if (ItemID == tempValue)
					return;

				//HOTSWAP
				_itemID = tempValue;

				QueryInternal = null;
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// <para>Gets or sets a value that specifies the text used for resources-only searches</para>
        /// </summary>
        private string _searchText = null;

        internal string SearchText
		{
			get
			{
				return _searchText;
			}
			set
			{
				// Unlike the other text settings only the empty string becomes null; whitespace is
				// kept and does not trim to null.
				string tempValue = (value != string.Empty) ? value : null;

				if (SearchText == tempValue)
					return;

				//HOTSWAP
				_searchText = tempValue;

				//Move the query clear of the way so we can regenerate it when needed
				QueryInternal = null;
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// <para>Gets or sets a value that specifies the column to sort by</para>
        /// </summary>
        private string _sortField = null;

        /// <summary>
        /// The field is put verbatim into the sort clause, with " DESC" added when descending.
        /// </summary>
        internal string SortField
		{
			get
			{
				return _sortField;
			}
			set
			{
				string tempValue = Utilities.TrimToNull(value);

				if (SortField == tempValue)
					return;

				//HOTSWAP
				_sortField = tempValue;

				QueryInternal = null;
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// <para>Gets or sets a value that specifies the direction to sort by</para>
        /// </summary>
        private SortDirection _sortDirection = SortDirection.Ascending;

        /// <summary>
        /// Only Descending changes the sort clause; any other value leaves the field unsuffixed.
        /// </summary>
        internal SortDirection SortDirection
		{
			get
			{
				return _sortDirection;
			}
			set
			{
				if (this.SortDirection == value)
					return;

				//HOTSWAP
				_sortDirection = value;

				QueryInternal = null;
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// <para>Gets or sets a value that specifies whether to include instances</para>
        /// </summary>
        private InstanceFilter _instanceFilter = InstanceFilter.IncludeInstances;

        /// <summary>
        /// Any value other than IncludeInstances adds an SI_INSTANCE clause; InstancesOnly also
        /// disables user-specific content.
        /// </summary>
        internal InstanceFilter Instances
		{
			get
			{
				return _instanceFilter;
			}
			set
			{
				if (Instances == value)
					return;

				//HOTSWAP
				_instanceFilter = value;

				QueryInternal = null;
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// <para>Gets or sets a value that specifies whether to restrict listing to the current user</para>
        /// </summary>
        private bool _filterByOwner = false;
        
        /// <summary>
        /// Has an effect only when OwnerID resolves to a non-null user ID; otherwise no owner
        /// clause is added.
        /// </summary>
        internal bool FilterByOwner
		{
			get
			{
				return _filterByOwner;
			}
			set
			{
				if (FilterByOwner == value)
					return;

				//HOTSWAP
				_filterByOwner = value;

				QueryInternal = null;
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// <para>Gets or sets a value that specifies an extra constrain that further restricts the list.
        /// This is a hook available for advanced customization.</para>
        /// </summary>
        private string _extraConstraint = null;

        /// <summary>
        /// Stored trimmed; AssembleQuery decides whether to wrap it in parentheses when other
        /// constraints precede it.
        /// </summary>
        internal string ExtraConstraint
		{
			get
			{
				return _extraConstraint;
			}
			set
			{
				string tempValue = Utilities.TrimToNull(value);

				if (ExtraConstraint == tempValue)
					return;

				//HOTSWAP
				_extraConstraint = tempValue;

				QueryInternal = null;
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

		private bool _allowPaging = false;

		/// <summary>
		/// Enabling keeps the live query and switches paging on in place, resetting its loaded
		/// paging state; disabling discards the query so the next read rebuilds it and FixQuery
		/// applies EnablePaging false.
		/// </summary>
		internal bool AllowPaging
		{
			get
			{
				return _allowPaging;
			}
			set
			{
				if (AllowPaging == value)
					return;

				//HOTSWAP
				//immutable-read-only
				_allowPaging = value;

				if (QueryInternal != null)
				{
					if (_allowPaging)
					{
						QueryInternal.EnablePaging = _allowPaging;
						QueryInternal.ResetLoadedPagingState();
					}
					else
					{
						QueryInternal = null;
					}
				}
				
				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

		private int _itemsPerPage = 10;

		/// <summary>
		/// Pushed into a live query with its paging state reset, so the query is not rebuilt; no
		/// range check is made on the value.
		/// </summary>
		internal int ItemsPerPage
		{
			get
			{
				return _itemsPerPage;
			}
			set
			{
				if (ItemsPerPage == value)
					return;

				//HOTSWAP
				//it is mutable
				_itemsPerPage = value;

				if (QueryInternal != null)
				{
					QueryInternal.ItemsPerPage = _itemsPerPage;
					QueryInternal.ResetLoadedPagingState();
				}

				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

		private int _pagesPerRange = 10;

		/// <summary>
		/// Updated in place like ItemsPerPage; with no live query, FixQuery applies it at the next
		/// build.
		/// </summary>
		internal int PagesPerRange
		{
			get
			{
				return _pagesPerRange;
			}
			set
			{
				if (PagesPerRange == value)
					return;

				//HOTSWAP
				//it is mutable
				_pagesPerRange = value;

				if (QueryInternal != null)
				{
					QueryInternal.PagesPerRange = _pagesPerRange;
					QueryInternal.ResetLoadedPagingState();
				}

				OnQuerySettingsChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Exposed as IList so callers can add names, each add going through StringSet and firing
		/// SetChanged.
		/// </summary>
		internal IList Fields
		{
			get
			{
				return _fields;
			}
		}

		internal IList PathFields
		{
			get
			{
				return _pathFields;
			}
		}

		internal IList SearchFields
		{
			get
			{
				return _searchFields;
			}
		}

		internal IList ItemTypes
		{
			get
			{
				return _itemTypes;
			}
		}

		/// <summary>
		/// Creates the four empty sets and subscribes to each one, so later edits to any set drop
		/// the cached query.
		/// </summary>
		internal QuerySettings()
		{
			_fields = new StringSet();
			_pathFields = new StringSet();
			_searchFields = new StringSet();
			_itemTypes = new StringSet();

			_fields.SetChanged += new EventHandler(NameSet_SetChanged);
			_pathFields.SetChanged += new EventHandler(NameSet_SetChanged);
			_searchFields.SetChanged += new EventHandler(NameSet_SetChanged);
			_itemTypes.SetChanged += new EventHandler(NameSet_SetChanged);
		}

		/// <summary>
		/// Each value is read in its own try block because GetObjectData omits defaults; a missing
		/// key throws SerializationException, which is ignored so the field keeps its initializer.
		/// </summary>
		protected QuerySettings(SerializationInfo info, StreamingContext context)
		{
			try
			{
				_query = (EnterpriseQuery) info.GetValue(SER_QUERY, typeof(EnterpriseQuery));
			}
			catch(SerializationException) {}

			try
			{
				_isCustomQuery = info.GetBoolean(SER_IS_CUSTOM_QUERY);
			}
			catch(SerializationException) {}

            try
            {
                _hierarchy = (Hierarchy)info.GetValue(SER_HIERARCHY, typeof(Hierarchy));
            }
            catch (SerializationException) { }

			try
			{
                _parentItemID = info.GetString(SER_PARENT_ITEM_ID);
			}
			catch(SerializationException) {}

			try
			{
				_defaultParentType = (DefaultParentType) info.GetValue(SER_DEFAULT_PARENT_TYPE, typeof(DefaultParentType));
			}
			catch(SerializationException) {}

			try
			{
				_itemID = info.GetString(SER_ITEM_ID);
			}
			catch(SerializationException) {}

			try
			{
				_searchText = info.GetString(SER_SEARCH_TEXT);
			}
			catch(SerializationException) {}

			try
			{
				_sortField = info.GetString(SER_SORT_FIELD);
			}
			catch(SerializationException) {}

			try
			{
				_sortDirection = (SortDirection) info.GetValue(SER_SORT_DIRECTION, typeof(SortDirection));
			}
			catch(SerializationException) {}

			try
			{
				_instanceFilter = (InstanceFilter) info.GetValue(SER_INSTANCE_FILTER, typeof(InstanceFilter));
			}
			catch(SerializationException) {}

			try
			{
				_filterByOwner = info.GetBoolean(SER_FILTER_BY_OWNER);
			}
			catch(SerializationException) {}

			try
			{
				_extraConstraint = info.GetString(SER_EXTRA_CONSTRAINT);
			}
			catch(SerializationException) {}

			try
			{
				_allowPaging = info.GetBoolean(SER_ALLOW_PAGING);
			}
			catch(SerializationException) {}

			try
			{
				_itemsPerPage = info.GetInt32(SER_ITEMS_PER_PAGE);
			}
			catch(SerializationException) {}

			try
			{
				_pagesPerRange = info.GetInt32(SER_PAGES_PER_RANGE);
			}
			catch(SerializationException) {}

			// A missing set key yields an empty set; the handler is attached after either branch,
			// so the restored sets also invalidate the query when changed.
			try
			{
				_fields = new StringSet(info.GetString(SER_FIELDS));
			}
			catch(SerializationException)
			{
				_fields = new StringSet();
			}
			_fields.SetChanged += new EventHandler(NameSet_SetChanged);

			try
			{
				_pathFields = new StringSet(info.GetString(SER_PATH_FIELDS));
			}
			catch(SerializationException)
			{
				_pathFields = new StringSet();
			}
			_pathFields.SetChanged += new EventHandler(NameSet_SetChanged);

			try
			{
				_searchFields = new StringSet(info.GetString(SER_SEARCH_FIELDS));
			}
			catch(SerializationException)
			{
				_searchFields = new StringSet();
			}
			_searchFields.SetChanged += new EventHandler(NameSet_SetChanged);

			try
			{
				_itemTypes = new StringSet(info.GetString(SER_ITEM_TYPES));
			}
			catch(SerializationException)
			{
				_itemTypes = new StringSet();
			}
			_itemTypes.SetChanged += new EventHandler(NameSet_SetChanged);
		}

		/// <summary>
		/// This method is not meant to be called herein.  It is called 
		/// by the Remoting framework when the QuerySettings is to be serialized.  
		/// </summary>
		/// <param name="info">The serialization information, pre-initialized with key-value pairs corresponding to this object's state</param>
		/// <param name="context">Streaming context for this serialization.</param>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Forwards to the protected virtual overload so a subclass can add its own values.
			GetObjectData(info, context);
		}

        /// <summary>
        /// Only values that differ from the field initializers are written, which keeps the payload
        /// small; the constructor restores the omitted ones from those same initializers.
        /// </summary>
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_query != null)
                info.AddValue(SER_QUERY, _query, typeof(EnterpriseQuery));

            if (_isCustomQuery)
                info.AddValue(SER_IS_CUSTOM_QUERY, _isCustomQuery);

            if (_hierarchy != Hierarchy.None)
                info.AddValue(SER_HIERARCHY, _hierarchy);

            if (_parentItemID != null)
                info.AddValue(SER_PARENT_ITEM_ID, _parentItemID);

            if (_defaultParentType != DefaultParentType.Custom)
                info.AddValue(SER_DEFAULT_PARENT_TYPE, _defaultParentType);

            if (_itemID != null)
                info.AddValue(SER_ITEM_ID, _itemID);

            if (_searchText != null)
                info.AddValue(SER_SEARCH_TEXT, _searchText);

            if (_sortField != null)
                info.AddValue(SER_SORT_FIELD, _sortField);

            if (_sortDirection != SortDirection.Ascending)
                info.AddValue(SER_SORT_DIRECTION, _sortDirection);

            if (_instanceFilter != InstanceFilter.IncludeInstances)
                info.AddValue(SER_INSTANCE_FILTER, _instanceFilter);

            if (_filterByOwner)
                info.AddValue(SER_FILTER_BY_OWNER, _filterByOwner);

            if (_extraConstraint != null)
                info.AddValue(SER_EXTRA_CONSTRAINT, _extraConstraint);

            if (_allowPaging)
                info.AddValue(SER_ALLOW_PAGING, _allowPaging);

            // Compared against the constants, which must stay equal to the field initializers of
            // 10, otherwise a default value would not round-trip.
            if (_itemsPerPage != DEFAULT_ITEMS_PER_PAGE)
                info.AddValue(SER_ITEMS_PER_PAGE, _itemsPerPage);

            if (_pagesPerRange != DEFAULT_PAGES_PER_RANGE)
                info.AddValue(SER_PAGES_PER_RANGE, _pagesPerRange);

            // Sets are stored as their ToString text and rebuilt with the StringSet(string)
            // constructor, so that pair must read what the other writes.
            if (_fields.Count > 0)
                info.AddValue(SER_FIELDS, _fields.ToString());

            if (_pathFields.Count > 0)
                info.AddValue(SER_PATH_FIELDS, _pathFields.ToString());

            if (_searchFields.Count > 0)
                info.AddValue(SER_SEARCH_FIELDS, _searchFields.ToString());

            if (_itemTypes.Count > 0)
                info.AddValue(SER_ITEM_TYPES, _itemTypes.ToString());
        }

		/// <summary>
		/// The string returned from this method serves no purpose other than for debug tracing.
		/// </summary>
		public override string ToString()
		{
			// Returns only the type name; no setting values appear in it.
			return typeof(QuerySettings).ToString();
		}

		/// <summary>
		/// Shared by every instance and configured by the class's full name; the trace-level checks
		/// in the methods below read it.
		/// </summary>
		private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(QuerySettings).FullName, "traces Contoso QuerySettings");
		private static readonly string _traceCategory = string.Format(CultureInfo.CurrentCulture, "({0})", _traceSwitch.DisplayName);

		internal bool IsInitialDefaultParentRootFolder()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// True for an initial RootFolder type, or for Custom with the same "0" literal
				// that ParentItemIDInternal uses for the root folder.
				return (_initialDefaultParentType == DefaultParentType.RootFolder
					|| (_initialDefaultParentType == DefaultParentType.Custom
					&& _initialParentItemID == "0"));
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		internal bool IsInitialDefaultParentCorporateCategory()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// Uses the same "45" literal that ParentItemIDInternal assigns for
				// CorporateCategory, so the two must change together.
				return (_initialDefaultParentType == DefaultParentType.CorporateCategory
					|| (_initialDefaultParentType == DefaultParentType.Custom
					&& _initialParentItemID == "45"));
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Expects a dictionary with "ids" and "uids" lists. If both give a constraint the result
		/// is "(idPart OR uidPart)"; if only one does, that part alone; if neither does, an empty
		/// string.
		/// </summary>
		private string BuildIDConstraint(IDictionary ids, string idField, string uidField)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				StringBuilder constraintString = new StringBuilder();

				string constraintStr = EnterpriseQuery.ValueConstraint(idField, (IList)ids["ids"], false);
				string constraintUIDStr = EnterpriseQuery.ValueConstraint(uidField, (IList)ids["uids"], true);

				if (constraintStr != null)
					constraintString.Append(constraintStr);

				// The parenthesis is inserted at position 0 after the ID part is already in the
				// builder, so the ID and UID parts become one group.
				if (constraintUIDStr != null)
					if (constraintString.Length > 0)
					{
						constraintString.Insert(0, '(');
						constraintString.AppendFormat(CultureInfo.CurrentCulture, " OR {0})", constraintUIDStr);
					}
					else
						constraintString.Append(constraintUIDStr);


				return constraintString.ToString();
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Splits a raw ID string with Utilities.SplitIDs, then builds the constraint from the
		/// resulting "ids" and "uids" lists.
		/// </summary>
		private string BuildIDConstraint(string ids, string idField, string uidField)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				IDictionary splitIDs = Utilities.SplitIDs(ids);

				return BuildIDConstraint(splitIDs, idField, uidField);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Matches children by parent through the SI_PARENTID and SI_PARENT_CUID fields.
		/// </summary>
		private string BuildParentFolderConstraint(IDictionary parentIDs)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				return BuildIDConstraint(parentIDs, "SI_PARENTID", "SI_PARENT_CUID");
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Matches the parent by its own SI_ID and SI_CUID, then wraps that clause in a CHILDREN
		/// relation, so objects filed under that category also match.
		/// </summary>
		private string BuildParentCategoryConstraint(IDictionary parentIDs)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				string clause = BuildIDConstraint(parentIDs, "SI_ID", "SI_CUID");
				return string.Format(CultureInfo.CurrentCulture, "CHILDREN(\"{0}\",\"{1}\")", "SI_NAME='Category-Document'", clause);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Search text alone is not enough: at least one search field is needed, otherwise no LIKE
		/// clause is built.
		/// </summary>
		private bool IsSearching()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				return _searchText != null
					&& _searchText.Length > 0
					&& _searchFields != null
					&& _searchFields.Count > 0;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// User-specific content is added only to a plain browse listing, not to searches,
		/// instance-only listings or single-item lookups.
		/// </summary>
		private bool IncludeUserSpecificContent()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				if (IsSearching())
					return false;

				if (_instanceFilter == InstanceFilter.InstancesOnly)
					return false;

                if (_itemID != null)
					return false;

				return true;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Every check must pass: a plain browse, an initial root-folder parent, a type filter that
		/// is empty or names that favorites type, a resolved top-level folder parent, and a user
		/// who cannot see user folders.
		/// </summary>
		private bool IncludeUserFavoritesFolder()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				if (!IncludeUserSpecificContent())
					return false;

				if (!IsInitialDefaultParentRootFolder())
					return false;

				if (_itemTypes.Count > 0)
					if (!_itemTypes.Contains("WeltaRen.FavoritesFolder"))
						return false;

				// Reading ParentItemIDInternal here also sets HierarchyInternal, as the getter
				// does during AssembleQuery.
				string parentID = ParentItemIDInternal;
				if (parentID == null || !Utilities.IsTopLevelFolder(parentID))
					return false;

				if (UserCanSeeUserFolders)
					return false;

				return true;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Mirrors IncludeUserFavoritesFolder but needs an initial corporate-category parent, the
		/// personal category type in the filter and a user who cannot see personal categories.
		/// </summary>
		private bool IncludeUserPersonalCategory()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				if (!IncludeUserSpecificContent())
					return false;
			

				if (!IsInitialDefaultParentCorporateCategory())
					return false;

				if (_itemTypes.Count > 0)
					if (!_itemTypes.Contains("WeltaRen.PersonalCategory"))
						return false;

				string parentID = ParentItemIDInternal;
				if (parentID == null || !Utilities.IsTopLevelFolder(parentID))
					return false;

				if (UserCanSeePersonalCategories)
					return false;

				return true;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// True only when the outer pair encloses the whole string: "(a) AND (b)" returns false
		/// because depth returns to 0 at the first ")" before the end, while "(a OR (b))" returns
		/// true.
		/// </summary>
		private static bool IsWrappedInParens(string s)
		{
			if (s.Length < 2 || s[0] != '(' || s[s.Length - 1] != ')')
				return false;

			int depth = 0;
			bool inQuote = false;
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				// A single quote toggles quoted mode, so parentheses inside a literal such as 'x)'
				// do not change the depth.
				if (c == '\'')
					inQuote = !inQuote;
				else if (!inQuote)
				{
					if (c == '(')
						depth++;
					else if (c == ')')
					{
						depth--;
						if (depth == 0 && i < s.Length - 1)
							return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Builds the SELECT parts in order: field list, then WHERE conditions joined by AND, then
		/// an optional OR branch for user content, then the sort clause.
		/// </summary>
		private EnterpriseQuery AssembleQuery()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				StringBuilder sb = new StringBuilder();

				// Names are joined with commas in set order, and an empty set selects "*".
				string fieldsString = null;
				//fields
				if (_fields.Count > 0)
				{
					sb.Length = 0;
					foreach (string field in _fields)
					{
						if (sb.Length > 0)
							sb.Append(',');

						sb.Append(field);
					}

					fieldsString = sb.ToString();
				}
				else
				{
					fieldsString = "*";
				}

				//whereClause
				sb.Length = 0;
				// Tracks whether any condition has been written, so each later condition is
				// prefixed with " AND " exactly once.
				bool joinConstraints = false;

				//searchText
				if (IsSearching())
				{
					if (joinConstraints)
						sb.Append(" AND ");
					else
						joinConstraints = true;

					// All search fields are ORed inside one group, so with fields SI_NAME and
					// SI_KIND and text "abc" the group becomes (SI_NAME LIKE '%abc%' OR SI_KIND
					// LIKE '%abc%'), with the text passed through ValueEscape.
					sb.Append("(");

					bool alreadyJoinedSearchFields = false;
					foreach (string searchField in _searchFields)
					{
						if (alreadyJoinedSearchFields)
							sb.Append(" OR ");
						else
							alreadyJoinedSearchFields = true;

						string searchValue = EnterpriseQuery.ValueEscape(_searchText, true);
						sb.AppendFormat(CultureInfo.CurrentCulture, "{0} LIKE '%{1}%'", searchField, searchValue);
					}

					sb.Append(")");
				}

                //ItemID
                if (_itemID != null)
				{
					if (joinConstraints)
						sb.Append(" AND ");
					else
						joinConstraints = true;

					// A UID-format ID compares on SI_CUID as a string value; a numeric ID like
					// "123" gives SI_ID=123; any other text is passed through ValueStr against
					// SI_ID.
					string idField = "SI_ID";
					string idVal = _itemID;
					
					if (Utilities.IsUIDFormat(_itemID))
					{
						idField = "SI_CUID";
						idVal = EnterpriseQuery.ValueStr(_itemID);
					}
					else
					{
						int numericID;
						if (!int.TryParse(_itemID, NumberStyles.Integer, CultureInfo.InvariantCulture, out numericID))
							idVal = EnterpriseQuery.ValueStr(_itemID);
					}

					sb.AppendFormat(CultureInfo.CurrentCulture, "{0}={1}", idField, idVal);
				}
				else
				{//ParentFolderID
					// Reading this getter may change HierarchyInternal, so the category test below
					// sees the hierarchy the resolved parent implies.
					string parentFolderID = ParentItemIDInternal;
					if (parentFolderID != null)
					{
						if (joinConstraints)
							sb.Append(" AND ");
						else
							joinConstraints = true;

						// The same split IDs feed both the parent-folder clause and, when allowed,
						// the category clause, which are ORed inside one pair of parentheses.
						IDictionary parentIDs = Utilities.SplitIDs(parentFolderID);
						string clause = BuildParentFolderConstraint(parentIDs);

						//filter by category path if allowed
						if (HierarchyInternal == Hierarchy.Category || HierarchyInternal == Hierarchy.None)
						{
							string categoryPathClause = BuildParentCategoryConstraint(parentIDs);
							clause = string.Format(CultureInfo.CurrentCulture, "({0} OR {1})", clause, categoryPathClause);
						}

						sb.Append(clause);
					}
				}

				//ItemTypes
				if (_itemTypes.Count > 0)
				{
					if (joinConstraints)
						sb.Append(" AND ");
					else
						joinConstraints = true;

					// Restricts SI_PROGID to the names in the type set.
					string itemTypeClause = EnterpriseQuery.ValueConstraint("SI_PROGID", (IList)_itemTypes, true);
					sb.Append(itemTypeClause);
				}

				//FilterByOwner
				if (_filterByOwner && OwnerID != null)
				{
					if (joinConstraints)
						sb.Append(" AND ");
					else
						joinConstraints = true;

					// OwnerID is read again here, which opens and disposes another UserInfo.
					sb.AppendFormat(CultureInfo.CurrentCulture, "{0}={1}", "SI_OWNERID", OwnerID);
				}

				//Instances
				if (_instanceFilter != InstanceFilter.IncludeInstances)
				{
					if (joinConstraints)
						sb.Append(" AND ");
					else
						joinConstraints = true;

					// IncludeInstances adds nothing; InstancesOnly compares SI_INSTANCE with true
					// and any other value compares it with false.
					bool show = (_instanceFilter == InstanceFilter.InstancesOnly);
					sb.AppendFormat(CultureInfo.CurrentCulture, "{0}={1}", "SI_INSTANCE", EnterpriseQuery.ValueBool(show));
				}

				//ExtraConstraint
                if (_extraConstraint != null)
				{
					// The stored field itself is trimmed here, not only the local copy.
					_extraConstraint = _extraConstraint.Trim();
					if (_extraConstraint.Length > 0)
					{
						string extraConstraint = _extraConstraint;

						//wrap it with joiner and parens ONLY IF it's not a CHILDREN(...) clause or BOLED phrase
						if (joinConstraints)
						{
							sb.Append(" AND ");

							// With other conditions before it, the extra text is wrapped in
							// parentheses so an OR inside it cannot escape the AND; when it stands
							// alone it is added as is.
							bool doParens = true;

							// No extra parentheses when the text is already fully enclosed, or
							// when the part before its first "(" is a known relation name such as
							// CHILDREN.
							if (IsWrappedInParens(extraConstraint))
								doParens = false;
							else
							{
								string firstPhrase = extraConstraint.Split('(')[0];

								if (firstPhrase.Length > 0 && Utilities.IsKnownRelationName(firstPhrase))
									doParens = false;
							}

							if (doParens)
								extraConstraint = string.Format(CultureInfo.CurrentCulture, "({0})", extraConstraint);
						}
						else
							joinConstraints = true;

						sb.Append(extraConstraint);
					}
				}


				// Everything above is ANDed into this clause; user favorites, when included, are
				// then added as an OR alternative.
				string whereClause = sb.ToString().Trim();
                if (IncludeUserFavoritesFolder())
                {
                    string favoritesFolderID = "18";
                    string personalCategoryID = null;


                    if (favoritesFolderID != null || personalCategoryID != null)
                    {
                        // The existing clause is parenthesized unless it already starts with "("
                        // and ends with ")", so the OR added below applies to the whole clause.
                        if (whereClause[0] != '(' || whereClause[whereClause.Length - 1] != ')')
                            whereClause = string.Format(CultureInfo.CurrentCulture, "({0})", whereClause);

                        if (favoritesFolderID != null && personalCategoryID != null)
                            whereClause = string.Format(CultureInfo.CurrentCulture, "{0} OR SI_PARENTID IN ({1},{2})", whereClause, favoritesFolderID, personalCategoryID);
                        else
                        {
                            // With the values set here personalCategoryID is null, so this branch
                            // runs and gives "(clause) OR SI_PARENTID=18".
                            string digit = favoritesFolderID != null ? favoritesFolderID : personalCategoryID;
                            whereClause = string.Format(CultureInfo.CurrentCulture, "{0} OR SI_PARENTID={1}", whereClause, digit);
                        }
                    }
                }

				//sortClause
				sb.Length = 0;
                if (_sortField != null)
				{
					// For SI_NAME with Descending the clause is "SI_NAME DESC"; with no sort field
					// it is empty.
					sb.Append(_sortField);
					if (_sortDirection == SortDirection.Descending)
						sb.AppendFormat(CultureInfo.CurrentCulture, " {0}", "DESC");
				}
                string sortClause = sb.ToString();


                EnterpriseQuery query = new EnterpriseQuery("CI_INFOOBJECTS", fieldsString, -1, false, whereClause, sortClause);
				// A built query is not a custom one, so the flag is reset each time the query is
				// assembled.
				_isCustomQuery = false;
				return query;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Copies the paging settings onto the query; it is called after a build and after an
		/// assigned query, and does nothing when there is no query.
		/// </summary>
		protected virtual void FixQuery()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
				if (QueryInternal == null)
					return;

				QueryInternal.EnablePaging = AllowPaging;
				QueryInternal.ItemsPerPage = ItemsPerPage;
				QueryInternal.PagesPerRange = PagesPerRange;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Clean up any resource being used.
		/// </summary>
		void IDisposable.Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Disposes the identity this object holds and clears the reference, so a second call does
		/// nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
				if (_identity != null)
				{
					_identity.Dispose();
					_identity = null;
				}
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Shared by all four name sets; a change in any of them is treated like a property change.
		/// </summary>
		private void NameSet_SetChanged(object source, EventArgs e)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
				//We explicitly invalidate the query...
				QueryInternal = null;
				// Called after the query is cleared, so a handler that reads Query gets one
				// rebuilt from the new settings.
				OnQuerySettingsChanged(EventArgs.Empty);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// This method raises the <see cref="QuerySettingsChanged">QuerySettingsChanged</see> event.
		/// </summary>
		/// <param name="e">The data to accompany the event.</param>
		internal void OnQuerySettingsChanged(EventArgs e)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
				// A suppressed change is not queued; the query is still invalid, but listeners
				// hear nothing about it.
				if (!EnableEvents)
					return;

				if (QuerySettingsChanged != null)
					QuerySettingsChanged(this, e);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}
	}
}
