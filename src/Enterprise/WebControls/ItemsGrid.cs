/*
 * Renders a set of enterprise items as an HTML table, with an optional header, drill-up link,
 * pager rows, alert icons and item images, and turns clicks on that table into item, alert,
 * drill-up, sort and pager events. Data moves in two stages. First,
 * PopulateDataModelFromDataSource (or the design-time variant) reduces each InfoObject to a
 * Hashtable of field values kept in view state under Items, together with paging, sort and message
 * flags. Then CreateControlHierarchyFromDataModel builds every row from that stored model alone,
 * so a postback can redraw the grid without refetching. Clicks come back through OnBubbleEvent,
 * which decodes the command name and argument. When AutoHandleEvents is on, the item source is
 * changed and Page.DataBind runs before the user's handler is raised. Setters mark either
 * IsControlHierarchyStale or IsDataModelStale, depending on whether they affect only layout or the
 * fetched data.
 */
namespace AlraLios.Enterprise.WebControls
{
    using Utilities = AlraLios.Enterprise.Utils.Utilities;
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Security;
    using System.Security.Permissions;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using AlraLios.Enterprise;
    using AlraLios.Enterprise.WebControls.Design;
    using AlraLios.Enterprise.Design;
    using Crs = AlraLios.Shared;
    using AlraLios.Enterprise.WebControls.Utils;
    using AlraLios.Enterprise.Utils;


    /// <summary>
    /// ParseChildren(false) makes ASP.NET parse the child tags as controls and hand them to
    /// IParserAccessor.AddParsedSubObject at the end of this class. The toolbox markup therefore
    /// produces a Columns element that replaces the whole column collection. The default markup
    /// declares one hyperlinked text column bound to the SI_NAME field.
    /// </summary>
    [
    AspNetHostingPermission(SecurityAction.Demand, Level=AspNetHostingPermissionLevel.Minimal),
    AspNetHostingPermission(SecurityAction.InheritanceDemand, Level=AspNetHostingPermissionLevel.Minimal),
    DefaultEvent("ItemClicked"),
    ParseChildren(false),
    Designer(typeof(ItemsGridDesigner)),
    ControlBuilder(typeof(ItemsGridControlBuilder)),
    ToolboxBitmap(typeof(ItemsGrid), "images.ItemsGrid.bmp"),
    ToolboxData("<ce:ItemsGrid runat=\"server\" >" +
                "   <Columns>" +
                "       <TextColumn Field=\"SI_NAME\" IsHyperlink=\"True\" />" +
                "   </Columns>" +
                "</ce:ItemsGrid>"
    )]
    public class ItemsGrid : BaseControl, IItemSourceConsumer, IParserAccessor
    {
        /////////////////////////////////////////////////////////////
        // constants
        //

        // GRID_ITEM command names
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string SELECT_ITEM_COMMAND               = "SelectItem";
        /// <summary>
        /// These command names are matched by the switch in OnBubbleEvent, and each rendered button
        /// or link sets one of them as its CommandName. Changing a value here changes both the
        /// emitting and the receiving side together, but anything outside this class that raises
        /// the same commands by string would stop matching.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string ALERT_ITEM_COMMAND                = "AlertSelectItem";
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string DRILL_UP_COMMAND                  = "DrillUp";
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string SORT_COMMAND                      = "SortColumn";
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string PAGE_COMMAND                      = "Page";

        // PAGE_COMMAND command argument (different from ItemModel keys)
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string PAGE_FIRST_PAGE_COMMAND_ARG       = "FirstPage";
        /// <summary>
        /// GetPagerMovement maps these pager arguments to PagerButton values. Any argument that
        /// matches none of them is parsed as a literal page number in GetPageChangedEventArgs, so
        /// none of these strings may be numeric, and each must differ from the others.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string PAGE_PREV_RANGE_COMMAND_ARG       = "PrevRange";
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string PAGE_PREV_PAGE_COMMAND_ARG        = "PrevPage";
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string PAGE_JUMP_PAGE_COMMAND_ARG        = "JumpPage";
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string PAGE_NEXT_PAGE_COMMAND_ARG        = "NextPage";
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string PAGE_NEXT_RANGE_COMMAND_ARG       = "NextRange";
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            const string PAGE_LAST_PAGE_COMMAND_ARG        = "LastPage";

        private              const int    DEFAULT_COLUMN_COUNT              = -1;

        /// <summary>
        /// These are the reset values that PopulateDataModelFromDataSource applies at the start of
        /// every data source pass, before it decides whether to show a message, an empty grid, rows
        /// or a pager.
        /// </summary>
        private              const bool   DEFAULT_IS_EMBEDDED_MESSAGE_UI    = false;
        private              const bool   DEFAULT_NEED_PAGER_UI             = false;
        private              const bool   DEFAULT_IS_DRILL_UP_LINK_ENABLED  = false;

        private              const string     DEFAULT_SORT_FIELD            = null;
        private              const SortDirection  DEFAULT_SORT_DIRECTION    = SortDirection.Ascending;

        private              const bool           DEFAULT_SHOW_HEADER           = true;
        private              const GridLines      DEFAULT_GRID_LINES            = GridLines.Both;
        /// <summary>
        /// A value of -1 for CellPadding is the Table control's "not set" value, so no padding
        /// attribute is forced. The CellPadding and CellSpacing setters accept -1 and reject
        /// anything lower.
        /// </summary>
        private              const int            DEFAULT_CELL_PADDING          = -1;
        private              const int            DEFAULT_CELL_SPACING          =  0;
        private              const HorizontalAlign    DEFAULT_HORIZONTAL_ALIGN  = HorizontalAlign.NotSet;

        private              const int            DEFAULT_ICON_SIZE             =  16;
        private              const bool           DEFAULT_SHOW_UPBUTTON         = false;

        /// <summary>
        /// These internal defaults are visible to other types in the assembly.
        /// DEFAULT_ITEM_IMAGE_SIZE is also the initial value of _itemImageSize, which sizes a newly
        /// inserted image column.
        /// </summary>
        internal             const Image          DEFAULT_SHOW_ITEM_IMAGES      = Image.None;
        internal             const int            DEFAULT_ITEM_IMAGE_SIZE       =  16;

        /// <summary>
        /// These are the width and text alignment of the page jump text box built in BuildPagerUI.
        /// The width string is parsed into a Unit only once, in the _jumpPageControlWidth field
        /// initializer.
        /// </summary>
        private              const string     DEFAULT_JUMP_PAGE_CONTROL_WIDTH   = "32px";
        private              const string     DEFAULT_JUMP_PAGE_TEXT_ALIGN      = "center";

        /// <summary>
        /// This is the upper bound checked by the ItemImageSize setter, so valid image sizes run
        /// from 1 to 200 pixels inclusive.
        /// </summary>
        private              const int        MAX_ITEM_IMAGE_SIZE               = 200;
        private              const string PAGER_BUTTON_MARGIN                   = "2px";

        /// <summary>
        /// This is the MaxLength of the jump text box, so a user can type at most four digits, for
        /// example 9999. PopulateDataModelFromPostData still parses whatever text is posted and
        /// handles overflowing or non-numeric input.
        /// </summary>
        private              const int        JUMP_PAGE_MAX_CHARS               = 4;

        /// <summary>
        /// This is the fixed control ID given to the item hyperlink in BuildTextColumnUI.
        /// ALERT_ITEM_IMAGE_ID plays the same role for the alert image button.
        /// </summary>
        private              const string SELECT_ITEM_LINK_ID                   = "SelectLink";

        private              const bool   DEFAULT_ALLOW_DRILL_DOWN              = true;

        private              const bool   DEFAULT_ALLOW_PAGING             = false;
        private              const int    DEFAULT_PAGE_SIZE                =    10;
        private              const int    DEFAULT_PAGE_BUTTON_COUNT        =    10;
        private              const int    DEFAULT_CURRENT_PAGE             =     1;
        /// <summary>
        /// These are the IDs of the pager buttons created in BuildPagerUI. Number buttons instead
        /// get PAGE_NUMBER_BUTTON_ID_PREFIX followed by their page number.
        /// </summary>
        private              const string PAGE_FIRST_PAGE_BUTTON_ID           = "FirstPageButton";
        private              const string PAGE_PREV_RANGE_BUTTON_ID           = "PreviousRangeButton";
        private              const string PAGE_PREV_PAGE_BUTTON_ID            = "PreviousPageButton";
        private              const string PAGE_NUMBER_BUTTON_ID_PREFIX        = "PageNumber";
        private              const string PAGE_JUMP_PAGE_BUTTON_ID            = "JumpPageButton";
        private              const string PAGE_NEXT_PAGE_BUTTON_ID            = "NextPageButton";
        private              const string PAGE_NEXT_RANGE_BUTTON_ID           = "NextRangeButton";
        private              const string PAGE_LAST_PAGE_BUTTON_ID            = "LastPageButton";

        private              const bool   DEFAULT_ALLOW_SORTING            = false;

        /// <summary>
        /// These keys are stored in each item model Hashtable next to real field names. They hold a
        /// computed image URL and the alert tooltip text. A column whose Field used one of these
        /// names would share the same Hashtable slot.
        /// </summary>
        private              const string  KEY_FIELD_ITEM_IMAGE_URL        = "ItemImageURL";
        private              const string  KEY_FIELD_ALERT_TOOLTIP         = "AlertToolTip";
        private              const string  ALERT_ITEM_IMAGE_ID              = "AlertImage";

        private              const bool   DEFAULT_SHOW_DRILL_UP_LINK       = true;
        private              const string DEFAULT_ROOT_ITEM_ID          = null;
        private              const DefaultRootType DEFAULT_ROOT_TYPE    = DefaultRootType.None;

        /// <summary>
        /// This placeholder text fills every design-time cell that has no sample value. It is also
        /// returned by GetDesignFieldValue for any field not found in the design field list.
        /// </summary>
        private              const string DEFAULT_DESIGN_FIELD_VALUE   = "abc";

        /////////////////////////////////////////////////////////////
        // data members
        //
        private              EnterpriseItemSource _itemSource;              // reference to our item source

        /// <summary>
        /// _columnsInfo is created lazily by ColumnsInfo and can be replaced wholesale by a parsed
        /// Columns element. _columnCount is recomputed in each CreateControlHierarchyFromDataModel
        /// call and used as the ColumnSpan of full-width cells.
        /// </summary>
        private              ItemsGridColumns    _columnsInfo          = null; // holder for columns collection
        private              int                 _columnCount          = -1;   // number of columns to display

        /// <summary>
        /// This helper is created on first access to Alerts. PagerStyle is built the same way, and
        /// both receive this.Notify as their change callback. The notifier ID given at construction
        /// is what HandleNotify switches on.
        /// </summary>
        private              AlertProps          _alertProps           = null; // alert prop helper


        /// <summary>
        /// These layout settings live in plain fields rather than view state. A value assigned in
        /// code during one request is therefore not carried to the next postback unless markup or
        /// code sets it again.
        /// </summary>
        private              GridLines           _showGridLines        = DEFAULT_GRID_LINES;
        private              int                 _cellPadding          = DEFAULT_CELL_PADDING;
        private              int                 _cellSpacing          = DEFAULT_CELL_SPACING;
        private              HorizontalAlign     _horizontalAlign      = DEFAULT_HORIZONTAL_ALIGN;
        private              int                 _itemImageSize        = DEFAULT_ITEM_IMAGE_SIZE;

        private readonly     Unit                _jumpPageControlWidth = new Unit(DEFAULT_JUMP_PAGE_CONTROL_WIDTH);

        private              bool                _allowDrillDown       = DEFAULT_ALLOW_DRILL_DOWN;


        /// <summary>
        /// The three table styles are created lazily by their properties and kept in fields, not in
        /// view state.
        /// </summary>
        private              TableItemStyle      _itemStyle             = null;
        private              TableItemStyle      _alternatingItemStyle  = null;
        private              TableItemStyle      _headerStyle           = null;

        // nav panel
        private              PagerProps          _pagerStyle           = null; // pager style

        //
        // helper for pager UI
        //
        private              string              _rootItemID           = DEFAULT_ROOT_ITEM_ID;
        /// <summary>
        /// _rootItemID holds a normalized ID or null. DefaultRootInternal reads it to decide
        /// whether a Custom root type is usable, and GetIsDrillUpLinkEnabled compares the current
        /// parent against it.
        /// </summary>
        private              DefaultRootType     _defaultRootType      = DEFAULT_ROOT_TYPE; 
        /// <summary>
        /// These fields are set only by BuildPagerUI, when the current page is rendered as a jump
        /// box. PopulateDataModelFromPostData and PrepareRender check them for null before using
        /// them.
        /// </summary>
        private              TextBox             _pageJumpTextBox      = null;
        private              IButton             _pageJumpButton       = null;

        /// <summary>
        /// This is the design-time sample table, built once on first use by the DesignFieldValues
        /// property.
        /// </summary>
        private              string[,]           _designFieldValues    = null;

        //
        // events
        //
        private              ItemClickedEventHandler       _itemClicked    = null;
        /// <summary>
        /// Each event keeps its own delegate field. The private On... methods invoke the field
        /// after any automatic handling, and a null field simply means nobody subscribed.
        /// </summary>
        private              ItemClickedEventHandler       _alertClicked   = null;
        private              ItemClickedEventHandler       _drillupClicked = null;
        private              CommandEventHandler           _sortClicked    = null;
        private              PagerClickedEventHandler      _pagerClicked   = null;
        private              ItemEventHandler              _rowCreated     = null;
        private              PageChangedEventHandler       _pageChanged    = null;
        private              ItemEventHandler              _itemDataBound  = null;


        /////////////////////////////////////////////////////////////
        // events
        //
        /// <summary>
        /// This event is triggered when a grid item is clicked.
        /// Use this to make you grid drill down.
        /// </summary>
        [LocalizedCategory     ("IDS_CATEGORY_ACTION"),
         LocalizedDescription  ("IDS_EVENT_ITEM_CLICKED")]
        public event ItemClickedEventHandler ItemClicked
        {
            // The explicit accessors combine handlers into the private field. Like any event
            // subscription, handlers live only for the current request's control instance and must
            // be attached again on each request.
            add
            {
                _itemClicked += value;
            }
            remove
            {
                _itemClicked -= value;
            }
        }

        /// <summary>
        /// This event is triggered when an alert is clicked.
        /// Use this to make you grid drill down to an alert.
        /// </summary>
        [LocalizedCategory     ("IDS_CATEGORY_ACTION"),
         LocalizedDescription  ("IDS_EVENT_ALERT_CLICK")]
        public event ItemClickedEventHandler AlertClicked
        {
            add
            {
                _alertClicked += value;
            }
            remove
            {
                _alertClicked -= value;
            }
        }

        /// <summary>
        /// This event is triggered when the drill-up button is clicked.
        /// Use this to make your grid drill up.
        /// </summary>
        [LocalizedCategory     ("IDS_CATEGORY_ACTION"),
         LocalizedDescription  ("IDS_EVENT_NAVIGATE_UP_CLICKED")]
        public event ItemClickedEventHandler DrillUpClicked
        {
            add
            {
                _drillupClicked += value;
            }
            remove
            {
                _drillupClicked -= value;
            }
        }

        /// <summary>
        /// This event is triggered when the grid header is clicked and
        /// AllowSorting is set to true.
        /// Use this to sort your grid.
        /// </summary>
        [LocalizedCategory     ("IDS_CATEGORY_ACTION"),
         LocalizedDescription  ("IDS_EVENT_COLUMN_SORTED")]
        public event CommandEventHandler SortClicked
        {
            add
            {
                _sortClicked += value;
            }
            remove
            {
                _sortClicked -= value;
            }
        }

        /// <summary>
        /// This event is triggered when the grid pager is clicked.
        /// Use this to change the grid's page index.
        /// </summary>
        [LocalizedCategory     ("IDS_CATEGORY_ACTION"),
         LocalizedDescription  ("IDS_EVENT_PAGE_INDEX_CHANGED")]
        public event PagerClickedEventHandler PagerClicked
        {
            add
            {
                _pagerClicked += value;
            }
            remove
            {
                _pagerClicked -= value;
            }
        }

        /// <summary>
        /// This event is triggered when a grid item is created (after
        /// databinding).
        /// </summary>
        [LocalizedCategory     ("IDS_CATEGORY_BEHAVIOR"),
         LocalizedDescription  ("IDS_EVENT_ROW_CREATED")]
        public event ItemEventHandler RowCreated
        {
            add
            {
                _rowCreated += value;
            }
            remove
            {
                _rowCreated -= value;
            }
        }

        /// <summary>
        /// This event is triggered when a grid page is changed.
        /// </summary>
        [LocalizedCategory     ("IDS_CATEGORY_BEHAVIOR"),
         LocalizedDescription  ("IDS_EVENT_PAGE_CHANGED")]
        public event PageChangedEventHandler PageChanged
        {
            add
            {
                _pageChanged += value;
            }
            remove
            {
                _pageChanged -= value;
            }
        }

        /// <summary>
        /// This event is triggered when a grid item's children are databound.
        /// </summary>
        [LocalizedCategory     ("IDS_CATEGORY_DATA"),
         LocalizedDescription  ("IDS_EVENT_ITEM_DATABOUND")]
        public event ItemEventHandler ItemDataBound
        {
            add
            {
                _itemDataBound += value;
            }
            remove
            {
                _itemDataBound -= value;
            }
        }

        /////////////////////////////////////////////////////////////
        // properties
        //
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            override bool  NeedPostData
        {
            // The value depends only on EnablePageJump, not on whether BuildPagerUI actually
            // created a jump box this request. PopulateDataModelFromPostData copes with the box
            // being null.
            get
            {
                //
                // the page jump text box needs to post back
                //
                return PagerStyle.PageButtons.EnablePageJump;
            }
        }

        //
        // web control designers will get this status from the real
        // web controls, so these properties are for internal purposes
        //
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            bool IsEmbeddedMessageUI
        {
            // The flag is stored in view state so that the choice made while databinding survives
            // postbacks, when rows are rebuilt from the model without refetching. A missing key
            // reads as false, matching DEFAULT_IS_EMBEDDED_MESSAGE_UI.
            get
            {
                object temp = ViewState["IsEmbeddedMessageUI"];
                return temp != null ? (bool) temp : false;
            }
            set
            {
                // The early return leaves an unchanged value out of view state. Only keys actually
                // assigned while view state tracking is on are marked for persistence.
                if (IsEmbeddedMessageUI == value) return;

                ViewState["IsEmbeddedMessageUI"] = value;
            }

        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            bool NeedPagerUI
        {
            get
            {
                object temp = ViewState["NeedPagerUI"];
                return temp != null ? (bool) temp : false;
            }
            set
            {
                if (NeedPagerUI == value) return;

                ViewState["NeedPagerUI"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            bool IsDrillUpLinkEnabled
        {
            get
            {
                // This flag sets the Enabled state of the drill-up link built in
                // CreateControlHierarchyFromDataModel. It is reset to false and recomputed on each
                // data source pass.
                object temp = ViewState["IsDrillUpLinkEnabled"];
                return temp != null ? (bool) temp : false;
            }
            set
            {
                if (IsDrillUpLinkEnabled == value) return;

                ViewState["IsDrillUpLinkEnabled"] = value;
            }
        }

        //
        // we need to track SortField/SortDirection to mark the sorted column header
        //
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            string SortField
        {
            get
            {
                // A missing or non-string entry reads as DEFAULT_SORT_FIELD, which is null. A null
                // value means no column header shows a sort arrow.
                string sf = ViewState["SortField"] as string;
                return (sf != null) ? sf : DEFAULT_SORT_FIELD;
            }
            set
            {
                if (SortField == value) return;

                ViewState["SortField"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            SortDirection SortDirection
        {
            get
            {
                // BuildHeaderUI reads this value to choose between the up and down arrow on the
                // column whose field equals SortField.
                object temp = ViewState["SortDirection"];
                return temp != null ? (SortDirection) temp : DEFAULT_SORT_DIRECTION;
            }
            set
            {
                if (SortDirection == value) return;

                ViewState["SortDirection"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            IList Items
        {
            get
            {
                // The getter creates and stores an empty ArrayList when none is present, so
                // callers never receive null. The list holds one IDictionary model per table row
                // and is persisted with view state, so every value placed in a model must be a
                // type that view state can serialize.
                IList items = ViewState["Items"] as ArrayList;

                if (items != null)
                    return items;

                // The new list is stored first and then read back, so the returned instance is the
                // one view state holds. Later Add and Clear calls change the persisted list in
                // place.
                ViewState["Items"] = new ArrayList();

                return (ArrayList) ViewState["Items"];
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            int        CurrentRangeFirstPage
        {
            get
            {
                // The getter unboxes without a null check, so a populate pass must have stored the
                // value before it is read. In the message cases the paging keys are not written,
                // and the hierarchy code reads them only when rows or a pager are built.
                return (int) ViewState["CurrentRangeFirstPage"];
            }
            set
            {
                ViewState["CurrentRangeFirstPage"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            int        CurrentRangeLastPage
        {
            get
            {
                return (int) ViewState["CurrentRangeLastPage"];
            }
            set
            {
                ViewState["CurrentRangeLastPage"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            int CurrentPage
        {
            get
            {
                // CurrentPage is one-based: the non-paged path and design time both store 1 for
                // the first page. A typed jump value from PopulateDataModelFromPostData can
                // overwrite it before the pager event reads it.
                return (int) ViewState["CurrentPage"];
            }
            set
            {
                ViewState["CurrentPage"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            bool HasPrevRange
        {
            get
            {
                // The four Has* flags are copied from the source's IsFirst and IsLast checks. They
                // only decide whether the matching pager buttons are enabled, while NeedPagerUI is
                // derived from the two page flags alone.
                return (bool) ViewState["HasPrevRange"];
            }
            set
            {
                ViewState["HasPrevRange"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            bool HasPrevPage
        {
            get
            {
                return (bool) ViewState["HasPrevPage"];
            }
            set
            {
                ViewState["HasPrevPage"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            bool HasNextPage
        {
            get
            {
                return (bool) ViewState["HasNextPage"];
            }
            set
            {
                ViewState["HasNextPage"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            bool HasNextRange
        {
            get
            {
                return (bool) ViewState["HasNextRange"];
            }
            set
            {
                ViewState["HasNextRange"] = value;
            }
        }


        /// <summary>
        /// This is the item source from which our items are populated.
        /// </summary>
        [DefaultValue         (null),
         LocalizedCategory    ("IDS_CATEGORY_ENTERPRISE"),
         LocalizedDescription ("IDS_PROP_ITEM_SOURCE"),
         RefreshProperties    (RefreshProperties.All),
         DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public IItemSource ItemSource
        {
            get
            {
                return _itemSource;
            }

            set
            {
                // The explicit cast throws InvalidCastException for any IItemSource that is not an
                // EnterpriseItemSource, while null passes through and later produces the
                // missing-source message.
                _itemSource = (EnterpriseItemSource) value;
            }
        }

        private EnterpriseItems EnterpriseItems
        {
            get
            {
                // Each of these two typed views is null unless the source has that type. Callers
                // test EnterpriseItems first and otherwise treat the source as a single
                // EnterpriseItem.
                return ItemSource as EnterpriseItems;
            }
        }

        private EnterpriseItem EnterpriseItem
        {
            get
            {
                return ItemSource as EnterpriseItem;
            }
        }

        //
        // identity of this control
        //
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            sealed override Identity IdentityInternal
        {
            get
            {
                // IdentityInternal is null whenever no source is set or the source has no
                // identity. PopulateDataModelFromDataSource turns either case into a full message.
                return ItemSource != null ? ItemSource.Identity : null;
            }
        }


        //
        // customizable strings
        //

        /// <summary>
        /// The text to display when no documents are found.
        /// </summary>
        [LocalizedDefaultStringValue ("IDS_PROP_EMPTY_TEXT_DEFAULT"),
         LocalizedDescription        ("IDS_PROP_EMPTY_TEXT"),
         LocalizedCategory           ("IDS_CATEGORY_ENTERPRISE")]
        public string EmptyText
        {
            get
            {
                string emptyText = ViewState["EmptyText"] as string;

                // The localized default is computed on every read and never stored. Assigning text
                // equal to the default is a no-op, because the getter already returns it.
                return (emptyText != null) ? emptyText : GetLocalizedString("IDS_PROP_EMPTY_TEXT_DEFAULT");
            }
            set
            {
                if (EmptyText == value) return;

                // The grid shows this text through MessageText, which
                // PopulateDataModelFromEnterpriseItems and PopulateDataModelFromEnterpriseItem
                // copy from EmptyText during a populate pass with no items.
                ViewState["EmptyText"] = value;

                IsControlHierarchyStale = true;
            }
        }

        /// <summary>
        /// The text displayed when the current user is
        /// logged off.
        /// </summary>
        [LocalizedDescription        ("IDS_PROP_USER_LOGGED_OFF_TEXT"),
         LocalizedDefaultStringValue ("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT"),
         LocalizedCategory           ("IDS_CATEGORY_ENTERPRISE")]
        public string LoggedOffText
        {
            get
            {
                string loggedOffText = ViewState["LoggedOffText"] as string;

                return (loggedOffText != null) ? loggedOffText : GetLocalizedString("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT");
            }
            set
            {
                if (LoggedOffText == value) return;

                ViewState["LoggedOffText"] = value;

                IsControlHierarchyStale = true;
            }
        }


        /// <summary>
        /// Indicates whether to display images for items.
        /// None
        /// Icons
        /// Thumbnails   
        /// </summary>
        [DefaultValue (Image.None),
         LocalizedCategory ("IDS_CATEGORY_ENTERPRISE"),
         DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden),
         LocalizedDescription ("IDS_PROP_SHOWITEMIMAGE_DESCRIPTION")]
        public Image ShowImages
        {
            get
            {
                // The mode is resolved in order: an explicit view state value, then the mode of a
                // leading image column, then None. Markup that declares an image column first
                // therefore sets the mode without setting this property.
                object showImages = ViewState["ShowImages"];

                if (showImages != null)
                    return (Image) showImages;

		        if (Columns.Count > 0 &&
		            Columns[0] is ItemsGridImageColumn)
                {
                    ItemsGridImageColumn imageColumn = (ItemsGridImageColumn)Columns[0];

                    return imageColumn.ShowItemImage;
                }

                return Image.None;
            }
            set
            {
                if (ShowImages == value) return;

                ViewState["ShowImages"] = value;

                // The image column is kept in slot 0. None removes it, and any other mode either
                // updates the existing column in place or inserts a new one sized by
                // ItemImageSize.
                if (value == Image.None)
                {
                    if (Columns.Count > 0 &&
                        Columns[0] is ItemsGridImageColumn)
                    {
                        Columns.RemoveAt(0);
                    }
                }
                else
                {
                    if (Columns.Count > 0 &&
                        Columns[0] is ItemsGridImageColumn)
                    {
                        ItemsGridImageColumn imageColumn = (ItemsGridImageColumn)Columns[0];
                        imageColumn.ShowItemImage = value;
                    }
                    else
                    {
                        // Inserting at index 0 shifts every other column by one. For example, a
                        // text column that was index 0 becomes index 1, and that index is what
                        // BuildCommandArgs puts into hyperlink command arguments.
                        Columns.Insert(0, new ItemsGridImageColumn(string.Empty, value, ItemImageSize));
                    }
                }

                IsControlHierarchyStale = true;
            }
        }

        /// <summary>
        /// Sets the size, in pixels, of item thumbnails and icons.
        /// This is separated from ImageSize because it must be set
        /// first for data page setup.
        /// </summary>
        [DefaultValue (DEFAULT_ITEM_IMAGE_SIZE),
         LocalizedCategory ("IDS_CATEGORY_ENTERPRISE"),
         DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden),
         LocalizedDescription ("IDS_PROP_ITEMIMAGESIZE_DESCRIPTION")]
        public int ItemImageSize
        {
            get
            {
                // When a leading image column exists, its size wins over _itemImageSize, so the
                // field only matters until an image column is inserted.
                if (Columns.Count > 0 &&
                    Columns[0] is ItemsGridImageColumn)
                {
                    ItemsGridImageColumn imageColumn = (ItemsGridImageColumn)Columns[0];
                    return imageColumn.ImageSize;
                }

                return _itemImageSize;
            }
            set
            {
                // Sizes from 1 to MAX_ITEM_IMAGE_SIZE are accepted, while 0 or 201 throw
                // ArgumentOutOfRangeException. The field is stored even when no image column
                // exists, so a later ShowImages insert uses it.
                if (value<1 || MAX_ITEM_IMAGE_SIZE < value ) throw new System.ArgumentOutOfRangeException("value");

                _itemImageSize = value;

                // When images are shown, column 0 is cast without a type check. This relies on the
                // ShowImages setter keeping the image column in that slot.
                if (ShowImages != Image.None)
                {
                    ItemsGridImageColumn imageColumn = (ItemsGridImageColumn)Columns[0];
                    if (imageColumn.ImageSize != _itemImageSize)
                    {
                        imageColumn.ImageSize = _itemImageSize;
                        IsControlHierarchyStale = true;
                    }
                }
            }
        }

        /// <summary>
        /// Enables the display of the drill up link above all grid rows.
        /// </summary>
        [DefaultValue       (DEFAULT_SHOW_DRILL_UP_LINK),
        LocalizedCategory   ("IDS_CATEGORY_ENTERPRISE"), 
        NotifyParentProperty(true),
        LocalizedDescription("IDS_PROP_ITEMSGRID_SHOW_UPBUTTON")]
        public bool ShowDrillUpLink
        {
            get
            {
	            object showDrillUpLink = ViewState["ShowDrillUpLink"];

        	    return (showDrillUpLink != null) ? (bool)showDrillUpLink : DEFAULT_SHOW_DRILL_UP_LINK;
            }

            set
            {
                // The value is stored in view state. PopulateDataModelFromEnterpriseItem assigns
                // false for single-item sources during its populate pass.
                if (ShowDrillUpLink == value) return;

	            ViewState["ShowDrillUpLink"] = value;

                IsControlHierarchyStale = true;
            }
        }

        [DefaultValue  (DEFAULT_ROOT_ITEM_ID),
         NotifyParentProperty(true),
         LocalizedDescription ("IDS_PROP_ITEMSGRID_PARENTID_LIMIT_DESCRIPTION"),
         LocalizedCategory    ("IDS_CATEGORY_ENTERPRISE")]
        public string RootItemID
        {
            get
            {
                return _rootItemID;
            }
            set
            {
                // The value passes through Utilities.TrimToNull before the comparison, so the
                // stored and compared value is that normalized form, and the stale flag is raised
                // only when it differs.
                string rootItemID = Utilities.TrimToNull(value);

                if (RootItemID == rootItemID) return;

                _rootItemID = rootItemID;

                //
                // since we are changing the initial position of the app
                // force it to update the data before rendering
                //
                IsDataModelStale = true;
            }
        }

        private              DefaultRootType DefaultRootInternal
        {
            get
            {
                //
                // make a custom root behave as if it were none
                // if we don't have a RootItemID!
                //
                if (DefaultRoot == DefaultRootType.Custom && (RootItemID == null || RootItemID.Length <= 0))
                    return DefaultRootType.None;

                return DefaultRoot;
            }
            set
            {
                DefaultRoot = value;
            }
        }

        /// <summary>
        /// Use this to set/get the initial root of the browser: none, user's inbox, user's favorites, custom root
        /// </summary>
        [NotifyParentProperty(true),
         LocalizedCategory    ("IDS_CATEGORY_ENTERPRISE"),
         LocalizedDescription ("IDS_PROP_DEFAULT_ROOT_TYPE"),
         DefaultValue         (DEFAULT_ROOT_TYPE)]
        public DefaultRootType DefaultRoot
        {
            get
            {
                return _defaultRootType;
            }
            set
            {
                if (DefaultRoot == value) return;
                _defaultRootType = value;

                // A change of root type invalidates the data model, because
                // PopulateDataModelFromEnterpriseItems derives RootItemID from it on the next
                // pass.
                IsDataModelStale = true;
            }
        }

        /// <summary>
        /// Alert properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         NotifyParentProperty           (true),
         LocalizedCategory              ("IDS_CATEGORY_ENTERPRISE"),
         LocalizedDescription           ("IDS_PROP_ALERT")]
        public AlertProps Alerts
        {
            get
            {
                // The notifier ID "Alerts" given here is the value HandleNotify switches on.
                // Renaming one without the other would stop alert changes from refreshing the data
                // model.
                if (_alertProps == null) _alertProps = new AlertProps(this, "Alerts", new Notify(this.Notify));

                return _alertProps;
            }
        }


        //
        // layout properties
        //
        [DefaultValue      (DEFAULT_GRID_LINES),
         Editor            (typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
         LocalizedCategory ("IDS_CATEGORY_ENTERPRISE"),
         LocalizedDescription    ("IDS_PROP_GRIDLINES")]
        public GridLines ShowGridLines
        {
            get
            {
                return _showGridLines;
            }
            set
            {
                if (ShowGridLines == value) return;

                _showGridLines = value;

                IsControlHierarchyStale = true;
            }
        }

        /// <summary>
        /// This determines if a header is shown or not
        /// </summary>
        [DefaultValue (DEFAULT_SHOW_HEADER),
         LocalizedCategory ("IDS_CATEGORY_ENTERPRISE"),
         LocalizedDescription ("IDS_PROP_SHOW_HEADER")]
        public bool ShowHeader
        {
            get
            {
	            // When this is false no header row is built, which also removes the sort links and
	            // arrows.
	            object showHeader = ViewState["ShowHeader"];

        	    return (showHeader != null) ? (bool)showHeader : DEFAULT_SHOW_HEADER;
            }

            set
            {
                if (ShowHeader == value) return;

	            ViewState["ShowHeader"] = value;

                IsControlHierarchyStale = true;
            }
        }

        [DefaultValue      (DEFAULT_ALLOW_SORTING),
         LocalizedCategory ("IDS_CATEGORY_ENTERPRISE"),
         LocalizedDescription ("IDS_PROP_ALLOW_SORTING")]
        public bool AllowSorting
        {
            get
            {
	            // BuildHeaderUI reads this flag. A sort link also needs an EnterpriseItems source,
	            // a non-embedded grid and a field that Utilities.isFieldSortable accepts.
	            object allowSorting = ViewState["AllowSorting"];

        	    return (allowSorting != null) ? (bool)allowSorting : DEFAULT_ALLOW_SORTING;
            }
            set
            {
                if (AllowSorting == value) return;

	            ViewState["AllowSorting"] = value;

                IsControlHierarchyStale = true;
            }
        }

        [DefaultValue      (DEFAULT_ALLOW_DRILL_DOWN),
         LocalizedCategory ("IDS_CATEGORY_ENTERPRISE"),
         LocalizedDescription("IDS_PROP_DYNAMICNAVIGATION")]
        public bool AllowDrillDown
        {
            get
            {
                // Only DoItemClicked checks this flag. With it off, hyperlinks still post back and
                // raise ItemClicked, but the item source's parent is not changed.
                return _allowDrillDown;
            }
            set
            {
                if (AllowDrillDown == value) return;

                _allowDrillDown = value;

                IsControlHierarchyStale = true;
            }
        }

        internal ItemsGridColumns ColumnsInfo
        {
            get
            {
                // The owner link is set both on lazy creation and on assignment, so any collection
                // reachable through this property points back to this grid.
                if (_columnsInfo == null)
                {
                    _columnsInfo            = new ItemsGridColumns();
                    _columnsInfo.OwnerGrid = this;
                }
                return _columnsInfo;
            }

            set
            {
                _columnsInfo           = value;
                _columnsInfo.OwnerGrid = this;
            }
        }

        internal             IList Columns
        {
            get
            {
                // Columns is an untyped IList, and the code walks it with foreach over
                // ItemsGridColumn. An element of any other type throws InvalidCastException when
                // the grid is populated or built.
                return ColumnsInfo.Columns;
            }
        }

        [DefaultValue(DEFAULT_CELL_PADDING),
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"), 
        LocalizedDescription("IDS_PROP_CELLPADDING")]
        public int CellPadding
        {
            get
            {
                return _cellPadding;
            }
            set
            {
                // The lowest accepted value is -1, and -2 throws. The range check runs before the
                // no-change shortcut, so an invalid value throws even if it equals the current
                // value.
                if (value < -1) throw new System.ArgumentOutOfRangeException("value");

                if (CellPadding == value) return;

                _cellPadding = value;

                IsControlHierarchyStale = true;
            }
        }

        [DefaultValue(DEFAULT_CELL_SPACING),
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"), 
        LocalizedDescription("IDS_PROP_CELLSPACING")]
        public int CellSpacing
        {
            get
            {
                return _cellSpacing;
            }
            set
            {
                // The same range rule as CellPadding applies here, although the default is 0
                // rather than -1.
                if (value < -1) throw new System.ArgumentOutOfRangeException("value");
                if (CellSpacing == value) return;

                _cellSpacing = value;

                IsControlHierarchyStale = true;
            }
        }


        [DefaultValue      (DEFAULT_HORIZONTAL_ALIGN),
        LocalizedCategory ("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_HORIZONTAL_ALIGN")]
        public HorizontalAlign HorizontalAlign
        {
            get
            {
                return _horizontalAlign;
            }
            set
            {
                if (HorizontalAlign == value) return;

                _horizontalAlign = value;

                IsControlHierarchyStale = true;
            }
        }

        [DefaultValue (null),
        PersistenceMode (PersistenceMode.Attribute),
        DesignerSerializationVisibility (DesignerSerializationVisibility.Content),
        NotifyParentProperty(true),
        LocalizedCategory ("IDS_CATEGORY_STYLES"),
        LocalizedDescription("IDS_PROP_ITEM_STYLE")]
        public TableItemStyle ItemStyle
        {
            get
            {
                // This property never returns null, so callers may set style values directly.
                // CreateControlHierarchyFromDataModel copies this style rather than applying it as
                // is.
                if (_itemStyle == null) _itemStyle = new TableItemStyle();
                return _itemStyle;
            }
        }

        [DefaultValue      (null),
        PersistenceMode(PersistenceMode.Attribute),
        DesignerSerializationVisibility (DesignerSerializationVisibility.Content),
        NotifyParentProperty(true),
        LocalizedCategory ("IDS_CATEGORY_STYLES"),
        LocalizedDescription("IDS_PROP_ALTERNATING_STYLE")]
        public TableItemStyle AlternatingItemStyle
        {
            get
            {
                // Only the properties set on this style override ItemStyle on odd rows, because
                // the alternating row style is built by copying ItemStyle first and this style on
                // top.
                if (_alternatingItemStyle == null) _alternatingItemStyle = new TableItemStyle();
                return _alternatingItemStyle;
            }
        }

        [DefaultValue      (null),
        PersistenceMode (PersistenceMode.Attribute),
        DesignerSerializationVisibility (DesignerSerializationVisibility.Content),
        NotifyParentProperty           (true),
        LocalizedCategory ("IDS_CATEGORY_STYLES"),
        LocalizedDescription("IDS_PROP_HEADER_STYLE")]
        public TableItemStyle HeaderStyle
        {
            get
            {
                // This style is applied to the header row. Its ForeColor, when set, also colours
                // the sort links, which otherwise take the grid's own ForeColor.
                if (_headerStyle == null) _headerStyle = new TableItemStyle();
                return _headerStyle;
            }
        }

        /// <summary>
        /// Sets the style for the pager.
        /// </summary>
        [DefaultValue (null),
         PersistenceMode(PersistenceMode.Attribute),
         LocalizedCategory ("IDS_CATEGORY_STYLES"),
         DesignerSerializationVisibility (DesignerSerializationVisibility.Content),
         NotifyParentProperty           (true),
         LocalizedDescription("IDS_PROP_PAGER_STYLE")]
        public PagerProps PagerStyle
        {
            get
            {
                // The pager style is created lazily, so NeedPostData and the hierarchy code can
                // read it at any time, even before a pager row exists.
                if (_pagerStyle == null) _pagerStyle = new PagerProps(this, "PagerStyle", new Notify(this.Notify));

                return _pagerStyle;
            }
        }

        /////////////////////////////////////////////////////////////
        // methods
        //
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override IList CreateControlHierarchyFromDataModel()
        {
            // The >> and << trace lines bracket each method when the switch is verbose. The
            // finally block writes the closing line even when building throws.
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::CreateControlHierarchyFromDataModel");

            try
            {
                // The base list is where the container table is appended. In the message case it
                // is returned exactly as the base method built it.
                IList controlHierarchy = base.CreateControlHierarchyFromDataModel();


                if (IsMessageUI) return controlHierarchy;

                // The count is taken fresh on each build, so spans follow column inserts and
                // removals. For example, an image column plus two text columns gives 3.
                _columnCount = Columns.Count;

                // In the embedded message case, an image column with no header text adds no header
                // cell. One column is dropped from the count so that message and pager cells span
                // only the cells that are rendered.
                if (IsEmbeddedMessageUI && _columnCount > 0 && Columns[0] is ItemsGridImageColumn && String.IsNullOrEmpty(((ItemsGridImageColumn)Columns[0]).HeaderText)) _columnCount--;

                // BuildTableContainerUI appends the table to controlHierarchy before returning it.
                // Rows added below therefore appear in the order they are added.
                Table containerTable = BuildTableContainerUI(controlHierarchy);


                // The pager row is added before the drill-up and header rows, so a header pager
                // sits above everything else in the table.
                if (NeedPagerUI && (PagerStyle.Visibility == PagerVisibilityOption.Header || PagerStyle.Visibility == PagerVisibilityOption.HeaderAndFooter))
                {
                    // add a separate container row for pager buttons
                    ItemsGridRow pagerTR = new ItemsGridRow(-1, -1, ItemsGridRowType.Pager);
                    // these are general settings that apply to all pager buttons
                    pagerTR.ApplyStyle(PagerStyle);
                    containerTable.Rows.Add(pagerTR);
                    BuildPagerUI(pagerTR);
                }

                // The link row is built whenever ShowDrillUpLink is on. IsDrillUpLinkEnabled only
                // decides whether the link can be clicked.
                if (ShowDrillUpLink)
                {
                    // don't style folder cells as item style - no need for hyperlinks
                    ItemsGridRow   folderTR = new ItemsGridRow(-1, -1, ItemsGridRowType.Folder);

                    containerTable.Rows.Add(folderTR);

                    NamedTableCell folderTC = new NamedTableCell();
                    folderTC.ColumnSpan = _columnCount;
                    folderTC.Attributes.Add("align", "left");
                    folderTR.Cells.Add(folderTC);

                    BaseLinkButton button = new BaseLinkButton();
                    button.Enabled     = IsDrillUpLinkEnabled;
                    button.CommandName = DRILL_UP_COMMAND;
                    button.Text        = GetLocalizedString("IDS_UP_ONE_LEVEL_BUTTON_TEXT");
                    button.ForeColor   = base.ControlStyle.ForeColor;

                    folderTC.Controls.Add(button);
                }

                // With every part shown, the row order is: header pager, drill-up link, header,
                // item rows or message, footer pager.
                if (this.ShowHeader)
                {
                    ItemsGridRow headerTR = new ItemsGridRow(-1, -1, ItemsGridRowType.Header);
                    headerTR.ApplyStyle(HeaderStyle);
                    containerTable.Rows.Add(headerTR);
                    BuildHeaderUI(headerTR);
                }

                if (IsEmbeddedMessageUI)
                {
                    // embedded message UI, no business as items don't exist
                    if (MessageText.Length > 0)
                    {
                        // When MessageText is empty no message row is added, leaving only the
                        // header and any pager rows in the embedded case.
                        ItemsGridRow messageTR = new ItemsGridRow(-1, -1, ItemsGridRowType.EmbeddedMessage);
                        containerTable.Rows.Add(messageTR);
                        BuildEmbeddedMessageUI(messageTR, MessageText);
                    }
                }
                else
                {
                    //
                    // Prepare primary and alternating item styles
                    //
                    TableItemStyle secondaryStyle = new TableItemStyle();
                    // The style is copied rather than used directly so the per-row styles never
                    // change the user's ItemStyle instance.
                    secondaryStyle.CopyFrom(ItemStyle);

                    TableItemStyle alternatingStyle = new TableItemStyle();
                    // The alternating style starts from the item style and then overlays
                    // AlternatingItemStyle. Properties left unset on AlternatingItemStyle
                    // therefore keep the primary item look.
                    alternatingStyle.CopyFrom(secondaryStyle);
                    alternatingStyle.CopyFrom(AlternatingItemStyle);

                    // One table row is built per model in Items, which the last populate pass
                    // filled. The index is also the RowIndex used later to look the model up
                    // again.
                    for (int index=0; index<Items.Count; index++)
                    {
                        ItemsGridRowType rowType;
                        TableItemStyle   rowStyle;

                        // Even rows (0, 2, 4...) use the primary style and odd rows use the
                        // alternating style.
                        if (index % 2 == 0)
                        {
                            rowType  = ItemsGridRowType.Item;
                            rowStyle = secondaryStyle;
                        }
                        else
                        {
                            rowType  = ItemsGridRowType.AlternatingItem;
                            rowStyle = alternatingStyle;
                        }
                        //
                        // for paging, key is based on Items.Count, not grid index
                        //
                        int key = index;
                        // When paging is on, the row key is the item's absolute position across
                        // all pages, not its row index. Example: range first page 3, page size 10,
                        // row 4 gives key (3-1)*10+4 = 24.
                        if (EnterpriseItems != null && EnterpriseItems.Paging.Enabled) key = (CurrentRangeFirstPage - 1) * EnterpriseItems.Paging.PageSize + index;

                        //
                        // only fetch this InfoObject when we are databinding
                        //
                        InfoObject item = null;

                        // The InfoObject is fetched only during databinding. On a postback rebuild
                        // from view state each row gets a null item, and only the cached Items
                        // models are used.
                        if (IsDataBinding)
                        {
                            // InfoObjects is indexed from 1, so row index 0 reads element 1. With
                            // a single EnterpriseItem source every row reads the same InfoObject.
                            item = EnterpriseItems != null ? EnterpriseItems.InfoObjects[index + 1] : EnterpriseItem.InfoObject;
                        }

                        // RowIndex must be the model's position in Items, because BuildItemUI and
                        // the column builders read Items[RowIndex]. The key travels separately for
                        // event handlers.
                        ItemsGridRow itemTR = new ItemsGridRow(index, key, rowType, item);

                        containerTable.Rows.Add(itemTR);

                        // The row is added to the table before its cells are built, so RowCreated
                        // and DataBind in BuildItemUI see a row that already belongs to the table.
                        BuildItemUI(itemTR, rowStyle);
                    }
                }

                // With HeaderAndFooter, this second BuildPagerUI call assigns the jump box and
                // jump button fields again, so afterwards they refer to the footer pager's
                // controls.
                if (NeedPagerUI && (PagerStyle.Visibility == PagerVisibilityOption.Footer || PagerStyle.Visibility == PagerVisibilityOption.HeaderAndFooter))
                {
                    ItemsGridRow pagerTR = new ItemsGridRow(-1, -1, ItemsGridRowType.Pager);
                    pagerTR.ApplyStyle(PagerStyle);
                    containerTable.Rows.Add(pagerTR);

                    BuildPagerUI(pagerTR);
                }

                return controlHierarchy;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::CreateControlHierarchyFromDataModel");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal   override bool PopulateDataModelFromPostData(NameValueCollection postData)
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::PopulateDataModelFromPostData");

            try
            {
                // The base result is returned unchanged, because reading the jump box never
                // reports post data as changed.
                bool postDataChanged = base.PopulateDataModelFromPostData(postData);

                //
                // the page jump text box may or may not post data back
                //
                string jumpPage = null;

                // The jump text box exists only if BuildPagerUI created it during this request. If
                // it is null, nothing is read from post data.
                if (_pageJumpTextBox != null) jumpPage = postData[_pageJumpTextBox.UniqueID];

                // Empty input is ignored, leaving the CurrentPage stored in view state. Any
                // parsable Int32, including 0 or a negative number, is stored without a range
                // check. Non-numeric text such as "ab" hits the FormatException catch and is also
                // ignored.
                if (jumpPage != null && jumpPage.Length > 0)
                {
                    try
                    {
                        // A typed page number replaces CurrentPage before the PAGE_COMMAND event
                        // reads it in GetPageChangedEventArgs.
                        CurrentPage = Int32.Parse(jumpPage);
                    }
                    catch (OverflowException)
                    {
                        // Digits that overflow Int32 are clamped to the largest page number, not
                        // rejected.
                        CurrentPage = Int32.MaxValue;
                    }
                    catch (FormatException)
                    {
                    }
                }

                return postDataChanged;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::PopulateDataModelFromPostData");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            override void PopulateDataModelFromDataSource()
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::PopulateDataModelFromDataSource");

            try
            {
                base.PopulateDataModelFromDataSource();


                // The model is rebuilt from scratch on each data source pass. The flags are reset
                // before the early returns so a message state never keeps stale rows or pager.
                Items.Clear();

                IsEmbeddedMessageUI = DEFAULT_IS_EMBEDDED_MESSAGE_UI;
                IsDrillUpLinkEnabled   = DEFAULT_IS_DRILL_UP_LINK_ENABLED;
                NeedPagerUI         = DEFAULT_NEED_PAGER_UI;


                // With no item source or no identity, the control shows a full message instead of
                // the table. IsMessageUI makes CreateControlHierarchyFromDataModel return early.
                if (ItemSource == null)
                {
                    IsMessageUI = true;

                    // The format argument is this control's ID. For a missing identity it is the
                    // item source's ID instead.
                    MessageText = string.Format(GetLocalizedString("IDS_ITEM_SOURCE_MISSING_FORMAT"), ID);
                    return;
                }
                // Identity is checked only after the source, because IdentityInternal reads it
                // from ItemSource.
                if (IdentityInternal == null)
                {
                    IsMessageUI = true;

                    MessageText = string.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ItemSource.ID);
                    return;
                }

                // When the user is logged off, the table is kept but shows LoggedOffText in an
                // embedded message row inside the grid.
                if (!IdentityInternal.IsLoggedOnAuto)
                {
                    IsEmbeddedMessageUI = true;
                    MessageText         = LoggedOffText;
                    return;
                }


                // Any source that is not EnterpriseItems is treated as a single EnterpriseItem.
                // The ItemSource setter casts every value to EnterpriseItemSource.
                if (EnterpriseItems != null)
                    PopulateDataModelFromEnterpriseItems();
                else
                    PopulateDataModelFromEnterpriseItem();
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::PopulateDataModelFromDataSource");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            override void PopulateDataModelForDesignTime()
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::PopulateDataModelForDesignTime");

            try
            {
                base.PopulateDataModelForDesignTime();


                Items.Clear();

                // At design time, paging and drill-up state are faked so the designer can show a
                // representative pager: first page, with a next page and a next range.
                IsDrillUpLinkEnabled = true;
                CurrentRangeFirstPage = 1;
                CurrentPage           = 1;
                HasPrevRange          = false;
                HasPrevPage           = false;
                HasNextPage           = true;
                HasNextRange          = true;

                // At design time the pager range spans RangeSize pages when the source pages,
                // otherwise 10 pages, so the designer shows number buttons 1 to 10.
                if (EnterpriseItems != null && EnterpriseItems.Paging.Enabled)
                    CurrentRangeLastPage = EnterpriseItems.Paging.RangeSize;
                else
                    CurrentRangeLastPage = 10;

                // In design view the pager shows whenever its visibility is not None. At run time
                // it also needs a previous or next page.
                NeedPagerUI = !IsEmbeddedMessageUI && PagerStyle.Visibility != PagerVisibilityOption.None;

                // Sort state is copied only for a sortable list source. BuildHeaderUI then shows
                // the arrow on the matching column.
                if (AllowSorting && EnterpriseItems != null) 
                {
                    SortField = EnterpriseItems.SortBy.SortField;
                    this.SortDirection = EnterpriseItems.SortBy.SortDirection;
                }

                
                // Design row count: 1 for a single-item source, 10 for a list, or the source's
                // PageSize when paging. For example, a PageSize of 25 is cut to 20 by the cap
                // below.
                int pageSize = 1;

                if (EnterpriseItems != null)
                {
                    pageSize = 10;
                    if (EnterpriseItems.Paging.Enabled)
                        pageSize = EnterpriseItems.Paging.PageSize;
                }
                // The number of design rows is capped at the number of rows in the sample value
                // table, which is 20.
                int maxDesignRows = DesignFieldValues.GetLength( 0 );
                if ( pageSize > maxDesignRows )
                    pageSize = maxDesignRows;
                
                for (int iRow = 0;  iRow < pageSize;  iRow++)
                {
                    // Each model is sized for the column count and added to Items before it is
                    // filled, so Items order matches row order.
                    IDictionary itemModel = new Hashtable(Columns.Count);

                    Items.Add(itemModel);
                    foreach (ItemsGridColumn baseColumn in Columns)
                    {
                        if (baseColumn is ItemsGridTextColumn)
                        {
                            ItemsGridTextColumn column = baseColumn as ItemsGridTextColumn;
                            
                            itemModel[column.Field] = GetDesignFieldValue(iRow,column.Field);
                            // SI_ID is always filled so that hyperlink command arguments can be
                            // built for each design row.
                            itemModel["SI_ID"]      = GetDesignFieldValue(iRow,"SI_ID");
                        }
                        else if (baseColumn is ItemsGridImageColumn)
                        {
                            ItemsGridImageColumn column = baseColumn as ItemsGridImageColumn;

                            // Icon and Thumbnail models differ in SI_HASTHUMBNAIL, which
                            // BuildImageColumnUI reads in Thumbnail mode to decide whether to draw
                            // an image.
                            if (column.ShowItemImage == Image.Thumbnail)
                            {
                                itemModel["SI_HASTHUMBNAIL"]        = true;
                                itemModel[KEY_FIELD_ITEM_IMAGE_URL] = DesignUtils.GetDesignTimeImageURL("content.report_thumbnail.jpg");
                            }
                            else if (column.ShowItemImage == Image.Icon)
                            {
                                itemModel["SI_HASTHUMBNAIL"]        = false;
                                itemModel[KEY_FIELD_ITEM_IMAGE_URL] = DesignUtils.GetDesignTimeImageURL("content.report_icon.gif");
                            }
                        }
                    }
                }
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::PopulateDataModelForDesignTime");
            }
        }



        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::OnBubbleEvent");

            try
            {
                bool eventHandled = false;

                // Only CommandEventArgs are examined. Any other bubbled event falls through to
                // RaiseBubbleEvent.
                if (e is CommandEventArgs)
                {
                    CommandEventArgs ce = (CommandEventArgs) e;

                    switch (ce.CommandName)
                    {
                        case SELECT_ITEM_COMMAND:
                        {
                            // BuildItemEventArgs returns null for an argument with fewer than
                            // three parts, and that value is passed on as is.
                            ItemEventArgs ie = BuildItemEventArgs((CommandEventArgs) e);
                            OnItemClicked(ie);
                            eventHandled = true;
                        }break;

                        case ALERT_ITEM_COMMAND:
                        {
                            // The alert image carries the same command arguments as the row's
                            // first text cell, so the alert handler sees the same item ID, type
                            // and column index.
                            ItemEventArgs ie = BuildItemEventArgs((CommandEventArgs) e);
                            OnAlertClicked(ie);
                            eventHandled = true;
                        }break;

                        case DRILL_UP_COMMAND:
                        {
                            // Drill-up uses EnterpriseItems without a null check. The link is only
                            // rendered through ShowDrillUpLink, which
                            // PopulateDataModelFromEnterpriseItem turns off for single-item
                            // sources.
                            ItemEventArgs ie = BuildDrillUpItemEventArgs(EnterpriseItems.ParentItemID);
                            OnDrillUpClicked(ie);
                            eventHandled = true;
                        }break;

                        case SORT_COMMAND:
                        {
                            // The raw CommandEventArgs is passed through, and its argument is the
                            // column's field name.
                            OnSortClicked(ce);
                            eventHandled = true;
                        }break;

                        case PAGE_COMMAND:
                        {
                            // The command argument is either one of the PAGE_*_COMMAND_ARG names
                            // or a literal page number from a number button.
                            PagerClickedEventArgs pe = GetPageChangedEventArgs((string)ce.CommandArgument);
                            OnPagerClicked(pe);
                            eventHandled = true;
                        }break;
                    }
                }

                // Commands that are not recognized are passed up to the parent so containing
                // controls can handle them.
                if (!eventHandled) RaiseBubbleEvent(source, e);

                // True tells the framework the event was consumed here. Unrecognized events were
                // already forwarded to the parent above.
                return eventHandled;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::OnBubbleEvent");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            override void PrepareRender()
        {
            base.PrepareRender();

            // This is done at render time because the text box and button only exist once
            // BuildPagerUI has run.
            if (_pageJumpTextBox != null && _pageJumpButton != null) WebUtils.BindTextBoxEnterKeyToButton(_pageJumpTextBox, _pageJumpButton);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected            override void  OptimizeViewState()
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::OptimizeViewState");

            try
            {
                base.OptimizeViewState();

                // An empty Items list is dropped from view state to keep the page small. The Items
                // getter recreates it on demand.
                if (Items.Count <= 0) ViewState.Remove("Items");

                foreach (Control control in Controls)
                {
                    // Child controls are rebuilt from the Items model on every request, so their
                    // own view state would be redundant.
                    control.EnableViewState = false;
                }
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::OptimizeViewState");
            }
        }

        /////////////////////////////////////////////////////////////
        // control hierarchy methods
        //
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void BuildEmbeddedMessageUI    (ItemsGridRow gridItem, string messageText)
        {
            if (gridItem == null) throw new ArgumentNullException("gridItem");
            if (messageText == null) throw new ArgumentNullException("messageText");

            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::BuildEmbeddedMessageUI");

            try
            {
                NamedTableCell messageTC = new NamedTableCell();
                gridItem.Cells.Add(messageTC);
                // _columnCount is set by CreateControlHierarchyFromDataModel, so this method must
                // be called after that count is computed in the same build.
                messageTC.ColumnSpan     = _columnCount;
                messageTC.HorizontalAlign = HorizontalAlign.Center;
                // The message is HTML-encoded because it may come from user-set EmptyText or
                // LoggedOffText.
                messageTC.Text           = HttpUtility.HtmlEncode(messageText);

                //
                // send this event the same way the container does so that someone can
                // override the message UI and apply their own UI logic to full spanned
                // message row in the Embedded message case.
                //
                ItemsGridEventArgs e = new ItemsGridEventArgs(gridItem);
                // RowCreated fires after the cell is filled, so a handler can replace or extend
                // the message cell.
                OnRowCreated(e);
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::BuildEmbeddedMessageUI");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void     BuildPagerUI          (ItemsGridRow   gridItem)
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::BuildPagerUI");

            try
            {
                if (gridItem == null) throw new ArgumentNullException("gridItem");

                NamedTableCell pagerTC = new NamedTableCell();
                gridItem.Cells.Add(pagerTC);
                // A single cell spanning all visible columns holds every pager control.
                pagerTC.ColumnSpan = _columnCount;

                // Every pager control is appended to this one cell, in display order: first,
                // previous range, previous page, the numbers or jump box, next page, next range,
                // and last.
                System.Web.UI.Control pagerControl = pagerTC;


                IButton button;

                if (PagerStyle.FirstPageButton.Visible)
                {
                    // CreateButton takes its look from the given button props and the fixed ID.
                    // The enabled and disabled image paths are supplied separately for each
                    // button.
                    button = WebUtils.CreateButton(PagerStyle.FirstPageButton, PAGE_FIRST_PAGE_BUTTON_ID);

                    // First is enabled by HasPrevPage, since any earlier page means the first page
                    // is elsewhere. The grid's Enabled flag disables every pager button when
                    // false.
                    WebUtils.SetButtonEnabled(button, Enabled && HasPrevPage, "/raltanixviewers115/images/direction/start.gif", "/raltanixviewers115/images/direction/start_disabled.gif");

                    button.CommandName     = PAGE_COMMAND;
                    button.CommandArgument = PAGE_FIRST_PAGE_COMMAND_ARG;
                    button.ToolTip         = GetLocalizedString("IDS_FIRST_PAGE");
                    // PagerStyle.ForeColor wins when it is set, and otherwise the grid's ForeColor
                    // is used. Each pager button repeats this choice.
                    button.ForeColor       = PagerStyle.ForeColor != Color.Empty ? PagerStyle.ForeColor : base.ControlStyle.ForeColor;
                    button.Style.Add("margin-right", PAGER_BUTTON_MARGIN);

                    pagerControl.Controls.Add((Control)button);
                }

                if (PagerStyle.PreviousRangeButton.Visible)
                {
                    button = WebUtils.CreateButton(PagerStyle.PreviousRangeButton, PAGE_PREV_RANGE_BUTTON_ID);

                    WebUtils.SetButtonEnabled(button, 
                                              Enabled && HasPrevRange,
                                              "/raltanixviewers115/images/direction/fastbackward.gif",
                                              "/raltanixviewers115/images/direction/fastbackward_disabled.gif");

                    button.CommandName     = PAGE_COMMAND;
                    button.CommandArgument = PAGE_PREV_RANGE_COMMAND_ARG;
                    button.ToolTip         = GetLocalizedString("IDS_PREV_PAGE_RANGE");
                    button.ForeColor       = PagerStyle.ForeColor != Color.Empty ? PagerStyle.ForeColor : base.ControlStyle.ForeColor;
                    button.Style.Add("margin-right", PAGER_BUTTON_MARGIN);

                    pagerControl.Controls.Add((Control)button);
                }

                if (PagerStyle.PreviousPageButton.Visible)
                {
                    button = WebUtils.CreateButton(PagerStyle.PreviousPageButton, PAGE_PREV_PAGE_BUTTON_ID);

                    WebUtils.SetButtonEnabled(button, 
                                              Enabled && HasPrevPage,
                                              "/raltanixviewers115/images/direction/backward.gif",
                                              "/raltanixviewers115/images/direction/backward_disabled.gif");

                    button.CommandName     = PAGE_COMMAND;
                    button.CommandArgument = PAGE_PREV_PAGE_COMMAND_ARG;
                    button.ToolTip         = GetLocalizedString("IDS_PREV_PAGE");
                    button.ForeColor       = PagerStyle.ForeColor != Color.Empty ? PagerStyle.ForeColor : base.ControlStyle.ForeColor;
                    button.Style.Add("margin-right", PAGER_BUTTON_MARGIN);

                    pagerControl.Controls.Add((Control)button);
                }

                // The page number loop also runs when only page jump is enabled. In that case only
                // the current page produces controls, namely the jump text box.
                if (PagerStyle.PageButtons.Type != PageNumberButtonType.None ||
                    PagerStyle.PageButtons.EnablePageJump)
                {
                    // Only the current range is drawn. For example, with range 11 to 20, current
                    // page 14 and jump enabled, the pager shows number buttons 11 to 13, the jump
                    // box, then 15 to 20.
                    int rangeFirstPage = CurrentRangeFirstPage;
                    int rangeLastPage  = CurrentRangeLastPage;
                    int currentPage    = CurrentPage;

                    string gotoPageText = GetLocalizedString("IDS_GOTO_PAGE");

                    for (int page=rangeFirstPage; page <= rangeLastPage; page++)
                    {
                        // The current page is shown as an editable jump box instead of a number
                        // button when page jump is on.
                        if (page == currentPage &&
                            PagerStyle.PageButtons.EnablePageJump)
                        {
                            _pageJumpTextBox           = new TextBox();
                            _pageJumpTextBox.MaxLength = JUMP_PAGE_MAX_CHARS;
                            _pageJumpTextBox.Width     =  _jumpPageControlWidth;
                            _pageJumpTextBox.Text      = currentPage.ToString();
                            _pageJumpTextBox.ToolTip   = gotoPageText;
                            _pageJumpTextBox.Style.Add("text-align", DEFAULT_JUMP_PAGE_TEXT_ALIGN);
                            // The margin moves to the text box only when the jump button is
                            // hidden, so the gap after the box is the same either way.
                            if  (!PagerStyle.JumpPageButton.Visible) _pageJumpTextBox.Style.Add("margin-right", PAGER_BUTTON_MARGIN);

                            pagerControl.Controls.Add(_pageJumpTextBox);

                            // The jump button is always created, even when hidden, so that
                            // pressing Enter in the text box has a button to post back through.
                            _pageJumpButton = WebUtils.CreateButton(PagerStyle.JumpPageButton, PAGE_JUMP_PAGE_BUTTON_ID);

                            _pageJumpButton.CommandName     = PAGE_COMMAND;
                            _pageJumpButton.CommandArgument = PAGE_JUMP_PAGE_COMMAND_ARG;

                            if (PagerStyle.JumpPageButton.Visible)
                            {
                                WebUtils.SetButtonEnabled(_pageJumpButton, Enabled,
                                                          "/raltanixviewers115/images/direction/goto.gif",
                                                          "/raltanixviewers115/images/direction/goto_disabled.gif");
                                _pageJumpButton.ToolTip   = gotoPageText;
                                _pageJumpButton.ForeColor = PagerStyle.ForeColor != Color.Empty ? PagerStyle.ForeColor : base.ControlStyle.ForeColor;
                                _pageJumpButton.Style.Add("margin-right", PAGER_BUTTON_MARGIN);

                            }
                            else
                            {
                                // The hidden button still follows the grid's Enabled flag, so an
                                // Enter press in the box can post its command whenever the grid is
                                // enabled.
                                _pageJumpButton.Enabled = Enabled;
                                
                                // A hidden jump button is collapsed through CSS rather than
                                // removed. It stays in the form for the Enter-key binding.
                                WebUtils.SetVisibility(_pageJumpButton.Style, Visibility.Collapsed);
                            }

                            pagerControl.Controls.Add((Control)_pageJumpButton);
                        }
                        else if (PagerStyle.PageButtons.Type != PageNumberButtonType.None)
                        {                                      
                            // The button type chooses a push button or a link. Both are handled
                            // through the IButton interface below.
                            if  (PagerStyle.PageButtons.Type == PageNumberButtonType.Button)
                                button = new BaseButton();
                            else
                                button = new BaseLinkButton();

                            // IDs are made unique per page number. Example: page 7 gives
                            // PageNumber7.
                            button.ID = PAGE_NUMBER_BUTTON_ID_PREFIX + page;

                            // The current page's number button is disabled so it cannot be clicked
                            // to reload the same page.
                            WebUtils.SetButtonEnabled(button, Enabled && page!=currentPage);

                            button.CommandName     = PAGE_COMMAND;
                            // The argument is the bare page number, for example "7".
                            // GetPagerMovement maps it to None, and GetPageChangedEventArgs parses
                            // it as the target page.
                            button.CommandArgument = page.ToString();
                            button.Text            = page.ToString();
                            button.ToolTip         = gotoPageText;
                            button.ForeColor       = PagerStyle.ForeColor != Color.Empty ? PagerStyle.ForeColor : base.ControlStyle.ForeColor;
                            button.Style.Add("margin-right", PAGER_BUTTON_MARGIN);

                            pagerControl.Controls.Add((Control)button);
                        }
                    }
                }

                if (PagerStyle.NextPageButton.Visible)
                {
                    // Next is enabled by HasNextPage, just as Next range below is enabled by
                    // HasNextRange.
                    button = WebUtils.CreateButton(PagerStyle.NextPageButton, PAGE_NEXT_PAGE_BUTTON_ID);

                    WebUtils.SetButtonEnabled(button, 
                                              Enabled && HasNextPage,
                                              "/raltanixviewers115/images/direction/forward.gif",
                                              "/raltanixviewers115/images/direction/forward_disabled.gif");

                    button.CommandName     = PAGE_COMMAND;
                    button.CommandArgument = PAGE_NEXT_PAGE_COMMAND_ARG;
                    button.ToolTip         = GetLocalizedString("IDS_NEXT_PAGE");
                    button.ForeColor       = PagerStyle.ForeColor != Color.Empty ? PagerStyle.ForeColor : base.ControlStyle.ForeColor;
                    button.Style.Add("margin-right", PAGER_BUTTON_MARGIN);

                    pagerControl.Controls.Add((Control)button);
                }

                if (PagerStyle.NextRangeButton.Visible)
                {
                    button = WebUtils.CreateButton(PagerStyle.NextRangeButton, PAGE_NEXT_RANGE_BUTTON_ID);

                    WebUtils.SetButtonEnabled(button, 
                                              Enabled && HasNextRange,
                                              "/raltanixviewers115/images/direction/fastforward.gif",
                                              "/raltanixviewers115/images/direction/fastforward_disabled.gif");

                    button.CommandName     = PAGE_COMMAND;
                    button.CommandArgument = PAGE_NEXT_RANGE_COMMAND_ARG;
                    button.ToolTip         = GetLocalizedString("IDS_NEXT_PAGE_RANGE");
                    button.ForeColor       = PagerStyle.ForeColor != Color.Empty ? PagerStyle.ForeColor : base.ControlStyle.ForeColor;
                    button.Style.Add("margin-right", PAGER_BUTTON_MARGIN);

                    pagerControl.Controls.Add((Control)button);
                }

                if (PagerStyle.LastPageButton.Visible)
                {
                    button = WebUtils.CreateButton(PagerStyle.LastPageButton, PAGE_LAST_PAGE_BUTTON_ID);


                    // The Last page button uses HasNextPage because moving to the last page is
                    // only possible when a later page exists.
                    WebUtils.SetButtonEnabled(button, 
                                              Enabled && HasNextPage,
                                              "/raltanixviewers115/images/direction/end.gif",
                                              "/raltanixviewers115/images/direction/end_disabled.gif");

                    button.CommandName     = PAGE_COMMAND;
                    button.CommandArgument = PAGE_LAST_PAGE_COMMAND_ARG;
                    button.ToolTip         = GetLocalizedString("IDS_LAST_PAGE");
                    button.ForeColor       = PagerStyle.ForeColor != Color.Empty ? PagerStyle.ForeColor : base.ControlStyle.ForeColor;
                    button.Style.Add("margin-right", PAGER_BUTTON_MARGIN);

                    pagerControl.Controls.Add((Control)button);
                }

                // RowCreated fires once per pager row, so with HeaderAndFooter, handlers see it
                // twice.
                ItemsGridEventArgs e = new ItemsGridEventArgs(gridItem);
                OnRowCreated(e);
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::BuildPagerUI");
            }

        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void BuildHeaderUI(ItemsGridRow gridItem)
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::BuildHeaderUI");

            try
            {
                if (gridItem == null) throw new ArgumentNullException("gridItem");

                NamedTableCell headerTC = null;

                // Cells are added in column order: one per text column and at most one per image
                // column, so header cells line up with the item cells from BuildItemUI.
                foreach (ItemsGridColumn baseColumn in Columns)
                {
                    if (baseColumn is ItemsGridTextColumn)
                    {
                        ItemsGridTextColumn column = (ItemsGridTextColumn)baseColumn;

                        // A plain label is shown instead of a sort link in these cases: the
                        // embedded message case, a single-item source, sorting turned off, or a
                        // field that is not sortable.
                        if  (IsEmbeddedMessageUI                                ||
                             EnterpriseItems             == null                ||
                             !AllowSorting                                      ||
                             Utilities.isFieldSortable(column.Field) == false)
                        {
                            //
                            // no sorting in embedded message UI
                            //
                            headerTC = new NamedTableCell();
                            gridItem.Cells.Add(headerTC);

                            Label label = new Label();
                            // Header text is HTML-encoded both here and for sort links.
                            label.Text  = HttpUtility.HtmlEncode(column.HeaderText);
                            headerTC.Controls.Add(label);
                        }
                        else
                        {
                            headerTC = new NamedTableCell();
                            gridItem.Cells.Add(headerTC);

                            BaseLinkButton button = new BaseLinkButton();
                            button.Enabled         = Enabled;
                            button.CommandName     = SORT_COMMAND;
                            // The field name is the sort argument. DoSortClicked compares it with
                            // the source's current SortField to flip the direction or to reset it
                            // to ascending.
                            button.CommandArgument = column.Field;
                            button.Text            = HttpUtility.HtmlEncode(column.HeaderText);
                            button.ForeColor       = HeaderStyle.ForeColor != Color.Empty ? HeaderStyle.ForeColor : base.ControlStyle.ForeColor;

                            headerTC.Controls.Add(button);

                            // The sort-direction arrow is added only to the column whose field
                            // matches the tracked SortField.
                            if (SortField != null &&
                                column.Field == SortField)
                            {
                                headerTC.Controls.Add( new LiteralControl(" "));

                                // The arrow is itself a sort button with the same argument, so
                                // clicking it has the same effect as clicking the header text.
                                BaseImageButton imageButton = new BaseImageButton();
                                imageButton.Enabled         = Enabled;
                                imageButton.CommandName     = SORT_COMMAND;
                                imageButton.CommandArgument = column.Field;
                                if (this.SortDirection == SortDirection.Ascending)
                                {
                                    imageButton.ImageUrl    = "/raltanixviewers115/images/direction/up.gif";
                                    imageButton.Text        = "/\\";
                                }
                                else
                                {
                                    imageButton.ImageUrl    = "/raltanixviewers115/images/direction/down.gif";
                                    imageButton.Text        = "\\/";
                                }

                                headerTC.Controls.Add(imageButton);
                            }
                        }
                    }
                    else if (baseColumn is ItemsGridImageColumn)
                    {
                        //
                        // add headertext only for icons (if not empty)
                        //
                        if  (!IsEmbeddedMessageUI || !String.IsNullOrEmpty(baseColumn.HeaderText))
                        {
                            //
                            // no sorting in embedded message UI
                            //
                            headerTC = new NamedTableCell();
                            // Outside the embedded case, every image column gets a header cell
                            // even with empty text. In the embedded case an empty header is
                            // skipped, which matches the reduced _columnCount.
                            gridItem.Cells.Add(headerTC);

                            Label label = new Label();
                            label.Text  = HttpUtility.HtmlEncode(baseColumn.HeaderText);
                            headerTC.Controls.Add(label);
                        }
                    }
                }

                ItemsGridEventArgs e = new ItemsGridEventArgs(gridItem);
                OnRowCreated(e);
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::BuildHeaderUI");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void BuildTextColumnUI(ItemsGridRow gridItem, TableItemStyle style, 
                                                           string fieldValue, bool isHyperlink, bool addAlertImage,
                                                           int columnIndex)
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::BuildTextColumnUI");

            try
            {
                if (gridItem   == null) throw new ArgumentNullException("gridItem");
                if (style      == null) throw new ArgumentNullException("style");


                //
                // Label      font                      bold
                // Link       hyperlink style           underline
                // AlertImage icon with selectlink args alert command  
                //
                NamedTableCell valueTC = new NamedTableCell();

                gridItem.Cells.Add(valueTC);


                // gridItem.RowIndex must index into Items. Header, pager and message rows use -1
                // and never reach this method.
                IDictionary item        = (IDictionary)Items[gridItem.RowIndex];
                // Command arguments are built even when the cell shows a label, because the alert
                // image below reuses them.
                string      commandArgs = BuildCommandArgs(item, columnIndex);

                // An empty or null value is shown as a label even for hyperlink columns, so there
                // are no empty clickable links.
                if (isHyperlink && fieldValue != null && fieldValue.Length > 0)
                {
                    BaseLinkButton button = new BaseLinkButton();

                    button.Enabled         = Enabled;
                    button.ID              = SELECT_ITEM_LINK_ID;
                    button.CommandName     = SELECT_ITEM_COMMAND;
                    button.CommandArgument = commandArgs;
                    button.Text            = HttpUtility.HtmlEncode(fieldValue);
                    button.ForeColor       = style.ForeColor != Color.Empty ? style.ForeColor : base.ControlStyle.ForeColor;

                    valueTC.Controls.Add(button);
                }
                else
                {
                    // BuildTableCellLabel also receives null or empty values from hyperlink
                    // columns that had nothing to link.
                    Label valueLabel = WebUtils.BuildTableCellLabel(fieldValue);

                    valueTC.Controls.Add(valueLabel);
                }

                // An alert image needs Alerts.Visible, the first text column of the row, and a
                // tooltip key in the model, which GetModelFromItem adds only when an alert
                // instance was supplied.
                if  (Alerts.Visible)
                {
                    if (addAlertImage)
                    {
                        string alertTooltip = item[KEY_FIELD_ALERT_TOOLTIP] as string;

                        // A null tooltip means no alert model was built for this item. An empty
                        // string still shows the alert image, only without a tooltip.
                        if (alertTooltip != null)
                        {
                            BaseImageButton imageButton = new BaseImageButton();

                            valueTC.Controls.Add(imageButton);

                            imageButton.ImageUrl        = Alerts.ImageUrl;
                            if (alertTooltip.Length > 0)
                            imageButton.ToolTip         = alertTooltip;

                            imageButton.ID              = ALERT_ITEM_IMAGE_ID;
                            imageButton.CommandName     = ALERT_ITEM_COMMAND;
                            imageButton.CommandArgument = commandArgs;
                        }
                    }
                }

            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::BuildTextColumnUI");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void BuildImageColumnUI(ItemsGridRow gridItem, int itemImageSize)
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::BuildImageColumnUI");

            try
            {
                // A cell is added even when no image is drawn, so the row's cell count matches the
                // header.
                NamedTableCell imageTC = new NamedTableCell();
                gridItem.Cells.Add(imageTC);

                IDictionary item = (IDictionary)Items[gridItem.RowIndex];

                // Thumbnail mode unboxes SI_HASTHUMBNAIL as bool, and GetModelFromItem stores that
                // key for Thumbnail mode. Icon mode draws whatever URL the model holds.
                if  (ShowImages == Image.Icon ||
                     (ShowImages == Image.Thumbnail && (bool)item["SI_HASTHUMBNAIL"]))
                {
                    System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();

                    // Width is copied from Height, so images are square: 16 by 16 pixels at the
                    // default size.
                    image.Height   = itemImageSize;
                    image.Width    = image.Height;
                    image.ImageUrl = (string)item[KEY_FIELD_ITEM_IMAGE_URL];

                    imageTC.Controls.Add(image);
                }
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::BuildImageColumnUI");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void BuildItemUI(ItemsGridRow gridItem, TableItemStyle style)
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::BuildItemUI");

            try
            {
                if (gridItem == null) throw new ArgumentNullException("gridItem");
                if (style    == null) throw new ArgumentNullException("style");

                // The row style is applied to the row and also passed on, so hyperlinks can take
                // its ForeColor.
                gridItem.ApplyStyle(style);

                IDictionary item         = (IDictionary)Items[gridItem.RowIndex];

                // Only the first text column in a row gets the alert image. The flag is cleared
                // after that column.
                bool        addAlertImg  = true;
                int columnIndex = 0;

                foreach (ItemsGridColumn baseColumn in Columns)
                {
                    if (baseColumn is ItemsGridTextColumn)
                    {
                        ItemsGridTextColumn column = (ItemsGridTextColumn)baseColumn;

                        // A Hashtable returns null for a missing key, so a field the model lacks
                        // becomes whatever StringFromObject makes of null.
                        string fieldValue = StringUtils.StringFromObject(item[column.Field]);

                        BuildTextColumnUI(gridItem, style, fieldValue, column.IsHyperlink, addAlertImg, columnIndex);

                        addAlertImg = false;
                    }
                    else if (baseColumn is ItemsGridImageColumn)
                    {
                        ItemsGridImageColumn column = (ItemsGridImageColumn)baseColumn;
                        
                        BuildImageColumnUI(gridItem, column.ImageSize);
                    }
                    // The columnIndex counts every column, image columns included. It is carried
                    // in the command arguments back to ItemClicked.
                    columnIndex++;

                }

                ItemsGridEventArgs e = new ItemsGridEventArgs(gridItem);
                // RowCreated fires before DataBind and ItemDataBound, so handlers see the row
                // before binding expressions inside it are evaluated.
                OnRowCreated(e);

                // Row DataBind and the ItemDataBound event only happen on a real databinding pass,
                // not when rows are rebuilt from view state.
                if (IsDataBinding)
                {
                    gridItem.DataBind();

                    OnItemDataBound(e);
                }
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::BuildItemUI");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           Table BuildTableContainerUI (IList controlHierarchy)
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::BuildTableContainerUI");

            try
            {
                Table containerTable = new Table();
                // The table is added to the hierarchy list before it is styled, and the caller
                // appends rows afterwards.
                controlHierarchy.Add(containerTable);

                // ControlStyle is applied first, then the grid-specific layout values override the
                // matching table settings.
                containerTable.ApplyStyle(ControlStyle);

                containerTable.GridLines        = ShowGridLines;
                containerTable.CellPadding      = CellPadding;
                containerTable.CellSpacing      = CellSpacing;
                containerTable.HorizontalAlign  = HorizontalAlign;

                return containerTable;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::BuildTableContainerUI");
            }
        }


        /////////////////////////////////////////////////////////////
        // utility methods
        //
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override void HandleNotify(NotifyType notifyType, INotifier notifier, string notifyKey)
        {
            switch (notifyType)
            {
                case NotifyType.Change:
                {
                    //
                    // general guidelines:
                    //
                    // if the notification is about visual properties, we redraw the control hierarchy
                    // if the notification is about data properties, we just redraw the data model
                    //
                    IsControlHierarchyStale = true;

                    // Only the Alerts notifier can mark the data model stale, and only for the
                    // three keys below, which change whether an alert tooltip is built and what
                    // text it holds. Other Alerts keys, such as ImageUrl, and every PagerStyle
                    // change only need the hierarchy rebuilt.
                    switch (notifier.ID)
                    {
                        case "Alerts":
                        {
                            switch (notifyKey)
                            {
                                case "Visible":
                                case "ShowAlertMessage":
                                case "ShowAlertTime":
                                { 
                                    IsDataModelStale = true;
                                }break;
                            }
                        }break;
                    }
                }break;
            }
        }

        private void        PopulateItemModelField(IDictionary itemModel, InfoObject item, Properties properties, string fieldKey)
        {
            // A field that is already set is not fetched again. This lets SI_ID and SI_PROGID be
            // requested once per hyperlink column without repeating the work.
            if (itemModel[fieldKey] != null) return;

            //
            // Pre-process certain addtional fields
            //
            switch (fieldKey)
            {
                case "SI_ID":
                {
                    // The ID is stored as a string because BuildCommandArgs casts SI_ID to string.
                    itemModel[fieldKey] = item.ID.ToString();
                }break;

                case "SI_PROGID":
                {
                    itemModel[fieldKey] = item.ProgID;
                }break;

                case "SI_PARENTID":
                {
                    itemModel[fieldKey] = item.ParentID;
                }break;

                case "SI_NAME":
                {
                    // SI_NAME comes from the item's Title rather than from the property bag.
                    itemModel[fieldKey] = item.Title;
                }break;

                case "SI_INSTANCE":
                {
                    // SI_INSTANCE holds the item's Instance value directly. SI_SCHEDULE_STATUS
                    // below is filled only for instances with scheduling info and is otherwise
                    // left null, so it is looked up again on each request for it.
                    itemModel[fieldKey] = item.Instance;
                }break;

                case "SI_SCHEDULE_STATUS":
                {
                    SchedulingInfo si = item.SchedulingInfo;

                    if  (item.Instance && si != null) 
                    {
                       CeScheduleStatus status = si.Status;

                       // The status enum name is used to build a resource key of the form "IDS_" +
                       // name.
                       itemModel[fieldKey] = ResourceManager.GetString("IDS_" + status);
                    }
                }break;

                default:
                {
                    // Every other field is read from the item's property bag through GetPropObj.
                    itemModel[fieldKey] = EnterpriseQuery.GetPropObj(properties, fieldKey);
                }break;
            }
        }

        private IDictionary GetModelFromItem (InfoObject item)
        {
            // This overload passes no alert instance, so no alert tooltip key is added and the row
            // never shows an alert image.
            return GetModelFromItem(item, null);
        }

        private IDictionary GetModelFromItem(InfoObject item, InfoObject alertInstance)
        {
            if (item == null) return null;

            // Properties is fetched once and shared by all field lookups for this item, then
            // disposed in the finally block.
            IDictionary itemModel     = new Hashtable(Columns.Count);
            Properties  properties    = item.Properties;

            try
            {
                foreach (ItemsGridColumn baseColumn in Columns)
                {
                    if (baseColumn is ItemsGridTextColumn)
                    {
                        ItemsGridTextColumn column = (ItemsGridTextColumn)baseColumn;

                        try
                        {
                            PopulateItemModelField(itemModel, item, properties, column.Field);
                        }
                        catch  (System.Runtime.InteropServices.COMException comex)
                        {
                            // Only this specific COM error is ignored, so the field is left unset.
                            // Any other COM failure is passed on to the caller.
                            if (comex.ErrorCode != -2147210697) throw;
                        }

                        
                        if (column.IsHyperlink)
                        {
                            PopulateItemModelField(itemModel, item, properties, "SI_ID");
                            PopulateItemModelField(itemModel, item, properties, "SI_PROGID");
                        }
                    }
                    else if (baseColumn is ItemsGridImageColumn)
                    {
                        ItemsGridImageColumn column = (ItemsGridImageColumn)baseColumn;

                        // The grid-wide ShowImages value decides which image keys are stored, not
                        // the column's own instance.
                        switch (ShowImages)
                        {
                            case Image.Thumbnail:
                                {
                                    try
                                    {
                                        PopulateItemModelField(itemModel, item, properties, "SI_HASTHUMBNAIL");
                                    }
                                    catch  (System.Runtime.InteropServices.COMException comex)
                                    {
                                        if (comex.ErrorCode != -2147210697) throw;
                                        // A thumbnail flag that cannot be read is treated as
                                        // having no thumbnail, so BuildImageColumnUI's cast still
                                        // finds a bool.
                                        itemModel["SI_HASTHUMBNAIL"] = false;
                                    }


                                    // A URL is stored only for items that have a thumbnail.
                                    // BuildImageColumnUI draws nothing for the others in Thumbnail
                                    // mode, so the missing key is never read.
                                    if ((bool)itemModel["SI_HASTHUMBNAIL"])
                                    {
                                        // Thumbnail URLs are built from the item's SI_GUID and the
                                        // identity's ID. Icon URLs below use the ProgID, the
                                        // identity's ID and the item ID.
                                        string guid = EnterpriseQuery.GetPropStr(item, "SI_GUID");

                                        itemModel[KEY_FIELD_ITEM_IMAGE_URL] = EnterpriseImageHandler.getImageUrl(CePictureState.cePictureThumbnail, 
                                                                                                                 guid, 
                                                                                                                 IdentityInternal.ID, 
                                                                                                                 null);    
                                    }
                                }break;

                            case Image.Icon:
                                {
                                    itemModel[KEY_FIELD_ITEM_IMAGE_URL] = EnterpriseImageHandler.getImageUrl(CePictureState.cePictureHTMLNormal,
                                                                                                             item.ProgID,
                                                                                                             IdentityInternal.ID,
                                                                                                             item.ID.ToString());
                                }break;
                        }
                    }
                }
            }
            finally
            {
                // Properties is disposed even if a field lookup throws.
                if (properties != null) properties.Dispose();
            }

            //
            // Alert processing
            //
            if  (Alerts.Visible && alertInstance != null)
            {
                // The alert tooltip is built in this order: optional update time, then each alert
                // message, each followed by two spaces. Alert bags are numbered SI_ALERT1 to
                // SI_ALERTn.
                StringBuilder alertKey   = new StringBuilder();

                if  (Alerts.ShowAlertMessage)
                {
                    if  (Alerts.ShowAlertTime)
                    {
                        // For example, with the time shown and two alerts, the tooltip is: time,
                        // one space, message one, two spaces, message two, two spaces.
                        alertKey.Append(EnterpriseQuery.GetPropStr(alertInstance, "SI_UPDATE_TS"));
                        alertKey.Append(' ');
                    }

                    Properties alertProperties = EnterpriseQuery.GetPropBag(alertInstance, "SI_ALERTS");

                    try
                    {
                        int numAlerts = EnterpriseQuery.GetPropInt(alertProperties, "SI_NUM_ALERTS");

                        // Alert bags run from 1 to SI_NUM_ALERTS inclusive. With 0 the loop does
                        // nothing, and the tooltip holds only the time part, if any.
                        for (int index=1; index<=numAlerts; index++)
                        {
                            Properties properties2 = EnterpriseQuery.GetPropBag(alertProperties, "SI_ALERT" + index);

                            try
                            {
                                string alertMessage = EnterpriseQuery.GetPropStr(properties2, "SI_ALERT_MESSAGE");

                                alertKey.Append(alertMessage);
                                alertKey.Append("  ");
                            }
                            finally
                            {
                                if (properties2 != null) properties2.Dispose();
                            }

                        }
                    }
                    finally
                    {
                        if (alertProperties != null) alertProperties.Dispose();
                    }
                }

                // This key is set even when ShowAlertMessage is off, with an empty string. The
                // alert image still shows, only without a tooltip.
                itemModel[KEY_FIELD_ALERT_TOOLTIP] = alertKey.ToString();
            }


            return itemModel;
        }

        private void        PopulateDataModelFromEnterpriseItems()
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::PopulateDataModelFromEnterpriseItems");

            try
            {
                //
                // we could have a 0 infoobjects if no children exist
                //
                InfoObjects items = EnterpriseItems.InfoObjects;

                // PageChanged is raised before the model is built, using the source's current
                // page.
                if (items != null && EnterpriseItems.Paging.Enabled)
                    OnPageChanged(new PageChangedEventArgs(EnterpriseItems.CurrentPage));

                // NeedPagerUI is reset again because this method sets it below only when paging is
                // enabled and items exist.
                NeedPagerUI = DEFAULT_NEED_PAGER_UI;


                // Sort state is copied from the source on every pass, so the header arrow follows
                // sorts done by DoSortClicked or by other code.
                SortField = EnterpriseItems.SortBy.SortField;
                this.SortDirection = EnterpriseItems.SortBy.SortDirection;

                // RootItemID is resolved before GetIsDrillUpLinkEnabled, which compares the parent
                // against it.
                switch (DefaultRootInternal)
                {
                    case DefaultRootType.Custom:
                    {
                        //
                        // Leave it the same thing we authored: quoted GUID
                        //
                    }break;

                    // With no explicit root type, the root follows the source's initial parent:
                    // its initial ID when that is Custom, else an ID looked up from the identity,
                    // else null.
                    case DefaultRootType.None:
                    {
                        if  (EnterpriseItems.InitialEnableDefaultParent == DefaultParentType.Custom)
                            RootItemID = EnterpriseItems.InitialParentItemID;
                        else
                        {
                            string rootID = InternalUtils.GetParentItemID(EnterpriseItems.InitialEnableDefaultParent, IdentityInternal);

                            RootItemID = (rootID != null) ? rootID : DEFAULT_ROOT_ITEM_ID;
                        }
                    }break;

                    default:
                    {
                        // Every other root type uses the user root folder ID from the identity.
                        RootItemID = IdentityInternal.UserRootFolderID;
                    }break;
                }

                // update IsDrillUpLinkEnabled now that we have the effective user root
                IsDrillUpLinkEnabled = GetIsDrillUpLinkEnabled();


                // No children gives an embedded empty-text message. Drill-up state is already set,
                // so the user can still go back up from an empty folder.
                if (items == null || items.Count <= 0)
                {
                    // nothing to model
                    IsEmbeddedMessageUI = true;
                    MessageText         = EmptyText;

                    return;
                }

                // All seven values come straight from the source. For example, on page 1 of 3
                // within one range, HasPrevPage is false and HasNextPage is true, so NeedPagerUI
                // is true.
                if (EnterpriseItems.Paging.Enabled)
                {
                    CurrentRangeFirstPage = EnterpriseItems.CurrentRangeFirstPage;
                    CurrentRangeLastPage  = EnterpriseItems.CurrentRangeLastPage;
                    CurrentPage           = EnterpriseItems.CurrentPage;
                    HasPrevRange          = !EnterpriseItems.IsFirstRange;
                    HasPrevPage           = !EnterpriseItems.IsFirstPage;
                    HasNextPage           = !EnterpriseItems.IsLastPage;
                    HasNextRange          = !EnterpriseItems.IsLastRange;
                    // The pager is shown only when there is more than one page in some direction.
                    NeedPagerUI           = (HasPrevPage || HasNextPage);
                }
                else
                {
                    // Without paging, a single page 1 is recorded, so later unboxing reads of
                    // these keys find values.
                    CurrentRangeFirstPage = 1;
                    CurrentRangeLastPage  = 1;
                    CurrentPage           = 1;
                    HasPrevRange          = false;
                    HasPrevPage           = false;
                    HasNextPage           = false;
                    HasNextRange          = false;
                    NeedPagerUI           = false;
                }


                // Alert instances are fetched only when alerts are visible and the source does not
                // exclude instances.
                if (Alerts.Visible && EnterpriseItems.Instances != InstanceFilter.ExcludeInstances)
                {
                    InfoObject[] alerts = EnterpriseItems.AlertInstances;
                    // Alert instances are matched to items by position. The alerts array is
                    // assumed to line up one-to-one with items.
                    IEnumerator ae      = alerts.GetEnumerator();

                    foreach (InfoObject item in items)
                    {
                        ae.MoveNext();

                        // The "as" cast turns a non-InfoObject entry into null, and
                        // GetModelFromItem then builds that row without an alert tooltip.
                        InfoObject alert = ae.Current as InfoObject;
                        
                        try
                        {
                            Items.Add(GetModelFromItem(item, alert));
                        }
                        finally
                        {
                            // Each alert instance is disposed after its model is built, even if
                            // building fails.
                            if (alert != null) alert.Dispose();
                        }
                    }
                }
                else
                {
                    foreach (InfoObject item in items)
                    {
                        Items.Add(GetModelFromItem(item));                    
                    }
                }

                TraceItemSource(_traceSwitch.TraceVerbose);
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::PopulateDataModelFromEnterpriseItems");
            }
        }

        private void        PopulateDataModelFromEnterpriseItem()
        {
            if (_traceSwitch.TraceVerbose) Trace.WriteLine(">> ItemsGrid::PopulateDataModelFromEnterpriseItem");

            try
            {
                InfoObject item = EnterpriseItem.InfoObject;

                // A single item has no parent navigation, paging or sorting, so these features are
                // turned off.
                ShowDrillUpLink       = false;
                IsDrillUpLinkEnabled     = false;
                NeedPagerUI           = false;
                SortField             = DEFAULT_SORT_FIELD;
                this.SortDirection    = DEFAULT_SORT_DIRECTION;

                if (item == null)
                {
                    // nothing to model
                    IsEmbeddedMessageUI = true;
                    MessageText         = EmptyText;

                    return;
                }

                // The paging keys are set to a single page so they exist in view state even though
                // no pager is shown.
                CurrentRangeFirstPage = 1;
                CurrentRangeLastPage  = 1;
                CurrentPage           = 1;
                HasPrevRange          = false;
                HasPrevPage           = false;
                HasNextPage           = false;
                HasNextRange          = false;


                if (Alerts.Visible)
                {
                    // The using block disposes the alert instance once its model is built, even if
                    // building throws.
                    using (InfoObject alert = EnterpriseItem.LatestAlertInstance)
                    {
                        Items.Add(GetModelFromItem(item, alert));
                    }
                }
                else
                    Items.Add(GetModelFromItem(item));


                TraceItemSource(_traceSwitch.TraceVerbose);
            }
            finally
            {
                if (_traceSwitch.TraceVerbose) Trace.WriteLine("<< ItemsGrid::PopulateDataModelFromEnterpriseItem");
            }
        }

        // property helpers
        private bool GetIsDrillUpLinkEnabled()
        {
            // The link stays disabled without an identity or when the identity's IsLoggedOn is
            // false.
            if (IdentityInternal == null || IdentityInternal.IsLoggedOn == false) return false;

            // id is the parent currently shown. The link is enabled only when it differs from the
            // effective root after the conversions below.
            string id           = EnterpriseItems.ParentItemIDInternal;
            string rootItemID   = RootItemID;


            //
            // never enable the outlook bar for drill-up
            //
            if (id == "4") return false;

            //
            // never enable if this is a virtual "2+ parents" container
            //
            if (EnterpriseItems.HasMultipleParents) return false;

            //
            // canonicalize RootItemID to execute the comparison below
            //
            switch (DefaultRootInternal)
            {
                case DefaultRootType.Custom:
                {
                    if (rootItemID == null || rootItemID.Length <= 0) return false;


                    bool isRootID   = Utilities.IsUIDFormat(rootItemID);
                    bool isParentID = Utilities.IsUIDFormat(id);


                    // The root and parent IDs may be in different formats, one a CUID and one
                    // numeric. Only the CUID side is converted to a numeric ID so that the two can
                    // be compared.
                    if  (isRootID &&  !isParentID)
                        rootItemID = Utilities.IDFromCUID(rootItemID,  IdentityInternal.InfoStore, ID);
                    else if (!isRootID)
                    {
                        if (isParentID)
                            id = Utilities.IDFromCUID(id,  IdentityInternal.InfoStore, ID);
                    }

                }break;

                case DefaultRootType.None:
                {
                    //
                    // by default rootItemID = null, no chagnes...
                    //
                }break;

                default:
                {
                    //
                    // EnterpriseItems.RootItemID updates when EnterpriseItems does
                    //
                }break;
            }

            // Drill-up is disabled at the effective root so the user cannot navigate above it.
            if (id == rootItemID) return false;
            // A disabled grid also disables the link.
            if (!Enabled) return false;

            return true;
        }

        // Helpers to extract QueryCmdArgs from an item
        private static string BuildCommandArgs(IDictionary item, int columnIndex)
        {
            // The command argument list has this order: item ID, ProgID, column index.
            // BuildItemEventArgs reads it back in the same order.
            IList cmdArgs = new ArrayList(3);

            // SI_ID and SI_PROGID are cast to string. GetModelFromItem fills both for hyperlink
            // columns, while other columns may carry nulls here.
            cmdArgs.Add((string)item["SI_ID"]);
            cmdArgs.Add((string)item["SI_PROGID"]);
            cmdArgs.Add(columnIndex.ToString());

            // StringFromCommandArgs packs the list into one string, and CommandArgsFromString
            // splits it back in BuildItemEventArgs.
            return WebUtils.StringFromCommandArgs(cmdArgs);
        }

        internal static ItemEventArgs BuildItemEventArgs(CommandEventArgs e)
        {
            if (e == null) throw new ArgumentNullException("e");

            IList cmdArgs = WebUtils.CommandArgsFromString((string)e.CommandArgument);

            // A malformed argument with fewer than three parts gives null rather than throwing.
            if (cmdArgs.Count < 3) return null;

            string itemID    = (string) cmdArgs[0];
            string itemType  = (string) cmdArgs[1];
            // int.Parse throws FormatException if the third part is not a number.
            int    columnIndex = int.Parse((string) cmdArgs[2]);
            return new ItemEventArgs(itemID, itemType, columnIndex);
        }



        private PagerButton GetPagerMovement(string commandArg)
        {
            if (commandArg == null) throw new ArgumentNullException("commandArg");

            // Matching is exact and case-sensitive, as with any C# string switch. For example,
            // "nextpage" falls to None and is then parsed as a page number, which throws.
            switch (commandArg)
            {
                case PAGE_FIRST_PAGE_COMMAND_ARG: return PagerButton.FirstPage;
                case PAGE_PREV_RANGE_COMMAND_ARG: return PagerButton.PreviousRange;
                case PAGE_PREV_PAGE_COMMAND_ARG:  return PagerButton.PreviousPage;
                case PAGE_JUMP_PAGE_COMMAND_ARG:  return PagerButton.JumpPage;
                case PAGE_NEXT_PAGE_COMMAND_ARG:  return PagerButton.NextPage;
                case PAGE_NEXT_RANGE_COMMAND_ARG: return PagerButton.NextRange;
                case PAGE_LAST_PAGE_COMMAND_ARG:  return PagerButton.LastPage;
                default:                          return PagerButton.None;
            }
        }

        private PagerClickedEventArgs GetPageChangedEventArgs(string commandArg)
        {
            if (commandArg == null) throw new ArgumentNullException("commandArg");

            PagerButton button = GetPagerMovement(commandArg);

            // The value -1 stays for relative moves such as NextPage, where DoPagerClicked uses
            // MovePage and ignores the index.
            int newPageIndex = -1;
            // Any argument not matching a named movement is parsed as a page number. A non-numeric
            // value throws FormatException.
            if (button == PagerButton.None)
            {
                // page number button
                newPageIndex = int.Parse(commandArg);
            }
            else if (button == PagerButton.JumpPage)
            {
                // A jump uses CurrentPage, which PopulateDataModelFromPostData has already updated
                // from the text box.
                newPageIndex = CurrentPage;
            }
            return new PagerClickedEventArgs(newPageIndex, button);
        }


        /////////////////////////////////////////////////////////////
        // drill-up link helpers
        //
        private static string GetKnownDrillUpID(string id)
        {
            // These are fixed mappings from a parent ID to its drill-up target. Any other ID
            // returns null and is resolved by a query. For "4", GetDrillUpItem also returns null,
            // so BuildDrillUpItemEventArgs returns null.
            switch (id)
            {
                case "4":  return null; // drill-up at top? not allowed
                case "0":
                case "23":
                case "45":
                case "47": return "4";  // drill-up to root
                case "18": return "0";  // drill-up from my folders to public folders    
            }

            return null;
        }

        private InfoObject GetDrillUpItem(string id, InfoStore infoStore)
        {
            // IDs "4" and "0" are handled by GetKnownDrillUpID, so there is no query for them
            // here.
            if (id == "4" || id == "0") return null;


            // Numeric IDs query SI_ID with the number as given; for example, "123" gives the
            // clause SI_ID=123. CUIDs query SI_CUID with the value formatted by ValueStr.
            string idField = "SI_ID";
            string idVal   = id;

            if (Utilities.IsUIDFormat(id))
            {
                idField = "SI_CUID";
                idVal   = EnterpriseQuery.ValueStr(id);
            }
            else
            {
                int numericID;
                // IDs that are neither a CUID nor an integer are rejected before they are
                // formatted into the query text.
                if (!int.TryParse(id, out numericID)) return null;
            }

            string whereClause = string.Format("{0}={1}", idField, idVal);


            EnterpriseQuery query = new EnterpriseQuery("CI_INFOOBJECTS",
                                                        "SI_PARENTID", -1, false, whereClause, null);

            // The using block disposes the collection after element 1 is read. The returned object
            // is disposed by the caller's using block.
            using (InfoObjects objects = query.Execute(infoStore, this.ID))
            {
                // The query is ordered by SI_PARENTID, and element 1 of the 1-based result is
                // returned.
                return objects[1];
            }
        }

        private ItemEventArgs BuildDrillUpItemEventArgs(string id)
        {
            string knownDrillUpID = GetKnownDrillUpID(id);
            string itemType       = null; 

            if (knownDrillUpID == null)
            {
                using (InfoObject item = GetDrillUpItem(id, IdentityInternal.InfoStore))
                {
                    if (item == null) return null;

                    // The container ID of the queried item becomes the drill-up target.
                    knownDrillUpID = EnterpriseItems.GetContainerItemID(item);

                    // Users who cannot see user folders are sent to ID "0" instead of "18".
                    if (knownDrillUpID == "18" && !IdentityInternal.UserCanSeeUserFolders) knownDrillUpID = "0";
                }                
            }

            // itemType is never assigned above, so the type is always looked up from the target ID
            // through the info store.
            if (itemType == null) itemType = Utilities.ItemTypeFromID(knownDrillUpID, IdentityInternal.InfoStore, ID);

            return new ItemEventArgs(knownDrillUpID, itemType);
        }

        /////////////////////////////////////////////////////////////
        // event handling methods
        //
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void     DoItemClicked         (ItemEventArgs e)
        {
            // Drill-down only changes the parent when AllowDrillDown is on and the source is an
            // EnterpriseItems list.
            if (AllowDrillDown == false || EnterpriseItems == null) return;

            //
            // determine if we should go through the redirect pattern
            // if we are in a path-redirect object then we need to 
            // hook up the ParentItemID and the items collection
            //
            if (EnterpriseItems.IsAtPathRedirect(e.ItemType))
            {
                // For a path-redirect type, the clicked ID and the container currently shown are
                // saved first. The container must be read from ParentItemID before the next
                // assignment overwrites it.
                EnterpriseItems.PathRedirectTriggerItemID   = e.ItemID;
                EnterpriseItems.PathRedirectContainerItemID = EnterpriseItems.ParentItemID;
            }

            // Together, these three assignments leave the source pointing at the clicked item as a
            // Custom default parent.
            EnterpriseItems.ParentItemID     = e.ItemID;
            EnterpriseItems.ParentItemType   = e.ItemType;
            EnterpriseItems.EnableDefaultParent = DefaultParentType.Custom;
        }

        private void        OnItemClicked (ItemEventArgs e)
        {
            if (AutoHandleEvents)
            {
                DoItemClicked(e);
                // Page.DataBind runs after the source changes so the grid is re-populated in the
                // same request.
                Page.DataBind();
            }

            // User handlers run after automatic handling, so they see the updated source state.
            if (_itemClicked != null) _itemClicked(this, e);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void     DoAlertClicked        (ItemEventArgs e)
        {
            // Alert clicks drill the same way as item clicks, with the same AllowDrillDown and
            // source checks.
            DoItemClicked(e);    
        }

        private void        OnAlertClicked(ItemEventArgs e)
        {
            if (AutoHandleEvents)
            {
                DoAlertClicked(e);
                Page.DataBind();
            }

            if (_alertClicked != null) _alertClicked(this, e);
        }


        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void     DoDrillUpClicked         (ItemEventArgs e)
        {
            // Unlike DoItemClicked, this method has no AllowDrillDown or source-type check.
            EnterpriseItems.ParentItemID = e.ItemID;
            EnterpriseItems.ParentItemType = e.ItemType;
            EnterpriseItems.EnableDefaultParent = DefaultParentType.Custom;
        }

        private void        OnDrillUpClicked(ItemEventArgs e)
        {
            if (AutoHandleEvents)
            {
                DoDrillUpClicked(e);
                Page.DataBind();
            }

            if (_drillupClicked != null) _drillupClicked(this, e);
        }


        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void     DoSortClicked        (CommandEventArgs e)
        {
            string sortField      = (string)e.CommandArgument;
            SortProps sort = EnterpriseItems.SortBy;
            
            //
            // if clicking the same sort field, reverse sort direction
            // otherwise use ascending direction
            //
            if (sort.SortField == sortField)
            {
                // For example, if the grid is sorted by SI_NAME ascending, clicking SI_NAME gives
                // descending, while clicking another field sorts that field ascending.
                if (sort.SortDirection == SortDirection.Ascending)
                    sort.SortDirection = SortDirection.Descending;
                else
                    sort.SortDirection = SortDirection.Ascending;
            }
            else
            {
                sort.SortField = sortField;
                sort.SortDirection = SortDirection.Ascending;
            }
        }

        private void        OnSortClicked(CommandEventArgs e)
        {
            if (AutoHandleEvents)
            {
                DoSortClicked(e);
                Page.DataBind();
            }

            if (_sortClicked != null) _sortClicked(this, e);
        }


        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual           void     DoPagerClicked       (PagerClickedEventArgs e)
        {
            // Number buttons and the jump box set an absolute page. Other buttons ask the source
            // to move relative to the current page.
            if (e.Button == PagerButton.None || e.Button == PagerButton.JumpPage)
                EnterpriseItems.CurrentPage = e.NewPageIndex;
            else
                EnterpriseItems.MovePage(e.Button);
        }

        private void        OnPagerClicked(PagerClickedEventArgs e)
        {
            if (AutoHandleEvents)
            {
                DoPagerClicked(e);
                Page.DataBind();
            }

            if (_pagerClicked != null) _pagerClicked(this, e);
        }


        /// <summary>
        /// These three raise events without any automatic handling. They are called from the build
        /// and populate steps rather than from clicks.
        /// </summary>
        private void        OnRowCreated(ItemsGridEventArgs e)
        {
            if (_rowCreated != null) _rowCreated(this, e);
        }

        private void        OnPageChanged(PageChangedEventArgs e)
        {
            if (_pageChanged != null) _pageChanged(this, e);
        }

        private void        OnItemDataBound(ItemsGridEventArgs e)
        {
            if (_itemDataBound != null) _itemDataBound(this, e);
        }

        /// <summary>
        /// These are the column names of the design table. GetDesignFieldValue uses a field's
        /// position in this list as the column index into DesignFieldValues.
        /// </summary>
        private static string[] DesignFields
        {
            get
            {
                return Utilities.IndexedFields;
            }
        }

        private string[,]   DesignFieldValues
        {
            get
            {
                if  (_designFieldValues == null)
                     _designFieldValues = buildDesignFieldValues();
                return _designFieldValues;
            }
        }

        private                 string[,] buildDesignFieldValues()
        {
            // The table has 20 sample rows of 12 columns. The row count sets the design-time row
            // cap in PopulateDataModelForDesignTime.
            string[,] values = new string[20, 12] 
            { 

                //
                // obj_id  name                            owner             updated   progid           type  ckind  last  ticket error
                // obj_id  title                           created by        last run  description      icon  size   run   horz  ?     vert
                //
                {"1",DEFAULT_DESIGN_FIELD_VALUE                             ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"0" ,DEFAULT_DESIGN_FIELD_VALUE,"20"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"2",DEFAULT_DESIGN_FIELD_VALUE                             ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"0" ,DEFAULT_DESIGN_FIELD_VALUE,"20"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"3",DEFAULT_DESIGN_FIELD_VALUE                             ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"1" ,DEFAULT_DESIGN_FIELD_VALUE,"21"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"4",DEFAULT_DESIGN_FIELD_VALUE                             ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"1" ,DEFAULT_DESIGN_FIELD_VALUE,"21"  ,DEFAULT_DESIGN_FIELD_VALUE ,"True"  ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"5",DEFAULT_DESIGN_FIELD_VALUE                             ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"1" ,DEFAULT_DESIGN_FIELD_VALUE,"21"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"6",DEFAULT_DESIGN_FIELD_VALUE                             ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"1" ,DEFAULT_DESIGN_FIELD_VALUE,"21"  ,DEFAULT_DESIGN_FIELD_VALUE ,"True"  ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"7",DEFAULT_DESIGN_FIELD_VALUE                             ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"2" ,DEFAULT_DESIGN_FIELD_VALUE,"22"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"8",DEFAULT_DESIGN_FIELD_VALUE                             ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"2" ,DEFAULT_DESIGN_FIELD_VALUE,"22"  ,DEFAULT_DESIGN_FIELD_VALUE ,"True"  ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"9",DEFAULT_DESIGN_FIELD_VALUE                             ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"2" ,DEFAULT_DESIGN_FIELD_VALUE,"22"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"10",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"2" ,DEFAULT_DESIGN_FIELD_VALUE,"22"  ,DEFAULT_DESIGN_FIELD_VALUE ,"True"  ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"11",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"0" ,DEFAULT_DESIGN_FIELD_VALUE,"20"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"12",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"0" ,DEFAULT_DESIGN_FIELD_VALUE,"20"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"13",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"1" ,DEFAULT_DESIGN_FIELD_VALUE,"21"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"14",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"1" ,DEFAULT_DESIGN_FIELD_VALUE,"21"  ,DEFAULT_DESIGN_FIELD_VALUE ,"True"  ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"15",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"1" ,DEFAULT_DESIGN_FIELD_VALUE,"21"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"16",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"1" ,DEFAULT_DESIGN_FIELD_VALUE,"21"  ,DEFAULT_DESIGN_FIELD_VALUE ,"True"  ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"17",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"2" ,DEFAULT_DESIGN_FIELD_VALUE,"22"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"18",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"2" ,DEFAULT_DESIGN_FIELD_VALUE,"22"  ,DEFAULT_DESIGN_FIELD_VALUE ,"True"  ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"19",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"2" ,DEFAULT_DESIGN_FIELD_VALUE,"22"  ,DEFAULT_DESIGN_FIELD_VALUE ,"False" ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE }, 
                {"20",DEFAULT_DESIGN_FIELD_VALUE                            ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE     ,"2" ,DEFAULT_DESIGN_FIELD_VALUE,"22"  ,DEFAULT_DESIGN_FIELD_VALUE ,"True"  ,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE,DEFAULT_DESIGN_FIELD_VALUE } 
                
            };

            return values;
        }

        private             string GetDesignFieldValue(int index, string field)
        {
            // An unknown field gives index -1. The array access then throws, is caught, and
            // returns the default value.
            int columnNumber = Array.IndexOf(DesignFields, field.ToUpper());

            try
            {
                // A row index past 19 would also throw and give the default, though the caller
                // caps rows at 20.
                return DesignFieldValues[index,columnNumber];
            }
            catch {}

            return DEFAULT_DESIGN_FIELD_VALUE;
        }

        private void TraceItemSource(bool condition)
        {
            // The method returns at once unless condition is true, which callers pass as the
            // verbose trace level.
            if (!condition) return;

            if (ItemSource == null) return;

            if (EnterpriseItems != null)
            {
                InfoObjects items = EnterpriseItems.InfoObjects;

                if (items == null) return;

                if (items.Count <= 0) return;

                foreach (InfoObject item in items)
                {
                    string itemType = Utilities.ItemTypeFromItem(item);
                }
            }
            else
            {
                InfoObject item = EnterpriseItem.InfoObject;

                if (item == null) return;

                string itemType = Utilities.ItemTypeFromItem(item);
            }
        }


        /// <summary>
        /// Literal whitespace between child tags is ignored. A parsed Columns element replaces the
        /// whole columns collection.
        /// </summary>
        void IParserAccessor.AddParsedSubObject(object obj)
        {
            if (obj is LiteralControl) return;

            if (obj is ItemsGridColumns)
            {
                // Assigning through ColumnsInfo also sets OwnerGrid on the parsed collection.
                ColumnsInfo = (ItemsGridColumns)obj;
            }
        }

        /// <summary>
        /// The trace switch is named after the type's full name, and every Trace.WriteLine in this
        /// class is gated on its TraceVerbose level.
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(ItemsGrid).FullName, "traces Northwind ItemsGrid web control");

        private static readonly string      _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);
    }
}
