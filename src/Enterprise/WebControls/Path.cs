/*
 * Builds a clickable trail of links from a root down to the selected item of an item source, and
 * turns clicks on those links back into item IDs and types. PopulateDataModelFromDataSource walks
 * the source's Path, then the SI_PATH folder list of its last element. AddItemToPath pushes each
 * entry to the front of four parallel view-state lists (texts, IDs, types, image URLs), so index 0
 * ends up as the root. CreateControlHierarchyFromDataModel reads those lists to build a table of
 * cells and separators, giving each link its list index as command argument. On postback,
 * OnBubbleEvent maps that index back through the restored lists, and OnItemClicked may re-point
 * the source and rebind the page before raising ItemClicked.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Utils;
using Utils=AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{
	using Utilities = AlraLios.Enterprise.Utils.Utilities;
	[
	Designer(typeof(AlraLios.Enterprise.WebControls.Design.PathDesigner)),
	ToolboxBitmap(typeof(Path), "images.Path.bmp"),
	DefaultEvent("ItemClicked")
	]
	public class Path : BaseControl, IItemSourceConsumer
	{
		#region Public events, constants, constructors, and public properties

		// event
		[
		LocalizedDescription("IDS_EVENT_ITEM_CLICKED"),
		LocalizedCategory("IDS_CATEGORY_ACTION")
		]
		public event ItemClickedEventHandler ItemClicked;

		/// <summary>
		/// These defaults are reported through DefaultValue attributes and returned by the getters
		/// when neither view state nor a field holds a value.
		/// </summary>
		private const RepeatDirection DEFAULT_REPEAT_DIRECTION = RepeatDirection.Horizontal;
		private const bool DEFAULT_SHOW_SELECTED_ITEM = true;
		private const bool DEFAULT_SHOW_IMAGES = false;
		private const DefaultRootType DEFAULT_ROOT_TYPE = DefaultRootType.None;
		private const string DEFAULT_ROOT_ITEM_ID = null;
		private const string DEFAULT_ITEM_SEPARATOR_TEXT = ">";
		private const string DEFAULT_ROOT_FORMAT = "{0}:{1}";

		/// <summary>
		/// Every link built by BuildPathItemUI carries this command name, and OnBubbleEvent
		/// consumes only commands with this name.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		protected const string SELECT_ITEM_COMMAND = "SelectItem";
		/// <summary>
		/// Combined with the item's list index, so index 2 gives the link ID PathSelectItemLink2,
		/// one per entry.
		/// </summary>
		private const string SELECT_ITEM_LINK_ID_FORMAT = "PathSelectItemLink{0}";

		/// <summary>
		/// Held in a plain field, not in view state, so this class does not carry the source across
		/// postbacks itself.
		/// </summary>
		private EnterpriseItemSource _itemSource;
		private DefaultRootType _defaultRootType = DefaultRootType.None;
		/// <summary>
		/// Like _defaultRootType, a plain field; both setters mark the data model stale when the
		/// value changes.
		/// </summary>
		private string _rootItemID = null;
		private PathItemStyle _itemStyle = null;
		private PathItemStyle _selectedItemStyle = null;
		private PathItemStyle _separatorStyle = null;
		private ImagesProps _imagesProps = null;

		public Path()
		{
		}

		// values after this are only available after a call to EnsureChildControls
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected StringCollection PathTexts
		{
			// Created on first use and stored in view state, so the list survives a postback and
			// later calls return the same instance. It runs parallel to ItemIDs, ItemTypes and
			// ImageUrls, where one index names one entry.
			get
			{
				if ( ViewState["PathTexts"] == null )
					ViewState["PathTexts"] = new StringCollection();
				return (StringCollection)ViewState["PathTexts"];
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		protected StringCollection ItemIDs
		{
			get
			{
				if ( ViewState["ItemIDs"] == null )
					ViewState["ItemIDs"] = new StringCollection();
				return (StringCollection)ViewState["ItemIDs"];
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		protected StringCollection ItemTypes
		{
			get
			{
				if ( ViewState["ItemTypes"] == null )
					ViewState["ItemTypes"] = new StringCollection();
				return (StringCollection)ViewState["ItemTypes"];
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		protected StringCollection ImageUrls
		{
			get
			{
				// Filled and cleared only while ShowImages.Visible, so BuildPathItemUI may index
				// it only in that case.
				if ( ViewState["ImageUrls"] == null )
					ViewState["ImageUrls"] = new StringCollection();
				return (StringCollection)ViewState["ImageUrls"];
			}
		}
		
		// properties after this have corresponding attributes
		[
		RefreshProperties(RefreshProperties.All),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		[
		LocalizedDescription("IDS_PROP_ITEM_SOURCE"),
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"), DefaultValue(null)
		]
		public IItemSource ItemSource
		{
			get { return _itemSource; }
			set
			{
				// The cast means any IItemSource that is not an EnterpriseItemSource throws
				// InvalidCastException; null passes through and leads to the message UI on
				// population.
				_itemSource = (EnterpriseItemSource) value;
			}
		}

		/// <summary>
		/// Null unless the source is a list source; DoItemClicked and the root logic use this to
		/// tell a list source from a single-item source.
		/// </summary>
		private EnterpriseItems EnterpriseItems
		{
			get { return ItemSource as EnterpriseItems; }
		}

		private EnterpriseItem EnterpriseItem
		{
			get { return ItemSource as EnterpriseItem; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected sealed override Identity IdentityInternal
		{
			// With no source there is no identity, which PopulateDataModelFromDataSource turns
			// into a message instead of a path.
			get { return ItemSource != null ? ItemSource.Identity : null; }
		}

		[
		DefaultValue(DEFAULT_ITEM_SEPARATOR_TEXT),
		LocalizedDescription("IDS_PROP_SEPARATORTEXT"),
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE")
		]
		public string SeparatorText
		{
			get
			{
				// A null view-state entry falls back to ">", so assigning null restores the
				// default.
				string separatorText = ViewState["SeparatorText"] as string;
				return (separatorText != null) ? separatorText : DEFAULT_ITEM_SEPARATOR_TEXT;
			}
			set
			{
				if (SeparatorText == value)
					return;
				ViewState["SeparatorText"] = value;
				// Separators affect only the rendered controls, not the lists, so only the control
				// hierarchy is marked stale.
				IsControlHierarchyStale = true;
			}
		}

		
		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_IMAGEPROPS_DESC"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public ImagesProps ShowImages
		{
			get
			{
				// Created lazily with the Notify callback, as the style properties below are.
				if (_imagesProps == null)
					_imagesProps = new ImagesProps(this, "ShowImages", new Notify(Notify));
				return _imagesProps;
			}
		}

		private DefaultRootType DefaultRootInternal
		{
			get
			{
				// A Custom root with no RootItemID is treated as None, so population derives a
				// root rather than searching for an empty ID.
				if (DefaultRoot == DefaultRootType.Custom)
					if (RootItemID == null || RootItemID.Length <= 0)
						return DefaultRootType.None;
				return DefaultRoot;
			}
			set { DefaultRoot = value; }
		}

		[
		DefaultValue(DEFAULT_ROOT_TYPE),
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_DEFAULT_ROOT_TYPE"),
		]
		public DefaultRootType DefaultRoot
		{
			get
			{
				return _defaultRootType;
			}
			set
			{
				if (DefaultRoot == value)
					return;
				_defaultRootType = value;
				// The root type decides where the path stops, so the lists have to be rebuilt.
				IsDataModelStale = true;
			}
		}

		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_RESPECT_PARENTID"),
		DefaultValue(DEFAULT_ROOT_ITEM_ID)
		]
		public string RootItemID
		{
			get
			{
				return _rootItemID;
			}
			set
			{
				// The value is normalized by Utilities.TrimToNull before the comparison, so a
				// value that normalizes to the current one causes no rebuild.
				string newValue = Utilities.TrimToNull(value);
				if (RootItemID == newValue)
					return;
				_rootItemID = newValue;
				IsDataModelStale = true;
			}
		}

		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_ROOTFOLDER_TEXT"),
		LocalizedDefaultStringValue("IDS_DEFAULT_ROOT_FOLDER_TEXT")
		]
		public string RootText
		{
			get
			{
				string rootText = ViewState["RootText"] as string;
				// Without a stored text the localized default is returned. This text replaces the
				// title of the entry that matches the root ID, and is also used for the entry
				// AddRootToPath adds.
				return (rootText != null) ? rootText : GetLocalizedString("IDS_DEFAULT_ROOT_FOLDER_TEXT");
			}
			set
			{
				if (RootText == value)
					return;
				ViewState["RootText"] = value;
				IsDataModelStale = true;
			}
		}

		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_SHOW_CURRENT_FOLDER"),
		DefaultValue(DEFAULT_SHOW_SELECTED_ITEM)
		]
		public bool ShowSelectedItem
		{
			get
			{
				object showSelectedItem = ViewState["ShowSelectedItem"];
				// When true, the first element of the source's path (the selected item) is added
				// and rendered last as a plain label in SelectedItemStyle.
				return (showSelectedItem != null) ? (bool)showSelectedItem : DEFAULT_SHOW_SELECTED_ITEM;
			}
			set
			{
				if (ShowSelectedItem == value)
					return;
				ViewState["ShowSelectedItem"] = value;
				IsDataModelStale = true;
			}
		}

		// Replaces RepeatLayout from DataList
		[
		LocalizedDescription("IDS_PROP_REPEAT_DIRECTION"),
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		DefaultValue(DEFAULT_REPEAT_DIRECTION)
		]
		public RepeatDirection RepeatDirection
		{
			get
			{
				object repeatDirection = ViewState["RepeatDirection"];
				return (repeatDirection != null) ? (RepeatDirection)repeatDirection : DEFAULT_REPEAT_DIRECTION;
			}
			set
			{
				if (RepeatDirection == value)
					return;
				ViewState["RepeatDirection"] = value;
				// Direction changes only layout, so the lists are kept and only the controls are
				// rebuilt.
				IsControlHierarchyStale = true;			  
			}
		}

		[
		LocalizedDescription("IDS_PROP_ITEM_STYLE"),
		LocalizedCategory("IDS_CATEGORY_STYLES"),
		DefaultValue(null),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public PathItemStyle ItemStyle
		{
			get
			{
				// These per-control styles are never applied directly.
				// CreateControlHierarchyFromDataModel copies them over a border-free clone of the
				// control style.
				if (_itemStyle == null)
					_itemStyle = new PathItemStyle(this, "ItemStyle", new Notify(Notify));
				return _itemStyle;
			}
		}

		[
		LocalizedCategory("IDS_CATEGORY_STYLES"),
		LocalizedDescription("IDS_PROP_SELECTED_ITEM_STYLE"),
		DefaultValue(null),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public PathItemStyle SelectedItemStyle
		{
			get
			{
				if (_selectedItemStyle == null)
					_selectedItemStyle = new PathItemStyle(this, "SelectedItemStyle", new Notify(Notify));
				return _selectedItemStyle;
			}
		}

		[
		LocalizedCategory("IDS_CATEGORY_STYLES"),
		LocalizedDescription("IDS_PROP_SEPARATOR_STYLE"),
		DefaultValue(null),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public PathItemStyle SeparatorStyle
		{
			get
			{
				if (_separatorStyle == null)
					_separatorStyle = new PathItemStyle(this, "SeparatorStyle", new Notify(Notify));
				return _separatorStyle;
			}
		}
		#endregion

		#region Protected methods

		/// <summary>
		/// Consumes only a CommandEventArgs named SelectItem and returns true for it. Everything
		/// else is passed up with RaiseBubbleEvent, and false is returned.
		/// </summary>
		protected override bool OnBubbleEvent(object source, EventArgs e)
		{
			try
			{
				if ( _traceSwitch.TraceVerbose )
				{
				}

				bool eventHandled = false;

				if (e is CommandEventArgs)
				{
					CommandEventArgs commandEventArgs = ((CommandEventArgs)e);

					switch (commandEventArgs.CommandName)
					{
						case SELECT_ITEM_COMMAND:
							// The link's command argument is its list index, resolved against
							// ItemIDs and ItemTypes as restored from view state.
							ItemEventArgs itemClickedEventArgs = buildItemEventArgs(commandEventArgs);
							OnItemClicked(itemClickedEventArgs);
							eventHandled = true;
							break;
					}
				}

				if (!eventHandled)
					RaiseBubbleEvent(source, e);

				return eventHandled;
			}
			finally
			{
				if ( _traceSwitch.TraceVerbose )
				{
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected override IList CreateControlHierarchyFromDataModel()
		{
			try
			{
				if ( _traceSwitch.TraceVerbose )
				{
				}

				// Message UI is set by PopulateDataModelFromDataSource when the source or identity
				// is missing; then only the base controls are returned, with no table.
				IList hc = base.CreateControlHierarchyFromDataModel();

				if (IsMessageUI)
				{
					return hc;
				}

				// The table is added before the emptiness checks, so an empty path still renders
				// an empty table carrying the control style.
				Table pathTable = new Table();
				hc.Add(pathTable);
				pathTable.CellPadding = 0;
				pathTable.CellSpacing = 2;
				pathTable.ApplyStyle(ControlStyle);

				// If there's not enough to build the path, just return.
				// PathTexts may contain an entry of null or string.empty
				//	if so there's no point in building the path.
				if (PathTexts.Count <= 0)
					return hc;
				if (PathTexts.Count == 1)
					if (PathTexts[0] == null || PathTexts[0].Length <= 0)
						return hc;

				// Set up copies of our styles with the main style's border info so the text of the link and
				// separator will not have a border.
				Style wipedStyle = Utils.WebUtils.CloneStyleNoSize(ControlStyle);
				wipedStyle.BorderColor = Color.Empty;
				wipedStyle.BorderStyle = BorderStyle.None;
				wipedStyle.BorderWidth = Unit.Empty;
				wipedStyle.Font.Size = FontUnit.Empty;
				PathItemStyle pathItemStyle = new PathItemStyle();
				// Copies are applied in order, so any value set on ItemStyle overrides the one
				// taken from the control style; the same holds for separators and the selected
				// style.
				pathItemStyle.CopyFrom(wipedStyle);
				pathItemStyle.CopyFrom(ItemStyle);
				PathItemStyle separatorStyle = new PathItemStyle();
				separatorStyle.CopyFrom(wipedStyle);
				separatorStyle.CopyFrom(SeparatorStyle);

				// This bool keeps track of when we display the first item, and
				// consequently when to display a separator (which we will not want before
				// the first item.
				bool haveBuiltblock = false;

				// Any item displayed has to show the link that chops the tree, unless we're at the top.
				bool buildLink = true;

				TableRow tableRow = new NamedTableRow();
				pathTable.Rows.Add(tableRow);

				// The root at index 0 is drawn only if its text is non-empty, and is a link only
				// when more entries follow. A lone root is a label. If its text is empty, the next
				// entry gets no leading separator because haveBuiltblock is still false.
				if (PathTexts[0] != null &&
					PathTexts[0].Length > 0)
				{
					buildLink = PathTexts.Count > 1;
					BuildPathItemUI(tableRow, pathItemStyle, 0, buildLink);
					haveBuiltblock = true;
				}

				// For texts [Root, Folder, Report], horizontal, with ShowSelectedItem true, the
				// cells are: Root link, >, Folder link, >, Report label. With ShowSelectedItem
				// false, Report is also a link in ItemStyle.
				for (int i = 1; i < PathTexts.Count; ++i)
				{
					BaseTableCell separatorCell;
					if (haveBuiltblock)
					{
						// add item separator
						separatorCell = new BaseTableCell();
						separatorCell.Text = Utils.WebUtils.HtmlEncode(SeparatorText);

						separatorCell.ApplyStyle(separatorStyle);
						tableRow.Cells.Add(separatorCell);
					}

					// add current item

					// If this is the last item AND we're OK with showing it, buildLink will be false
					// because this item is not a link, but a selected item.
					PathItemStyle style = pathItemStyle;
					buildLink = true;
					bool isSelected = ((i == PathTexts.Count - 1) && ShowSelectedItem);
					if (isSelected)
					{
						style = new PathItemStyle();
						style.CopyFrom(wipedStyle);
						style.CopyFrom(SelectedItemStyle);
						buildLink = false;
					}

					// Create new rows if we're in RepeatVertically mode
					if (RepeatDirection == RepeatDirection.Vertical)
					{
						tableRow = new TableRow();
						pathTable.Rows.Add(tableRow);
					}

					BuildPathItemUI(tableRow, style, i, buildLink);
					haveBuiltblock = true;
				}

				return hc;
			}
			finally
			{
				if ( _traceSwitch.TraceVerbose )
				{
				}
			}
		}

		/// <summary>
		/// Adds an optional 16x16 image cell, then a text cell holding either a command link or a
		/// label. When images are visible, ImageUrls must have an entry at index, or the indexer
		/// throws.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		protected virtual void BuildPathItemUI(TableRow container, PathItemStyle style, int index, bool buildLink)
		{
			if ( _traceSwitch.TraceVerbose )
			{
			}
			if (container == null)
				throw new ArgumentNullException("container");

			if (ShowImages.Visible && ImageUrls[index] != null)
			{
				BaseTableCell homeCell = new BaseTableCell();
				container.Cells.Add(homeCell);
				homeCell.ApplyStyle(style);
				System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();
				image.Height = 16;
				image.Width = 16;
				image.ImageUrl = ImageUrls[index];
				homeCell.Controls.Add(image);
			}

			BaseTableCell itemCell = new BaseTableCell();
			container.Cells.Add(itemCell);
			itemCell.ApplyStyle(style);

			if (buildLink)
			{
				BaseLinkButton linkButton= new BaseLinkButton();
				// The link follows the control's Enabled state and gets an ID unique per index, so
				// postback events reach the right link.
				linkButton.Enabled = Enabled;
				linkButton.ID = string.Format(SELECT_ITEM_LINK_ID_FORMAT, index);
				linkButton.CommandName = SELECT_ITEM_COMMAND;
				linkButton.CommandArgument = buildCommandArgs(index);
				linkButton.ApplyStyle(container.ControlStyle);

				linkButton.Text = System.Web.HttpUtility.HtmlEncode(PathTexts[index]);
				// An empty fore color in the item style falls back to the control's own fore
				// color.
				linkButton.ForeColor = !style.ForeColor.IsEmpty ? style.ForeColor : ControlStyle.ForeColor;

				itemCell.Controls.Add(linkButton);
			}
			else
			{
				Label label = new Label();
				// Text is HTML-encoded here too, as for links, because item titles come from the
				// source.
				label.Text = System.Web.HttpUtility.HtmlEncode(PathTexts[index]);
				itemCell.Controls.Add(label);
			}
			if ( _traceSwitch.TraceVerbose )
			{
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected override void OptimizeViewState()
		{
			try
			{
				// Save space by trimming unused, pre-rendered child controls on subsequent
				// postbacks
				if ( _traceSwitch.TraceVerbose )
				{
				}
				// Empty lists are removed so they are not serialized. Child controls drop their
				// view state because the hierarchy is rebuilt from these lists on each request.
				base.OptimizeViewState();

				if (PathTexts.Count <= 0)
					ViewState.Remove("PathTexts");

				if (ItemIDs.Count <= 0)
					ViewState.Remove("ItemIDs");

				if (ItemTypes.Count <= 0)
					ViewState.Remove("ItemTypes");

				if (ShowImages.Visible && ImageUrls.Count <= 0)
					ViewState.Remove("ImageUrls");

				foreach (Control c in Controls)
				{
					c.EnableViewState = false;
				}
			}
			finally
			{
				if ( _traceSwitch.TraceVerbose )
				{
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void ClearPath()
		{
			// ImageUrls is cleared only while images are visible, matching the condition under
			// which AddItemToPath fills it.
			PathTexts.Clear();
			ItemIDs.Clear();
			ItemTypes.Clear();

			if (ShowImages.Visible)
				ImageUrls.Clear();
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected void AddItemToPath(string text, string id, string type, string imageUrl)
		{
			// previous items are inserted higher in the tree
			// e.g. Root -> Folder -> Subfolder -> Item

			PathTexts.Insert(0, text);
			// Each call prepends, so adding Report, then Folder, then Root yields [Root, Folder,
			// Report], with the three lists kept aligned.
			ItemIDs.Insert(0, id);
			ItemTypes.Insert(0, type);

			if (ShowImages.Visible)
				ImageUrls.Insert(0, imageUrl);
		}

		/// <summary>
		/// Chooses a root ID from the list source's initial default-parent type and, for Custom,
		/// from the type and ID of the current topmost entry, then prepends RootText with that ID.
		/// A single-item source leaves rootID null, so nothing is added.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void AddRootToPath()
		{
			string rootID = null;
			if (EnterpriseItems != null)
			{
				switch (EnterpriseItems.InitialEnableDefaultParent)
				{
					case DefaultParentType.Custom :
					{
						// ItemTypes[0] is the topmost entry added so far, and ItemIDs has the same
						// count. With empty lists the type is null and falls to the default case.
						string itemType = ItemTypes.Count > 0 ? ItemTypes[0] : null;
						switch (itemType)
						{
							case "WeltaRen.Folder" :
							{
								// If ItemIDs[0] is itself "4" and is not a top-level folder, no
								// branch assigns rootID, so no root entry is added.
								if (Utilities.IsTopLevelFolder(ItemIDs[0]))							
									rootID = "4";
								else if (ItemIDs[0] != "4")
									if (EnterpriseItems.InitialParentItemID == "4" &&
										ItemIDs[0] == "18")
										rootID = "4";
									else
										rootID = "0"; 
								break;
							}
							case "WeltaRen.Category" :
							{
								rootID = "45";
								break;
							}
							case "WeltaRen.PersonalCategory" :
							{
								rootID = "47";
								break;
							}
							default :
							{
								rootID = "0";
								break;
							}
						}
						break;
					}
					case DefaultParentType.UserRootCategory :
					{
						rootID = "4";
						break;
					}
					case DefaultParentType.CorporateCategory :
					{
						rootID = "45";
						break;
					}
					case DefaultParentType.PersonalCategory :
					{
						rootID = "47";
						break;
					}
					default:
					{
						rootID = "0";
						break;
					}
				}
			}

			if (rootID != null)
			{
				// The root's type is derived from its ID alone, with no InfoStore passed.
				string itemType = Utilities.ItemTypeFromID(rootID, (InfoStore)null, ID);
				AddItemToPath(RootText, rootID, itemType, ShowImages.HomeUrl);
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		protected override void PopulateDataModelFromDataSource()
		{
			try
			{
				if ( _traceSwitch.TraceVerbose )
				{
				}

				base.PopulateDataModelFromDataSource();

				ClearPath();
				
				if (ItemSource == null)
				{
					IsMessageUI = true;
					MessageText = string.Format(GetLocalizedString("IDS_ITEM_SOURCE_MISSING_FORMAT"), ID);
					return;
				}
				else if (IdentityInternal == null)
				{
					IsMessageUI = true;
					MessageText = string.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ItemSource.ID);
					return;
				}
				else
				{
					if (!IdentityInternal.IsLoggedOnAuto)
					{
						// for example, while processing events, our identity may not have logged on yet.
						AddRootToPath();
						return;
					}

					#region Compute RootItemID

					InfoObject[] path = ItemSource.Path;
					if (path == null || path.Length <= 0)
					{
						AddRootToPath();
						return;
					}

					// Custom keeps RootItemID as set; None derives it from the list source's
					// parent settings; any other type uses the user's root folder. Assigning
					// through the RootItemID setter marks the data model stale whenever the value
					// changes.
					switch (DefaultRootInternal)
					{
						case DefaultRootType.Custom:
						{
							// RootItemID is already set
							break;
						}
						case DefaultRootType.None:
						{
							// We need to stop at the first valid parent in the parent search order.
							if (EnterpriseItems == null)
								RootItemID = "0";
							else if (EnterpriseItems.InitialEnableDefaultParent == DefaultParentType.Custom)
								RootItemID = EnterpriseItems.InitialParentItemID;
							else
							{
								string parentID = Utils.InternalUtils.GetParentItemID(EnterpriseItems.InitialEnableDefaultParent, IdentityInternal);
								RootItemID = (parentID != null) ? parentID : null;
							}
							break;
						}
						default:
						{
							// DefaultRootUserRoot
							RootItemID = IdentityInternal.UserRootFolderID;
							break;
						}
					}
					// above code sets it as null, if non available
					string specifiedRoot = RootItemID;
					string specifiedRootTitle = RootText;

					// if we have a CUID, convert it to ID because the session api only supports ID's
					if (specifiedRoot != null && specifiedRoot.Length > 0 && Utilities.IsUIDFormat(specifiedRoot))
						specifiedRoot = Utilities.IDFromCUID(specifiedRoot, IdentityInternal.InfoStore, ID);

					#endregion

					bool isFirstItem = true;

					InfoObject parentItem = null;

					#region Go thru InfoSet and build BO path
			
					// The first path element is the selected item and is skipped unless
					// ShowSelectedItem is true. For path [Report 101, Folder 50], root "50" and
					// ShowSelectedItem false, Report is skipped, 50 is added titled RootText, and
					// the method returns with one entry.
					foreach (InfoObject item in path)
					{
						string itemID = item.ID.ToString();

						if (!isFirstItem || ShowSelectedItem)
						{
							// Use the specified title if applicable, so the user can be informed that it is indeed the requested node
							string itemName = (itemID == specifiedRoot && specifiedRootTitle != null) ? specifiedRootTitle : item.Title;

							string itemType = item.ProgID;
							string imageUrl = null;
							if (ShowImages.Visible)
								imageUrl = EnterpriseImageHandler.getImageUrl(CePictureState.cePictureHTMLNormal,
																				itemType,
																				IdentityInternal.ID,
																				itemID);
							
							AddItemToPath(itemName, itemID, itemType, imageUrl);
						}
					
						if (isFirstItem)
							isFirstItem = false;

						// exit immediately if we find it
						if (itemID == specifiedRoot)
							return;

						// After the loop this holds the last path element, which is never null
						// because the path is non-empty. Its SI_PATH bag lists the folders above
						// it.
						parentItem = item;
					}
					#endregion

					Properties folderPath = null;
					try
					{
						// Only a COMException with the one handled error code ends population
						// quietly, keeping the entries added so far without a root. Any other COM
						// error is rethrown.
						folderPath = EnterpriseQuery.GetPropBag(parentItem, "SI_PATH");
					}
					catch(System.Runtime.InteropServices.COMException exception)
					{
						// internal_SINotFound
						// This happens when we are trying to navigate to OSP folders, it happens with OSP folders
						// that we are not logged in with or OSP folders that are nested in a folder that other users
						// that I'm logged in as created
						// in this case just return and don't display the navigation
						if(exception.ErrorCode == -2147210697)
							return;
						else
							throw;
					}
					using (folderPath)
					{
						// A folder count of zero or less means nothing lies above the path, so the
						// root is added directly.
						int folderCount = EnterpriseQuery.GetPropInt(
							folderPath,
							"SI_NUM_FOLDERS");

						if (folderCount <= 0)
						{
							AddRootToPath();
							return;
						}

						PluginManager pluginManager = IdentityInternal.InfoStore.PluginManager;
						using (pluginManager)
						{
							// Folder properties are numbered from 1, e.g. SI_FOLDER_ID1 and
							// SI_FOLDER_NAME1. Each folder is prepended above the path entries,
							// continuing upward.
							for (int i = 1; i <= folderCount; ++i)
							{
								string folderID = EnterpriseQuery.GetPropStr(folderPath, "SI_FOLDER_ID" + i);
								int folderObjectType = EnterpriseQuery.GetPropInt(folderPath, "SI_FOLDER_OBTYPE" + i);
								string itemType = Utilities.ItemTypeFromObjectType(folderObjectType, pluginManager);

								// Folder "23" is skipped unless the initial parent is "4". When
								// there is no EnterpriseItems, folder "23" is skipped.
								if ((EnterpriseItems == null ||
									EnterpriseItems.InitialParentItemID != "4") &&
									(folderID == "23"))
								{
									continue;
								}
								// This folder is also skipped when the identity may not see user
								// folders.
								if (( folderID == "18" ) && ( !IdentityInternal.UserCanSeeUserFolders ))
								{
									continue;
								}

								if (!isFirstItem || ShowSelectedItem)
								{
									// Use the specified title if applicable, so the user can be informed that it is indeed the requested node
									string folderName = (folderID == specifiedRoot && specifiedRootTitle != null)
										? specifiedRootTitle
										: EnterpriseQuery.GetPropStr(folderPath, "SI_FOLDER_NAME" + i);
									string imageUrl = null;

									if (ShowImages.Visible)
										imageUrl = EnterpriseImageHandler.getImageUrl(CePictureState.cePictureHTMLNormal,
																						itemType,
																						IdentityInternal.ID,
																						folderID);
							
									AddItemToPath(folderName, folderID, itemType, imageUrl);
								}

								if (isFirstItem)
									isFirstItem = false;

								// Reaching the specified root ends population, with that folder as
								// the topmost entry and no extra root added.
								if (folderID == specifiedRoot)
									return;
							}
						}
					}
					path = null;
					// Reached only when neither loop met the specified root, so the derived root
					// from AddRootToPath is put on top.
					AddRootToPath();
				}
			}
			finally
			{
				if ( _traceSwitch.TraceVerbose )
				{
				}
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		protected override void PopulateDataModelForDesignTime()
		{
			try
			{
				if ( _traceSwitch.TraceVerbose )
				{
				}
				
				base.PopulateDataModelForDesignTime();

				ClearPath();

				if (ShowSelectedItem)
					AddItemToPath(
						GetLocalizedString("IDS_ITEM"),
						String.Empty,
						String.Empty,
						AlraLios.Enterprise.Design.DesignUtils.GetDesignTimeImageURL(
							"content.report_icon_open.gif"));
				
				AddItemToPath(
					GetLocalizedString("IDS_FOLDER"),
					String.Empty,
					String.Empty,
					AlraLios.Enterprise.Design.DesignUtils.GetDesignTimeImageURL(
						"content.folder_icon_open.gif"));

				AddItemToPath(RootText,
					String.Empty,
					String.Empty,
					ShowImages.HomeUrl);
			}
			finally
			{
				if ( _traceSwitch.TraceVerbose )
				{
				}
			}
		}
		#endregion

		#region Helpers

		/// <summary>
		/// The switch is named by the control's full type name, so it can be configured per control
		/// type.
		/// </summary>
		private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(Path).FullName,
			"traces Business Objects Path web control");
		private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);

		/// <summary>
		/// The command argument is the plain index string; buildItemEventArgs parses it back, so
		/// both sides must keep this format.
		/// </summary>
		private string buildCommandArgs(int itemIndex)
		{
			return itemIndex.ToString();
		}

		internal ItemEventArgs buildItemEventArgs(CommandEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException("e");
			// A non-numeric argument throws FormatException, and an index beyond the restored
			// lists throws ArgumentOutOfRangeException.
			int itemIndex = Int32.Parse((string)e.CommandArgument);
			
			string itemID = (string)ItemIDs[itemIndex];
			string itemType = (string)ItemTypes[itemIndex];
			return new ItemEventArgs(itemID, itemType);
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		protected virtual void DoItemClicked(ItemEventArgs e)
		{
			// if we have an EnterpriseItems, change the navigation to show that folder's contents
			if (EnterpriseItems != null)
			{
				EnterpriseItems.ParentItemID = e.ItemID;
				EnterpriseItems.ParentItemType = e.ItemType;
				EnterpriseItems.EnableDefaultParent = DefaultParentType.Custom;
			}
			else
				EnterpriseItem.ItemID = e.ItemID;
		}

		/// <summary>
		/// With AutoHandleEvents, the source is updated and the page rebound, so the path is
		/// rebuilt before ItemClicked handlers run. ItemClicked is raised in either case.
		/// </summary>
		private void OnItemClicked(ItemEventArgs e)
		{
			if (AutoHandleEvents)
			{
				DoItemClicked(e);
				Page.DataBind();
			}

			if (ItemClicked != null)
				ItemClicked(this, e);
		}
		#endregion
	}
}
