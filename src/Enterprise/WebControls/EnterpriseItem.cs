/*
 * Exposes a single stored object from the enterprise system as a designable web component, looked
 * up by ItemID. The object is fetched lazily through QueryInternal and cached in
 * _enterpriseItemState, while ItemID and the InfoObject setter keep the ID and the cached object
 * in step. The collection that owns the object is what gets enumerated, committed and scheduled.
 * GetReportSource turns the same ID into a report source through a named session service.
 * RememberInitialValues records the starting ID so ClearPersistedState can restore it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Web;
using System.Diagnostics;

using AlraLios.Enterprise.Utils;
using AlraLios.ReportAppServer.ClientDoc;

using AlraLios.Enterprise.WebControls.Design;
using AlraLios.Enterprise.WebControls.Design.Serialization;

namespace AlraLios.Enterprise.WebControls
{
    using Utilities = AlraLios.Enterprise.Utils.Utilities;
    [
    ToolboxItemFilter("System.Web.UI", ToolboxItemFilterType.Require),
    ToolboxBitmap(typeof(EnterpriseItem), "images.EnterpriseItem.bmp"),
    Designer(typeof(EnterpriseItemSourceDesigner)),
    DesignerSerializer(
        typeof(ItemComponentSerializer),
        typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer)),
    ]
    /// <summary>
    /// The EnterpriseItem control retrieves information about a (row in a) table in
    /// the system database. 
    /// The EnterpriseItem retrieves information about a single object
    /// from the system database, identified by its ID.
    /// The application can use the EnterpriseItem control retrieval 
    /// mechanisms to get this object.
    /// </summary>
    public sealed class EnterpriseItem : EnterpriseItemSource, IEnumerable
    {
        private const string DEFAULT_ITEM_ID = null;
        /// <summary>
        /// Turns an ItemID that Utilities.IsUIDFormat accepts into the string ID handed to the
        /// report factories in GetReportSource.
        /// </summary>
        private const string REPORT_SOURCE_CUID_FORMAT = "cecuid:///{0}";

        /// <summary>
        /// Acts as a one-element list, so only index 0 is valid and any other index throws
        /// IndexOutOfRangeException. The result can be null when no object is found.
        /// </summary>
        [Browsable(false)]
        public InfoObject this[int index]
        {
            get
            {
                if (index != 0)
                    throw new System.IndexOutOfRangeException();

                return InfoObject;
            }
        }

        /// <summary>
        /// Returns null when no object is loaded. Otherwise it passes the object, the info store,
        /// ALERT_FIELDS and ID to Utilities.AlertInstanceFromItem.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal InfoObject LatestAlertInstance
        {
            get
            {
                InfoObject item = InfoObject;
                return (item != null)
                        ? Utilities.AlertInstanceFromItem(
                            item,
                            Identity.InfoStore,
                            ALERT_FIELDS,
                            ID)
                        : null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public InfoObject InfoObject
        {
            // Queries only when nothing is cached and an ItemID, Identity and InfoStore are all
            // present. An empty result leaves the cache null, so every later read queries again. A
            // found object stays cached until ItemID changes, the setter runs or
            // ClearPersistedState clears it.
            get
            {
                if (_enterpriseItemState.Item == null)
                {
                    if (ItemID != null && Identity != null && Identity.InfoStore != null)
                    {
                        // The result collection is disposed as soon as the element at index 1 has
                        // been taken; only that one element is kept.
                        using (InfoObjects iObjs = QueryInternal.Execute())
                            if (iObjs.Count > 0)
                                _enterpriseItemState.Item = (InfoObject)iObjs[1];
                    }
                }
                return _enterpriseItemState.Item;
            }
            set
            {
                if (value != null)
                {
                    // Runs before any state changes, as in the ItemID setter.
                    TryEstablishSession();
                    // The ID is written before the item is cached so ItemID and InfoObject
                    // describe the same object; a null value clears both the ID and any
                    // cached item.
                    _enterpriseItemState.QuerySettings.ItemID = value.ID.ToString();
                    _enterpriseItemState.Item = value;
                }
                else
                {
                    _enterpriseItemState.Item = null;
                    _enterpriseItemState.QuerySettings.ItemID = null;
                }
            }
        }

        [DefaultValue(null)]
        [LocalizedDescription("IDS_PROP_ITEM_ID")]
        [LocalizedCategory("IDS_CATEGORY_QUERY")]
        public string ItemID
        {
            // When only an object was assigned, the getter fills in its ID. For example, a cached
            // object with ID 42 and no stored ID makes ItemID return "42" and store it.
            get
            {
                if (_enterpriseItemState.QuerySettings.ItemID == null &&
                    _enterpriseItemState.Item != null)
                {
                    _enterpriseItemState.QuerySettings.ItemID = _enterpriseItemState.Item.ID.ToString();
                }

                return _enterpriseItemState.QuerySettings.ItemID;
            }
            set
            {
                // The compare goes through the getter, so a value derived from the cached object
                // counts as the current one. Setting "42" again keeps the cached object. Setting
                // "43" drops it, and the next InfoObject read queries for 43.
                TryEstablishSession();
                if (value != ItemID)
                    _enterpriseItemState.Item = null;
                _enterpriseItemState.QuerySettings.ItemID = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override InfoObject[] Path
        {
            // Built once from ItemID by DoQueryForPath, then served from _path. While no InfoStore
            // is available it returns whatever _path holds, which starts as null.
            get
            {
                if (_path == null && Identity != null && Identity.InfoStore != null)
                    _path = DoQueryForPath(ItemID);

                return _path;
            }
        }

        /// <summary>
        /// A null component converts to null; otherwise reading InfoObject may run the query.
        /// </summary>
        public static implicit operator InfoObject(EnterpriseItem enterpriseItem)
        {
            return enterpriseItem != null ? enterpriseItem.InfoObject : null;
        }

        #region VS.NET Designer information

        /// <summary>
        /// Registers the component with its container before InitializeComponent sets up the
        /// components field.
        /// </summary>
        private void commonConstructor(System.ComponentModel.IContainer container)
        {
            if (container != null)
                container.Add(this);

            InitializeComponent();
        }

        //Component Designer generated code
        private System.ComponentModel.Container components = null;

        #endregion // VS.NET Designer information

        /// <summary>
        /// Written by RememberInitialValues and copied back into the query settings by
        /// ClearPersistedState.
        /// </summary>
        private string _initialItemID = null;

        #region Constructors

        /// <summary>
        /// Only hands off to the base constructor. InitializeComponent is not called here, so
        /// components stays null.
        /// </summary>
        public EnterpriseItem(
            System.ComponentModel.IContainer container,
            object context,
            string id,
            StatePersistence statePersistence) : base(container, context, id, statePersistence)
        {
        }

        public EnterpriseItem(IContainer container) { commonConstructor(container); }

        // Components constructor
        public EnterpriseItem()
        {
            //Required for Windows Components Designer support
            InitializeComponent();
        }

        #endregion // Constructors

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion  // Component Designer generated code

        #region Data Members
        /// <summary>
        /// Switch named after the full type name. Its TraceVerbose level guards the trace blocks in
        /// each method.
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch(
            typeof(EnterpriseItem).FullName,
            "traces Fabrikam EnterpriseItem component");

        /// <summary>
        /// The switch display name wrapped in parentheses.
        /// </summary>
        private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);
        #endregion // Data Members


        #region Public Methods
        /// <summary>
        /// Enumerates ParentInfoObjects of the loaded object, meaning the collection it came from.
        /// With no object or no parent collection, it yields an empty enumerator instead of null.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                { }

                InfoObject item = InfoObject;
                if (item != null)
                {
                    InfoObjects iObjs = item.ParentInfoObjects;
                    if (iObjs != null)
                        return iObjs.GetEnumerator();
                }

                return new EmptyEnumerator();
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                { }
            }
        }

        [CLSCompliant(false)]
        public AlraLios.ReportAppServer.Controllers.ISCRReportSource GetReportSource(ReportServerType serverType)
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                {}

                // Returns null without error when there is no session or no ItemID to open.
                if (this.Identity == null || this.Identity.EnterpriseSession == null)
                    return null;
                if (ItemID == null)
                    return null;

                // UID-style IDs are formatted through REPORT_SOURCE_CUID_FORMAT, and anything else
                // must parse as an int. For example, "1234" becomes the integer 1234. A
                // non-numeric, non-UID ID makes int.Parse throw FormatException.
                object id = Utilities.IsUIDFormat(ItemID)
                    ? (object)string.Format(REPORT_SOURCE_CUID_FORMAT, ItemID)
                    : (object)int.Parse(ItemID);

                AlraLios.ReportAppServer.Controllers.ISCRReportSource scrSource = null;
				
                // Only ReportApplicationServer uses the "RASReportFactory" service. Every other
                // server type falls through to the "PSReportFactory" service.
                if (serverType == ReportServerType.ReportApplicationServer)
				{
					EnterpriseService viewer = this.Identity.EnterpriseSession.GetService("RASReportFactory");
                    ReportAppFactory reportAppFactory = (AlraLios.ReportAppServer.ClientDoc.ReportAppFactory)viewer.Interface;
					scrSource = reportAppFactory.OpenReportSource(id);
				}
				else
				{
					EnterpriseService svcPSF =
						this.Identity.EnterpriseSession.GetService("PSReportFactory");
					AlraLios.Enterprise.Viewing.PSReportFactory psDoc =
						(AlraLios.Enterprise.Viewing.PSReportFactory)svcPSF.Interface;
					scrSource = psDoc.OpenReportSource(id);
				}
                
                return scrSource;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                {}
            }
        }

        public override void Commit()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                { }

                // Commits the whole ParentInfoObjects collection holding the object, and the using
                // block disposes that collection afterwards. With no object or no Identity,
                // nothing happens.
                InfoObject item = InfoObject;
                if (item != null && Identity != null)
                {
                    using (item.ParentInfoObjects)
                        Identity.InfoStore.Commit(item.ParentInfoObjects);
                }
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                { }
            }
        }

        public override void Schedule()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                { }

                // Like Commit, but passes the parent collection to InfoStore.Schedule and disposes
                // it when the call returns.
                InfoObject item = InfoObject;
                if (item != null && Identity != null)
                {
                    using (InfoObjects iObs = item.ParentInfoObjects)
                        Identity.InfoStore.Schedule(iObs);
                }
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                { }
            }
        }

        public override void ClearPersistedState()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                { }

                // Drops the cached object first so the restored ID is not overwritten by the
                // getter's back-fill. Then the ID captured at RememberInitialValues is restored
                // before the base state is cleared.
                _enterpriseItemState.Item = null;
                _enterpriseItemState.QuerySettings.ItemID = _initialItemID;
                base.ClearPersistedState();
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                { }
            }
        }
        #endregion Public Methods


        #region Internal Methods

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override QuerySettings CreateQuerySettings()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                { }

                // New settings start with no ItemID, so the component loads nothing until an ID or
                // object is assigned.
                QuerySettings qs = base.CreateQuerySettings();
                qs.ItemID = null;
                return qs;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                { }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void RememberInitialValues()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                { }

                // Base values are saved first. The ItemID read may take the ID from an already
                // assigned object, and that becomes the value ClearPersistedState restores.
                base.RememberInitialValues();
                _initialItemID = ItemID;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                { }
            }
        }
        #endregion Internal Methods
    }
}
