using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Resources;


using System.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using AlraLios.Enterprise.WebControls.Design;
using AlraLios.Enterprise.WebControls.Design.Serialization;
using System.Web.UI.Design.WebControls;
using System.Drawing.Design;

using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Framework;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.Shared;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// The EnterpriseItems component corresponds to the Business Objects server data source control.
	/// <remarks>
	/// EnterpriseItems lets you query for Business Objects server objects and supplies the retrieved objects to bound
	/// controls. You can specify an entire query string or you can specify individual settings as in a SQL select statement,
	/// where each phrase in the syntax is specified by a separate setting.
	/// </remarks>
	/// </summary>
	[
	 ToolboxItemFilter("System.Web.UI", ToolboxItemFilterType.Require),
	 ToolboxBitmap(typeof(EnterpriseItems), "images.EnterpriseItems.bmp"),
	 Designer(typeof(EnterpriseItemSourceDesigner)),
	 DesignerSerializer(typeof(ItemsComponentSerializer), typeof(CodeDomSerializer))
	]
	public sealed class EnterpriseItems: EnterpriseItemSource, IList
	{
		private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(EnterpriseItems).FullName, "traces Business Objects EnterpriseItems component");
		private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);

		private const string DEFAULT_QUERY = null;

		internal const string DEFAULT_PARENT_ITEM_ID = "0";
		internal const DefaultParentType DEFAULT_DEFAULT_PARENT_TYPE = DefaultParentType.Custom;

		private const string DEFAULT_SEARCH_TEXT = null;
		
		private const InstanceFilter DEFAULT_INSTANCE_VISIBILITY = InstanceFilter.IncludeInstances;

		private const bool DEFAULT_FILTER_BY_OWNER = false;

		private const string DEFAULT_EXTRA_CONSTRAINT = null;

		#region Component Designer generated code
		//Required by the Component Designer 
		private System.ComponentModel.Container components = null;
		private PagingProps _pagingProps = null;
		private SortProps _sortProps = null;
		#endregion

		private string _initialParentItemID = DEFAULT_PARENT_ITEM_ID;

		private DefaultParentType _initialDefaultParentType = DEFAULT_DEFAULT_PARENT_TYPE;

		#region Constructors

		/// <summary>
		/// Class constructor - adds the component to the container.
		/// </summary>
		/// <param name="container">Container for all of the components</param>
		public EnterpriseItems(IContainer container, object context, string id, StatePersistence statePersistence) : base(container, context, id, statePersistence)
		{	
			commonConstructor(container);
		}

		/// <summary>
		/// Class constructor - adds the component to the container.
		/// </summary>
		/// <param name="container">Container for all of the components</param>
		public EnterpriseItems(IContainer container)
		{
			commonConstructor(container);
		}

		/// <summary>
		/// Default class constructor
		/// </summary>
		public EnterpriseItems()
		{
			//Required by the Component Designer
			InitializeComponent();      
		}

		/// <summary>
		/// A null container is allowed; the component then just skips registration.
		/// </summary>
		private void commonConstructor(IContainer container)
		{
			//Required by the Component Designer
			if(container != null)
				container.Add(this);
			InitializeComponent();			
		}
		#endregion

		#region Component Designer generated code		
		/// <summary>
		/// Required method for Designer support - do not modify the contents 
		/// of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Moves to the specified page.
		/// </summary>
		public void MovePage(PagerButton pagerMovement)
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering MovePage()", _traceCategory);
				switch (pagerMovement) 
				{
					case PagerButton.FirstPage :
					{						
						QueryInternal.MoveFirstPage();
						break;
					}
					case PagerButton.PreviousRange :
					{						
						QueryInternal.MovePreviousRange();
						break;
					}
					case PagerButton.PreviousPage :
					{						
						QueryInternal.MovePreviousPage();
						break;
					}
					case PagerButton.NextPage :
					{						
						QueryInternal.MoveNextPage();
						break;
					}
					case PagerButton.NextRange :
					{						
						QueryInternal.MoveNextRange();
						break;
					}				
					case PagerButton.LastPage :
					{						
						QueryInternal.MoveLastPage();
						break;
					}
					case PagerButton.None :
					{
						break;
					}
					case PagerButton.JumpPage :
					{

						break;
					}
				}
				// Any page move discards the cached items, so the next read of InfoObjects re-runs
				// the query for the new page. This runs even for None and JumpPage, which leave
				// the page unchanged.
				_enterpriseItemState.Items = null;
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting MovePage()", _traceCategory);
			}
		}

		/// <summary>
		/// Indicates whether the parent item is a category while the given item type is not.
		/// </summary>
		internal bool IsAtPathRedirect(string itemType)
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering IsAtPathRedirect(string itemType)", _traceCategory);
				// True only when the parent type is a category and the given type is not.
				return AlraLios.Enterprise.Utils.Utilities.IsItemTypeCategory(ParentItemType) && !AlraLios.Enterprise.Utils.Utilities.IsItemTypeCategory(itemType);
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting IsAtPathRedirect(string itemType)", _traceCategory);
			}
		}

		/// <summary>
		/// Commits the retrieved items to the server.
		/// </summary>
		public override void Commit()
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering Commit()", _traceCategory);
				InfoObjects infoObjects = InfoObjects;
				// Saving and scheduling do nothing when there are no items or no identity. Reading
				// InfoObjects here may run the query first.
				if( infoObjects != null && this.Identity != null )
					this.Identity.InfoStore.Commit(infoObjects);
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting Commit()", _traceCategory);
			}
		}

		/// <summary>
		/// Schedules the retrieved items on the server.
		/// </summary>
		public override void Schedule()
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering Schedule()", _traceCategory);
				InfoObjects infoObjects = InfoObjects;
				// Same guard as Commit: with no items or no identity nothing is scheduled.
				if( infoObjects != null && this.Identity != null )
					this.Identity.InfoStore.Schedule(infoObjects);
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting Schedule()", _traceCategory);
			}
		}

		/// <summary>
		/// Clears the persisted state and returns the query settings to their initial values.
		/// </summary>
		public override void ClearPersistedState()
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering ClearPersistedState()", _traceCategory);
				// Clearing the cached items first makes the next read query again with the
				// restored settings. The base class is called only after the parent settings have
				// been reset.
				_enterpriseItemState.Items = null;
				_enterpriseItemState.QuerySettings.ParentItemID = this.InitialParentItemID;
				_enterpriseItemState.QuerySettings.DefaultParentType = this.InitialEnableDefaultParent;
				// Returning to non-custom mode makes the individual settings drive the query
				// again.
				_enterpriseItemState.QuerySettings.IsCustomQuery = false;
				base.ClearPersistedState();
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting ClearPersistedState()", _traceCategory);
			}
		}

		/// <summary>
		/// Creates and instantiates a new default querySettings instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override QuerySettings CreateQuerySettings()
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering CreateQuerySettings()", _traceCategory);
				// Every setting starts from its declared default, so a new state matches the
				// DefaultValue attributes on the properties.
				QuerySettings querySettings = base.CreateQuerySettings();
				querySettings.ParentItemID = DEFAULT_PARENT_ITEM_ID;
				querySettings.InitialParentItemID = DEFAULT_PARENT_ITEM_ID;
				querySettings.DefaultParentType = DEFAULT_DEFAULT_PARENT_TYPE;
				querySettings.InitialDefaultParentType = DEFAULT_DEFAULT_PARENT_TYPE;
				querySettings.SearchText = DEFAULT_SEARCH_TEXT;
				querySettings.SortField = SortProps.DEFAULT_SORT_FIELD;
				querySettings.SortDirection = SortProps.DEFAULT_SORT_DIRECTION;
				querySettings.Instances = DEFAULT_INSTANCE_VISIBILITY;
				querySettings.FilterByOwner = DEFAULT_FILTER_BY_OWNER;
				querySettings.ExtraConstraint = DEFAULT_EXTRA_CONSTRAINT;
				querySettings.AllowPaging = PagingProps.DEFAULT_ALLOW_PAGING;
				querySettings.ItemsPerPage = PagingProps.DEFAULT_ITEMS_PER_PAGE;
				querySettings.PagesPerRange = PagingProps.DEFAULT_PAGES_PER_RANGE;
				return querySettings;
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting CreateQuerySettings()", _traceCategory);
			}
		}

		/// <summary>
		/// Copies the initial value of the properties to its partner properties in the default query settings instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void RememberInitialValues()
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering RememberInitialValues()", _traceCategory);
				base.RememberInitialValues();
				// The initial values are taken from the current settings, after the base class has
				// stored its own.
				this.InitialParentItemID = this.ParentItemID;
				this.InitialEnableDefaultParent = this.EnableDefaultParent;
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting RememberInitialValues()", _traceCategory);
			}
		}

		/// <summary>
		/// Restores the query settings instance back to its initial state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void RestoreInitialValues()
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering RestoreInitialValues()", _traceCategory);
				base.RestoreInitialValues();
				// restore the initial values back to their default.
				_enterpriseItemState.QuerySettings.InitialParentItemID = _initialParentItemID;
				_enterpriseItemState.QuerySettings.InitialDefaultParentType = _initialDefaultParentType;
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting RestoreInitialValues()", _traceCategory);
			}
		}

		#region Contents of List

		#region ICollection Members

		/// <summary>
		/// IsSynchronized
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// SyncRoot
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot
		{
			get
			{
				// Null is returned because the list gives no synchronization object; callers must
				// not lock on it.
				return null; //not thread-safe
			}
		}

		/// <summary>
		/// Count
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Count
		{
			get
			{
				InfoObjects infoObjects = InfoObjects;
				return infoObjects == null ? 0 : infoObjects.Count;
			}
		}

		/// <summary>
		/// CopyTo
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(Array array, int index)
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering CopyTo(Array array, int index)", _traceCategory);

				InfoObjects infoObjects = InfoObjects;
				// An empty or missing result leaves the array untouched. Otherwise items are
				// written in order starting at index, so the array needs Count free slots from
				// there.
				if( infoObjects == null || infoObjects.Count <= 0)
					return;

				foreach(InfoObject obj in infoObjects)
					array.SetValue(obj, index ++);
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting CopyTo(Array array, int index)", _traceCategory);
			}
		}

		#endregion

		#region IList Members

		/// <summary>
		/// Adds to the list.  Not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Add not supported</exception>
		public int Add(object obj)
		{
			throw new NotSupportedException(GetLocalizedString("IDS_METHOD_NOT_SUPPORTED"));
		}

		/// <summary>
		/// Contains
		/// </summary>
		public bool Contains(object obj)
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering Contains(object obj)", _traceCategory);
				return IndexOf(obj) >= 0;
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting Contains(object obj)", _traceCategory);
			}
		}

		/// <summary>
		/// Clears the List.  Not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Clear not supported</exception>
		public void Clear()
		{
			throw new NotSupportedException(GetLocalizedString("IDS_METHOD_NOT_SUPPORTED"));
		}

		/// <summary>
		/// IndexOf
		/// </summary>
		public int IndexOf(object obj)
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering IndexOf(object obj)", _traceCategory);
				// Anything that is not an InfoObject, including null, is never found.
				InfoObject infoObj = obj as InfoObject;
				if( infoObj == null )
					return -1;

				InfoObjects infoObjects = InfoObjects;
				if( infoObjects == null )
					return -1;

				int index = 0;
				foreach(InfoObject item in infoObjects)
				{
					// Matching uses InfoObject.Equals, and the first match wins, so duplicates
					// report the lower index.
					if( item.Equals(infoObj) ) return index;
					index ++;
				}
				return -1;
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting IndexOf(object obj)", _traceCategory);
			}
		}

		/// <summary>
		/// Inserts into the list.  Not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Insert not supported</exception>
		public void Insert(int index, object obj)
		{
			throw new NotSupportedException(GetLocalizedString("IDS_METHOD_NOT_SUPPORTED"));
		}

		/// <summary>
		/// Removes a matched list item.  Not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Remove not supported</exception>
		public void Remove(object obj)
		{
			throw new NotSupportedException(GetLocalizedString("IDS_METHOD_NOT_SUPPORTED"));
		}

		/// <summary>
		/// Removes a list item at a certain index.  Not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">RemoveAt not supported</exception>
		public void RemoveAt(int index)
		{
			throw new NotSupportedException(GetLocalizedString("IDS_METHOD_NOT_SUPPORTED"));
		}

		/// <summary>
		/// Indexer returning list of EnterpriseItem.
		/// </summary>
		object IList.this[int index]
		{
			get
			{
				return this[index];
			}
			set 
			{						
				throw new NotSupportedException(GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED"));
			}
		}

		/// <summary>
		/// Indexer returning list of EnterpriseItem.
		/// </summary>
		[Browsable(false)]
		public InfoObject this[int index]
		{
			get
			{
				InfoObjects infoObjects = InfoObjects;
				// The list is zero-based but InfoObjects is indexed from one, so list index 0
				// reads InfoObjects[1].
				return infoObjects == null ? null : infoObjects[index + 1];
			}
			set
			{
				throw new NotSupportedException(GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED"));
			}
		}

		/// <summary>
		/// Indexer returning list of EnterpriseItem with string.
		/// </summary>
		[Browsable(false)]
		public InfoObject this[string id]
		{
			get
			{
				InfoObjects infoObjects = InfoObjects;
				// The string indexer looks items up by ID with a "#" prefix; for example id "42"
				// reads InfoObjects["#42"].
				return infoObjects == null ? null : infoObjects["#" + id];
			}
			set
			{
				throw new NotSupportedException(GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED"));
			}			
		}

		/// <summary>
		/// IsFixedSize
		/// </summary>
		[Browsable(false)]
		public bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// IsReadOnly
		/// </summary>
		[Browsable(false)]
		public bool IsReadOnly
		{
			get
			{
				// The list is read-only to binders: Add, Insert, Remove, RemoveAt, Clear and both
				// setters throw NotSupportedException.
				return true;
			}
		}

		#endregion

		#endregion

		#region Other List Stuff

		/// <summary>
		/// Enumerator
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			try
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Entering GetEnumerator()", _traceCategory);
				InfoObjects infoObjects = InfoObjects;
				if (infoObjects != null)
					return infoObjects.GetEnumerator();

				// An empty enumerator is returned so binding to an unqueried source gives no rows
				// instead of failing.
				return new EmptyEnumerator();
			}
			finally
			{
				if( _traceSwitch.TraceVerbose )
					Trace.WriteLine("Exiting GetEnumerator()", _traceCategory);
			}
		}
		#endregion

		#region Query Stuff

		/// <summary>
		/// Returns or sets the entire query string.
		/// </summary>
		[
		 DefaultValue(DEFAULT_QUERY),
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public string Query
		{
			get
			{
				EnterpriseQuery query = QueryInternal;
				return query == null ? null : query.ToString();
			}
			set
			{
				// The session is set up before the query is replaced, as in the other setters that
				// call this.
				TryEstablishSession();
				// A null value switches back to the query built from the individual settings; any
				// non-null string, even an empty one, becomes a custom query.
				QuerySettingsInternal.IsCustomQuery = value != null;
				QueryInternal = QuerySettingsInternal.IsCustomQuery ? new EnterpriseQuery(value) : null;
			}
		}

		/// <summary>
		/// Indicates if an entire query string was specified.
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool IsCustomQuery
		{
			get
			{
				return QuerySettingsInternal.IsCustomQuery;
			}
		}

		/// <summary>
		/// Returns the retrieved items, running the query when they are not yet available.
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public InfoObjects InfoObjects
		{
			get
			{
				// Items are cached in the state object; the query runs only when the cache is null
				// and a session with an info store exists. Without a session this returns null,
				// and Count, CopyTo, IndexOf and the indexers then treat the list as empty.
				if( _enterpriseItemState.Items != null )
					return _enterpriseItemState.Items;

				if( this.Identity != null && this.Identity.InfoStore != null )
					_enterpriseItemState.Items = QueryInternal.Execute();
				return _enterpriseItemState.Items;
			}
		}

		/// <summary>
		/// Returns the alert instances of the retrieved items.
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal InfoObject[] AlertInstances
		{
			get
			{
				InfoObjects infoObjects = this.InfoObjects;
				// Null is returned both when there are no items and when instances are excluded.
				// Otherwise the result holds one entry per retrieved item, in list order.
				if( infoObjects == null || Instances == InstanceFilter.ExcludeInstances )
					return null;

				ArrayList alertInstances = new ArrayList();
				foreach(InfoObject item in infoObjects)
					alertInstances.Add(AlraLios.Enterprise.Utils.Utilities.AlertInstanceFromItem(item, this.Identity.InfoStore, ALERT_FIELDS, ID));

				InfoObject[] result = new InfoObject[alertInstances.Count];
				alertInstances.CopyTo(result, 0);
				return result;
			}
		}

		/// <summary>
		/// Returns the items on the path to the parent item.
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override InfoObject[] Path
		{
			get
			{
				// The path is computed once and then cached in _path; it stays null until a
				// session with an info store exists.
				if( _path == null && this.Identity != null && this.Identity.InfoStore != null )
					_path = DoQueryForPath(QuerySettingsInternal.ParentItemIDInternal);
				return _path;
			}
		}

		/// <summary>
		/// Returns or sets the hierarchy to query.
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public Hierarchy Hierarchy
		{
			get
			{
				return QuerySettingsInternal.Hierarchy;
			}
			set
			{
				QuerySettingsInternal.Hierarchy = value;
			}
		}

		/// <summary>
		/// Returns or sets the ID of the parent item whose children are queried.
		/// </summary>
		[
		 LocalizedCategory("IDS_CATEGORY_QUERY"),
		 DefaultValue(DEFAULT_PARENT_ITEM_ID),
		 RefreshProperties(RefreshProperties.All),
		 LocalizedDescription("IDS_PROP_PARENTID")
		]
		public string ParentItemID
		{
			get
			{
				return QuerySettingsInternal.ParentItemID;
			}
			set
			{
				TryEstablishSession();
				// Each ID in the value must parse as an int, allowing surrounding white space; the
				// first one that does not raises ArgumentException for "value" and the stored
				// parent ID is left unchanged. If SplitIDs returns null the value is stored
				// without checks.
				IDictionary splitIDs = AlraLios.Enterprise.Utils.Utilities.SplitIDs(value);
				if( splitIDs != null )
				{
					IList ids = (IList)splitIDs["ids"];
					foreach(string id in ids)
					{
						try
						{
							int.Parse(id, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite);
						}
						catch(Exception)
						{
							throw new ArgumentException("", "value");
						}
					}
				}
				QuerySettingsInternal.ParentItemID = value;
			}
		}

		internal string ParentItemIDInternal
		{
			get
			{
				return QuerySettingsInternal.ParentItemIDInternal;
			}
		}

		internal string InitialParentItemID
		{
			get
			{
				return _initialParentItemID;
			}
			set
			{
				_initialParentItemID = value;
				QuerySettingsInternal.InitialParentItemID = _initialParentItemID;
			}
		}

		/// <summary>
		/// Returns or sets which default parent is used.
		/// </summary>
		[
		 LocalizedDescription("IDS_PROP_ENABLE_DEFAULT_PARENT"),
		 LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		 DefaultValue(DEFAULT_DEFAULT_PARENT_TYPE)
		]
		public DefaultParentType EnableDefaultParent
		{
			get
			{
				return QuerySettingsInternal.DefaultParentType;
			}
			set
			{
				TryEstablishSession();
				QuerySettingsInternal.DefaultParentType = value;
			}
		}

		internal DefaultParentType InitialEnableDefaultParent
		{
			get
			{
				return _initialDefaultParentType;
			}
			set
			{
				_initialDefaultParentType = value;
				QuerySettingsInternal.InitialDefaultParentType = _initialDefaultParentType;
			}
		}

		internal bool HasMultipleParents
		{
			get
			{
				return QuerySettingsInternal.HasMultipleParents;
			}
		}

		/// <summary>
		/// Returns or sets the text to search for.
		/// </summary>
		[
		 LocalizedDescription("IDS_PROP_SEARCH"),
		 DefaultValue(DEFAULT_SEARCH_TEXT),
		 LocalizedCategory("IDS_CATEGORY_QUERY")
		]
		public string SearchText
		{
			get
			{
				return QuerySettingsInternal.SearchText;
			}
			set
			{
				QuerySettingsInternal.SearchText = value;
			}
		}

		/// <summary>
		/// Returns the fields searched for the search text.
		/// </summary>
		[
		 LocalizedDescription("IDS_PROP_SEARCH_FIELDS"),
		 Editor(typeof(SearchFieldsTypeEditor), typeof(UITypeEditor)),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		 MergableProperty(false),
		 LocalizedCategory("IDS_CATEGORY_QUERY")
		]
		public IList SearchFields
		{
			get
			{
				return QuerySettingsInternal.SearchFields;
			}
			set
			{
				throw new NotSupportedException(GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED"));
			}
		}

		/// <summary>
		/// Returns or sets whether instances are included in the result.
		/// </summary>
		[
		 LocalizedCategory("IDS_CATEGORY_QUERY"),
		 LocalizedDescription("IDS_PROP_INSTANCES"),
		 DefaultValue(DEFAULT_INSTANCE_VISIBILITY)
		]
		public InstanceFilter Instances
		{
			get
			{
				return QuerySettingsInternal.Instances;
			}
			set
			{
				QuerySettingsInternal.Instances = value;
			}
		}

		/// <summary>
		/// Returns the item types to query for.
		/// </summary>
		[
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		 Editor(typeof(ItemTypesTypeEditor), typeof(UITypeEditor)),
		 MergableProperty(false),
		 LocalizedCategory("IDS_CATEGORY_QUERY"),
		 LocalizedDescription("IDS_PROP_TYPE")
		]
		public IList ItemTypes
		{
			get
			{
				return QuerySettingsInternal.ItemTypes;
			}
			set
			{
				throw new NotSupportedException(GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED"));
			}
		}

		/// <summary>
		/// Returns or sets whether only items of the current owner are retrieved.
		/// </summary>
		[
		 DefaultValue(DEFAULT_FILTER_BY_OWNER),
		 LocalizedCategory("IDS_CATEGORY_QUERY"),
		 LocalizedDescription("IDS_PROP_INFOOBJECT_VISIBILITY_DESCRIPTION")
		]
		public bool FilterByOwner
		{
			get
			{
				return QuerySettingsInternal.FilterByOwner;
			}
			set
			{
				QuerySettingsInternal.FilterByOwner = value;
			}
		}

		/// <summary>
		/// Returns or sets an additional constraint for the query.
		/// </summary>
		[
		 EditorBrowsable(EditorBrowsableState.Never),
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public string ExtraConstraint
		{
			get
			{
				return QuerySettingsInternal.ExtraConstraint;
			}
			set
			{
				QuerySettingsInternal.ExtraConstraint = value;
			}
		}

		/// <summary>
		/// Returns the sorting and paging properties
		/// <example>
		/// This example shows how to use the SortBy property.
		/// <code>
		/// EnterpriseItems1.SortBy.SortDirection = SortDirection.Ascending;
		/// </code>
		/// </example>
		/// </summary>
		[LocalizedCategory("IDS_CATEGORY_QUERY"),
		 LocalizedDescription("IDS_PROP_SORTPROPS_DESCRIPTION"),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		 ]
		public SortProps SortBy
		{
			get
			{
				// Created on first access and bound to this component's state.
				if( _sortProps == null)
					_sortProps = new SortProps(this);
				return _sortProps;
			}
		}

		/// <summary>
		/// Returns the sorting and paging properties.
		/// <example>
		/// This example shows how to use the Paging property.
		/// <code>
		/// EnterpriseItems1.Paging.Enabled = true;
		/// EnterpriseItems1.Paging.PageSize = 10;
		/// EnterpriseItems1.Paging.RangeSize = 10;
		/// </code>
		/// </example>
		/// </summary>
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		 LocalizedDescription("IDS_PROP_PAGINGPROPS_DESCRIPTION"),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public PagingProps Paging
		{
			get
			{
				// Created on first access and bound to this component's state.
				if( _pagingProps == null)
					_pagingProps = new PagingProps(this);
				return _pagingProps;
			}
		}

		///<summary>
		///Returns or sets the current page.
		///</summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public int CurrentPage
		{
			get
			{
				return QueryInternal.CurrPageNumber;
			}
			set
			{
				// Page numbers start at 1; zero or negative values are clamped to 1, so setting -3
				// selects page 1.
				int newPageNumber = value >= 1 ? value : 1;
				// The cache is cleared only when the page actually changes, so setting the current
				// page again does not re-run the query.
				if( CurrentPage != newPageNumber )
				{
					QueryInternal.CurrPageNumber =  newPageNumber;
					_enterpriseItemState.Items = null;
				}
			}
		}

		/// <summary>
		/// Returns the first page in the current range 
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public int CurrentRangeFirstPage
		{
			get
			{
				return QueryInternal.RangePageNumberFirst;
			}
		}

		/// <summary>
		/// Returns the last page in the current range 
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public int CurrentRangeLastPage
		{
			get
			{
				return QueryInternal.RangePageNumberLast;
			}
		}

		/// <summary>
		/// Indicates if the current range is the first range.
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool IsFirstRange
		{
			get
			{
				return !QueryInternal.HasPrevRange;
			}
		}

		/// <summary>
		/// Indicates if the current page is the first page.
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool IsFirstPage
		{
			get
			{
				return !QueryInternal.HasPrevPage;
			}
		}

		/// <summary>
		/// Indicates if the current page is the last page.
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool IsLastPage
		{
			get
			{
				return !QueryInternal.HasNextPage;
			}
		}

		/// <summary>
		/// Indicates if the current range is the last range.
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool IsLastRange
		{
			get
			{
				return !QueryInternal.HasNextRange;
			}
		}

		/// <summary>
		/// Returns the parent item's type
		/// </summary>
		[
		 Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public string ParentItemType
		{
			get
			{
				return _enterpriseItemState.ParentItemType;
			}
			set
			{
				_enterpriseItemState.ParentItemType = value;
			}
		}

		#endregion
	}

	#region PagingProps

	/// <summary>
	/// Represents the paging properties for the EnterpriseItems.
	/// </summary>
	[
	 TypeConverter(typeof(ExpandableObjectConverter))
	]
	public sealed class PagingProps
	{
		/// <summary>
		/// Reads go straight to the owner's current state, so values follow the state when it is
		/// replaced or cleared.
		/// </summary>
		internal QuerySettings QuerySettings
		{
			get
			{
				return _enterpriseItemSource._enterpriseItemState.QuerySettings;
			}
		}

		#region Default Values

		internal const bool DEFAULT_ALLOW_PAGING = false;

		internal const int DEFAULT_ITEMS_PER_PAGE = 10;

		internal const int DEFAULT_PAGES_PER_RANGE = 10;

		#endregion

		/// <summary>
		/// The parameterless constructor is private so every instance is bound to an owning source.
		/// </summary>
		private PagingProps()
		{
		}

		internal PagingProps(EnterpriseItemSource enterpriseItemSource)
		{
			_enterpriseItemSource = enterpriseItemSource;
		}

		#region Persistable Props

		/// <summary>
		/// Enables or disables paging.
		/// </summary>
		/// <value>false</value>
		[
		 NotifyParentProperty(true),
		 DefaultValue(DEFAULT_ALLOW_PAGING),
		 RefreshProperties(RefreshProperties.All),
		 LocalizedDescription("IDS_PROP_ALLOWPAGING_DESCRIPTION")
		]
		public bool Enabled
		{
			get
			{
				return this.QuerySettings.AllowPaging;
			}
			set
			{
				this.QuerySettings.AllowPaging = value;
			}
		}

		/// <summary>
		/// Sets or retrieves the number of items you want to display on a single page.
		/// <remarks>The default is 10, which means that when the EnterpriseItems
		/// instance is bound, 10 items are displayed and the rest are organized into 
		/// groups of pages.</remarks>
		/// </summary>
		/// <value>10</value>
		[
		 NotifyParentProperty(true),
		 DefaultValue(DEFAULT_ITEMS_PER_PAGE),
		 LocalizedDescription("IDS_PROP_ITEMS_PER_PAGE_DESCRIPTION")
		]
		public int PageSize
		{
			get
			{
				return this.QuerySettings.ItemsPerPage;
			}
			set
			{
				// Zero and negative page sizes are rejected before they reach the query settings.
				if(value <= 0)
					throw new ArgumentOutOfRangeException("value");
				this.QuerySettings.ItemsPerPage = value;
			}
		}

		/// <summary>
		/// Number of pages that are organized into groups of pages (ranges).
		/// <remarks>The default is 10.</remarks>
		/// </summary>
		/// <value>10</value>
		[
		 NotifyParentProperty(true),
		 DefaultValue(DEFAULT_PAGES_PER_RANGE),
		 LocalizedDescription("IDS_PROP_PAGES_PER_RANGE_DESCRIPTION")
		]
		public int RangeSize
		{
			get
			{
				return this.QuerySettings.PagesPerRange;
			}
			set
			{
				// Zero and negative range sizes are rejected the same way.
				if(value <= 0)
					throw new ArgumentOutOfRangeException("value");
				this.QuerySettings.PagesPerRange = value;
			}
		}
		#endregion
		
		private EnterpriseItemSource _enterpriseItemSource = null;

		/// <summary>
		/// The property grid shows the Enabled value as the collapsed text for this group.
		/// </summary>
		public override string ToString()
		{
			return Enabled.ToString();
		}
	}
	#endregion

	/// <summary>
	/// SortProps component
	/// </summary>
	[
	 TypeConverter(typeof(ExpandableObjectConverter))
	]
	public sealed class SortProps
	{
		internal QuerySettings QuerySettings
		{
			get
			{
				return _enterpriseItemSource._enterpriseItemState.QuerySettings;
			}
		}

		#region Default Values

		internal const string DEFAULT_SORT_FIELD = null;
		internal const SortDirection DEFAULT_SORT_DIRECTION = SortDirection.Ascending;
	
		#endregion

		/// <summary>
		/// The parameterless constructor is private so every instance is bound to an owning source.
		/// </summary>
		private SortProps()
		{
		}

		internal SortProps(EnterpriseItemSource enterpriseItemSource)
		{
			_enterpriseItemSource = enterpriseItemSource;
		}

		#region Persistable Props

		/// <summary>
		/// Sets or retrieves which object field to sort by.
		/// <remarks>By default, no sort field is specified and the data is bound in the order that is retrieved.</remarks>
		/// </summary>
		/// <value>null</value>
		[
		 TypeConverter(typeof(SortFieldTypeConverter)),
		 NotifyParentProperty(true),
		 DefaultValue(DEFAULT_SORT_FIELD),
		 LocalizedDescription("IDS_PROP_SORT_FIELD_DESCRIPTION")
		]
		public string SortField
		{
			get
			{
				return this.QuerySettings.SortField;
			}
			set
			{
				this.QuerySettings.SortField = value;
			}
		}

		/// <summary>
		/// Sets or retrieves the direction by which to sort the list.
		/// <remarks>Either ascending or descending.  The order is determined by the sort field.</remarks>
		/// </summary>
		/// <value>SortDirection.Ascending</value>
		[
		 NotifyParentProperty(true),
		 DefaultValue(DEFAULT_SORT_DIRECTION),
		 LocalizedDescription("IDS_PROP_SORT_DIRECTION_DESCRIPTION")
		]
		public SortDirection SortDirection
		{
			get
			{
				return this.QuerySettings.SortDirection;
			}
			set
			{
				this.QuerySettings.SortDirection = value;
			}
		}
		#endregion

		private EnterpriseItemSource _enterpriseItemSource = null;

		/// <summary>
		/// An empty string keeps the collapsed sort group blank in the property grid.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
	}
}
