/*
 * Reads the parameters of the report behind an Enterprise item source, shows a web UI for entering
 * their values, writes the values back, schedules the item, and can copy the values to other
 * reports. PopulateDataModelFromDataSource checks the source, identity, logon, object and report
 * in that order. On the first failure it switches to a message UI; if all pass, it fills the
 * shared _parameterFields collection and sets the HasParameterFields flag.
 * CreateControlHierarchyFromDataModel reads that state. In the designer it builds a static
 * mock-up; otherwise it configures one reused ParameterList child from this control's button and
 * text settings. The child's submit event runs through OnSubmitClicked, DoSubmitClicked, Submit
 * and ApplyChanges, which merge the entered values into the report and, when enabled, hand the
 * report to propagateParameters with the destination objects.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Collections;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.WebControls.Design;
using AlraLios.Enterprise.WebControls.Utils;
using AlraLios.Enterprise.Utils;
using AlraLios.Enterprise.Framework;
using AlraLios.Reporting.WebControls;
using AlraLios.Shared;
using AlraLios.ReportSource;

namespace AlraLios.Enterprise.WebControls
{
    using Utilities = AlraLios.Enterprise.Utils.Utilities;
    /// <summary>
    /// The ReportParameters control shows a UI for prompting report parameters.
    /// </summary>
    [
    ToolboxBitmap(typeof(ReportParameters), "images.ReportParameters.bmp"),
    Designer(typeof(ItemSourceConsumerDesigner)),
    DefaultEvent("SubmitClicked")
    ]
    public class ReportParameters : BaseControl, IEnterpriseItemConsumer
    {

        #region Members

        /// <summary>
        /// Default for LabelAlignment; the same constant feeds the DefaultValue attribute on that
        /// property, so the designer's notion of the default matches the field's starting value.
        /// </summary>
        private const HorizontalAlign DEFAULT_LABEL_ALIGNMENT = HorizontalAlign.Right;

        private HorizontalAlign _labelAlignment = DEFAULT_LABEL_ALIGNMENT;
        /// <summary>
        /// Read only in ApplyChanges. Propagation needs this to be true and PropagateDestination to
        /// be non-null with at least one object.
        /// </summary>
        private bool _propagate = false;
        private InfoObjects _propagateDestination = null;
        /// <summary>
        /// Child list created in CreateControlHierarchyFromDataModel and reused on later rebuilds.
        /// It stays null in design mode or when a message UI is shown. ApplyChanges reads its
        /// ParameterFieldInfo, so a submit depends on the runtime hierarchy having been built
        /// first.
        /// </summary>
        private AlraLios.Reporting.WebControls.ParameterList _parameterList = null;
        /// <summary>
        /// The three button settings objects are created lazily by their property getters, not
        /// here.
        /// </summary>
        private SubmitButtonProps _submitButtonProps = null;
        private AddButtonProps _addButtonProps = null;
        private RemoveButtonProps _removeButtonProps = null;
        private EnterpriseItem _itemSource = null;
        /// <summary>
        /// Created once per control instance. PopulateDataModelFromDataSource fills it, and it is
        /// handed to the list only while IsDataBinding is true.
        /// </summary>
        private ParameterFields _parameterFields = new ParameterFields();

        /// <summary>
        /// A fixed ID gives the child list the same ID on every request, so its posted state and
        /// events map back to the same control.
        /// </summary>
        private const string PARAMETER_LIST_ID = "ParamID";
        #endregion

        #region Events
        
            /// <summary>
            /// SubmitClicked event is raised.
            /// </summary>
        [LocalizedDescription("IDS_EVENT_SUBMITING")]
        [LocalizedCategory("IDS_CATEGORY_ACTION")]
        public event EventHandler SubmitClicked;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the item source.
        /// </summary>
        [
        RefreshProperties(RefreshProperties.All),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        DefaultValue((string) null),
        LocalizedDescription("IDS_PROP_ITEM_SOURCE")
        ]
        public EnterpriseItem ItemSource 
        {
            get 
            { 
                return _itemSource;
            } 
            set 
            {
                // Assignment happens only when a different reference is given; the setter has no
                // other side effect.
                if (_itemSource != value)
                {
                    _itemSource = value;
                }
            }
        }

        /// <summary>
        /// Identity is taken from ItemSource and is null when no source is set.
        /// PopulateDataModelFromDataSource and DoSubmitClicked check it before any logon-dependent
        /// work.
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never)]
        protected sealed override Identity IdentityInternal
        {
            get 
            {
                if (ItemSource != null)
                {
                    return ItemSource.Identity;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the submit button properties.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_BUTTONPROPS_DESCRIPTION"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public SubmitButtonProps SubmitButton 
        {
            get 
            {
                // Created on first read with this control as owner, the property's name, and
                // Notify as the change callback. Later reads return the same instance.
                if (_submitButtonProps == null)
                {
                    _submitButtonProps = new SubmitButtonProps(this, "SubmitButton", Notify);
                }
                return _submitButtonProps;
            }
        }

        /// <summary>
        /// Gets the add button properties.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_ADDBUTTONPROPS_DESCRIPTION"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public AddButtonProps AddButton 
        {
            get 
            {
                // Same lazy pattern as SubmitButton; the instance is created the first time any
                // caller reads it, including CreateControlHierarchyFromDataModel.
                if (_addButtonProps == null)
                {
                    _addButtonProps = new AddButtonProps(this, "AddButton", Notify);
                }
                return _addButtonProps;
            }
        }

        /// <summary>
        /// Gets the remove button properties.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_REMOVEBUTTONPROPS_DESCRIPTION"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public RemoveButtonProps RemoveButton 
        {
            get 
            {
                if (_removeButtonProps == null)
                {
                    // Same lazy pattern; reading RemoveButton during hierarchy creation creates
                    // the object if nothing else has.
                    _removeButtonProps = new RemoveButtonProps(this, "RemoveButton", Notify);
                }
                return _removeButtonProps;
            }
        }

        /// <summary>
        /// Gets or sets text to be displayed when parameters list is empty.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_EMPTY_TEXT"),
        LocalizedDefaultStringValue("IDS_PROP_EMPTY_TEXT_DEFAULT")
        ]
        public string EmptyText
        {
            get 
            {
                // ViewState holds only an explicitly set value, so it survives postbacks. When
                // none is stored, the localized default string is returned.
                string val = ViewState["EmptyText"] as string;
                return (val != null ? val : GetLocalizedString("IDS_PROP_EMPTY_TEXT_DEFAULT"));
            }
            set 
            {
                // Compares with the effective value, so assigning the default text while nothing
                // is stored leaves ViewState untouched and does not flag a rebuild.
                if (EmptyText == value)
                    return;
                ViewState["EmptyText"] = value;
                // Marks the built hierarchy stale so the new text appears once the controls are
                // rebuilt.
                IsControlHierarchyStale = true;
            }
        }

        /// <summary>
        /// Gets or sets text to be displayed when current user logged off from BusinessObjects Enterprise.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_USER_LOGGED_OFF_TEXT"),
        LocalizedDefaultStringValue("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT")
        ]
        public string LoggedOffText 
        {
            get 
            {
                // Same ViewState-or-localized-default pattern as EmptyText;
                // PopulateDataModelFromDataSource uses it as the message when the identity is not
                // logged on.
                string val = ViewState["LoggedOffText"] as string;
                return (val != null ? val : GetLocalizedString("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT"));
            }
            set 
            {
                if (LoggedOffText == value)
                    return;
                ViewState["LoggedOffText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary>
        /// Gets or sets text to be displayed when report is not set.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_NOT_REPORT_TEXT"),
        LocalizedDefaultStringValue("IDS_PROP_NOT_REPORT_TEXT_DEFAULT")
        ]
        public string NotReportText 
        {
            get 
            {
                // Stored under its own ViewState key; shown as the message when the selected
                // object yields no report.
                string val = ViewState["notReportText"] as string;
                return (val != null ? val : GetLocalizedString("IDS_PROP_NOT_REPORT_TEXT_DEFAULT"));
            }
            set 
            {
                if (NotReportText == value)
                    return;
                ViewState["notReportText"] = value;
                IsControlHierarchyStale = true;

            }
        }

        /// <summary>
        /// Gets or sets the alignment of the labels displayed to the left of the user interface elements.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_LABEL_ALIGNMENT"),
        DefaultValue(DEFAULT_LABEL_ALIGNMENT)
        ]
        public HorizontalAlign LabelAlignment
        {
            get {   return   _labelAlignment;    }
            set
            {
                // Unlike the text properties, alignment is kept in a field rather than ViewState.
                // An unchanged value returns early and does not flag a rebuild.
                if (LabelAlignment == value)
                    return;
                _labelAlignment = value;
                IsControlHierarchyStale = true;
                return;
            }
        }

        /// <summary>
        /// Gets or sets the label for the value column.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_VALUE_LABEL_TEXT"),
        LocalizedDefaultStringValue("IDS_VALUE")
        ]
        public string ValueText
        {
            get {
                // Caption for the value row. It is HTML-encoded in the design-mode mock-up and
                // passed as ValueLabelText to the runtime list.
                string val = ViewState["ValueText"] as string;
                return (val != null ? val : GetLocalizedString("IDS_VALUE"));
            }
            set
            {
                if (ValueText == value)
                    return;
                ViewState["ValueText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary>
        /// Gets or sets the label for the parameters column.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_PARAMETERS_LABEL_TEXT"),
        LocalizedDefaultStringValue("IDS_PARAMETERS")
        ]
        public string ParametersText
        {
            get
            {
                // Caption for the chosen-parameters row. It is HTML-encoded in the mock-up and
                // passed as ParametersLabelText to the runtime list.
                string val = ViewState["ParametersText"] as string;
                return (val != null ? val : GetLocalizedString("IDS_PARAMETERS"));
            }
            set {
                if (ParametersText == value)
                    return;
                ViewState["ParametersText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary>
        /// Gets or sets value that indicates whether parameter values will be propagated when the
        /// submit button is clicked.
        /// </summary>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_PARAMETERS_PROPAGATE_ENABLED"),
        DefaultValue(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public bool PropagateEnabled
        {
            get 
            {    
                return _propagate;
            }
            set 
            {   
                _propagate = value;
            }
        }

        /// <summary>
        /// Gets or sets the info objects that parameter values are propagated to.
        /// </summary>
            /// <value>The info objects, or <see langword="null"></see> if there are none.</value>
        [
        LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
        LocalizedDescription("IDS_PROP_PARAMETERS_PROPAGATE_DESTINATION"),
        DefaultValue((string) null),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public InfoObjects PropagateDestination 
        {
            get 
            {            
                // A plain field with no copy; ApplyChanges enumerates whatever collection is
                // assigned at submit time.
                return _propagateDestination;
            }
            set 
            {
                _propagateDestination = value;
            }
        }

        /// <summary>
        /// Gets the parameter list.
        /// </summary>
            /// <value>The parameter list.</value>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        CLSCompliant(false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public AlraLios.Reporting.WebControls.ParameterList ParameterList 
        {
            get 
            {
                // Null until a runtime, non-message hierarchy has been built.
                return _parameterList;
            }
        }

        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        protected bool HasParameterFields 
        {
            get
            {
                // A missing entry reads as false, so before any population the control behaves as
                // if the report has no parameters.
                Object val = ViewState["HasParameterFields"];
                if (val == null)
                    return false;
                return (bool) val;
            }
            set 
            {
                // Writes only on change, so while the flag is false and has never been set,
                // ViewState carries no entry for it.
                if (HasParameterFields == value)
                    return;
                ViewState["HasParameterFields"] = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an instance of <see cref="ReportParameters"></see>.
        /// </summary>
        public ReportParameters() : base()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a control hierarchy from the data in the UI state object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IList CreateControlHierarchyFromDataModel() 
        {
            try 
            {
                if (_traceSwitch.TraceVerbose) 
                {                    
                }
                // The base list is the container that every branch below adds to and returns.
                IList controls = base.CreateControlHierarchyFromDataModel();
                
                // When PopulateDataModelFromDataSource chose a message (no source, identity,
                // logon, object or report), only the base controls are returned and no parameter
                // UI is built.
                if (IsMessageUI) 
                {
                    return controls;
                }

                // The designer has no live item source, so a fixed mock-up of the runtime layout
                // is drawn instead of the real list.
                if (DesignMode)
                {
                    // Four rows by four columns: description, value entry with add button, chosen
                    // values with remove button, and submit.
                    TableFactory tableFactory = new TableFactory(4, 4);
                    tableFactory.GetTable().CellPadding = 0;
                    tableFactory.GetTable().CellSpacing = 2;
                    controls.Add(tableFactory.GetTable());
                    // Row 0 is merged from column 0 over four cells so the description label spans
                    // the table.
                    tableFactory.MergeTableCells(0, 0, 4);
                    Label label = new Label();
                    label.Text = GetLocalizedString("IDS_FAKE_PARAMETER_DESC");
                    tableFactory.GetTableCell(0, 0).Controls.Add(label);

                    Label label1 = new Label();
                    // The caption is HTML-encoded because Label.Text is rendered as raw markup.
                    // The trailing non-breaking space keeps a gap before the text box.
                    label1.Text = HttpUtility.HtmlEncode(ValueText) + "&nbsp;";

                    tableFactory.GetTableCell(1, 0).HorizontalAlign = _labelAlignment;
                    tableFactory.GetTableCell(1, 0).Controls.Add(label1);

                    TextBox textBox = new TextBox();
                    textBox.Width = Unit.Pixel(200);
                    tableFactory.GetTableCell(1, 1).Controls.Add(textBox);

                    DropDownList list = new DropDownList();
                    // A single placeholder item only shows the drop-down's shape; it carries no
                    // real value.
                    list.Items.Add(new ListItem(GetLocalizedString("IDS_USE_VALUE"), GetLocalizedString("IDS_USE_VALUE")));
                    tableFactory.GetTableCell(1, 2).Controls.Add(list);

                    // The button ID is built from this control's ID plus a suffix, so several
                    // instances on one page get different IDs.
                    IButton addButton = WebUtils.CreateButton(AddButton, this.ID + "AddButtonID");
                    tableFactory.GetTableCell(1, 3).Controls.Add(addButton as Control);

                    Label label2 = new Label();
                    label2.Text = HttpUtility.HtmlEncode(ParametersText) + "&nbsp;";

                    tableFactory.GetTableCell(2, 0).HorizontalAlign = _labelAlignment;
                    tableFactory.GetTableCell(2, 0).VerticalAlign = VerticalAlign.Top;
                    tableFactory.GetTableCell(2, 0).Controls.Add(label2);

                    ListBox resultListBox = new ListBox();
                    resultListBox.Width = Unit.Pixel(200);
                    resultListBox.Rows = 6;
                    tableFactory.GetTableCell(2, 1).Controls.Add(resultListBox);

                    // The remove button sits in a merged cell starting at column 2. It is aligned
                    // bottom-left so it lines up beside the list box's lower edge.
                    tableFactory.MergeTableCells(2, 2, 2);
                    IButton removeButton = WebUtils.CreateButton(RemoveButton, this.ID + "RemoveButtonID");
                    tableFactory.GetTableCell(2, 2).HorizontalAlign = HorizontalAlign.Left;
                    tableFactory.GetTableCell(2, 2).VerticalAlign = VerticalAlign.Bottom;
                    tableFactory.GetTableCell(2, 2).Controls.Add(removeButton as Control);

                    // The submit UI goes in row 3, merged from column 1, leaving the label column
                    // empty as in the rows above.
                    tableFactory.MergeTableCells(3, 1, 3);
                    ActionUIGenerator.GenerateActionUI(SubmitButton, tableFactory.GetTableCell(3, 1));
                    CascadeProperties( controls );
                }
                else
                {
                    #region Register

                    // The list is created only once per control instance and keeps its fixed ID,
                    // so a rebuild reuses the same child instead of adding a second one.
                    if (_parameterList == null)
                    {
                        _parameterList = new AlraLios.Reporting.WebControls.ParameterList();
                        _parameterList.ID = PARAMETER_LIST_ID;
                    }
                    controls.Add(_parameterList);

                    // A one-cell table carries the no-parameters message. It is always added, and
                    // only its visibility changes below.
                    TableFactory tf = new TableFactory(1, 1);

                    Table emptyTable = tf.GetTable();
                    controls.Add(emptyTable);

                    Label emptyLabel= new Label();
                    // The message is prefixed with this control's ID and a line break, so the page
                    // shows which control has no parameters.
                    emptyLabel.Text= ID + ": <br> " + GetLocalizedString("IDS_NO_REPORTPARAMETERS");
                    (tf.GetTableCell(0, 0) as TableCell).Controls.Add(emptyLabel);

                    // Set by PopulateDataModelFromDataSource. With parameters, the list is
                    // configured and shown and the empty table is hidden.
                    if (HasParameterFields)
                    {
                        // Every setting is copied on each build, so changes to this control's
                        // properties since the last build reach the child.
                        _parameterList.EffectiveUICulture = EffectiveUICulture;
                        _parameterList.EffectiveCulture = EffectiveCulture;
                        _parameterList.Visible = true;
                        _parameterList.LabelAlignment = _labelAlignment;
                        _parameterList.ShowHeader = false;
                        _parameterList.ValueLabelText = ValueText;
                        _parameterList.ParametersLabelText= ParametersText;

                        // Button type, text and image come from the props objects; reading them
                        // here creates any that do not exist yet.
                        _parameterList.AddButtonType = AddButton.Type;
                        _parameterList.AddText = AddButton.Text;
                        _parameterList.AddButtonImageURL = AddButton.ImageUrl;

                        _parameterList.RemoveButtonType = RemoveButton.Type;
                        _parameterList.RemoveText = RemoveButton.Text;
                        _parameterList.RemoveButtonImageURL = RemoveButton.ImageUrl;

                        _parameterList.SubmitButtonType = SubmitButton.Type;
                        _parameterList.SubmitText = SubmitButton.Text;
                        _parameterList.SubmitVisible = SubmitButton.Visible;
                        _parameterList.SubmitButtonImageURL =  SubmitButton.ImageUrl;
                        _parameterList.SubmitButtonAlignment = SubmitButton.Alignment;
                        _parameterList.Enabled= Enabled;
                        _parameterList.CssClass = CssClass;
                        // Renderer turns this control's style into inline style strings that the
                        // list applies to itself, its inputs and its labels.
                        _parameterList.InlineStyle = Renderer.InlineStyleToHtml(this);
                        _parameterList.InputInlineStyle = Renderer.InputInlineStyleToHtml(this);
                        _parameterList.LabelInlineStyle = Renderer.LabelStyleToHtml(this);

                        // Removing before adding keeps exactly one subscription even when the
                        // hierarchy is built more than once on the same list instance.
                        _parameterList.ParameterSubmit -= new EventHandler(ParameterList_ParameterSubmit);
                        _parameterList.ParameterSubmit += new EventHandler(ParameterList_ParameterSubmit);

                        emptyTable.Visible = false;
                    }
                    else
                    {
                            // Without parameters, the list stays in the control tree but hidden,
                            // and the empty message shows instead; style settings are cascaded
                            // only in this branch.
                            _parameterList.Visible = false;
                            emptyTable.Visible = true;
                        CascadeProperties(controls);

                    }
                    // Parameter data is assigned to the list only during data binding; on other
                    // builds this code leaves the list's ParameterFieldInfo as it was.
                    if (IsDataBinding)
                        _parameterList.ParameterFieldInfo = _parameterFields;
                #endregion
                }
                return controls;
            }
            finally 
            {
                if (_traceSwitch.TraceVerbose) 
                {                    
                }
            }
        }

        /// <summary>
        /// Fill in data from data source.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void PopulateDataModelFromDataSource() 
        {
            try 
            {
                if (_traceSwitch.TraceVerbose) 
                {                    
                }
                // Base population runs first. Each check below stops at the first problem, sets
                // IsMessageUI and a message, and leaves _parameterFields and HasParameterFields
                // unchanged.
                base.PopulateDataModelFromDataSource();

                if (ItemSource == null)
                {
                    // The order matters: later checks dereference ItemSource and IdentityInternal,
                    // which only the earlier checks guarantee are non-null.
                    IsMessageUI = true;
                    MessageText = string.Format(GetLocalizedString("IDS_ITEM_SOURCE_MISSING_FORMAT"),ID);
                    return;
                }
                if (IdentityInternal == null) 
                {
                    IsMessageUI = true;
                    // This message is formatted with the item source's ID, while the
                    // missing-source message above uses this control's ID.
                    MessageText = string.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ItemSource.ID);
                    return;
                }
                // An identity that exists but is not logged on shows LoggedOffText instead of
                // reading the report.
                if (!IdentityInternal.IsLoggedOnAuto) 
                {
                    IsMessageUI = true;
                    MessageText = LoggedOffText;
                    return;
                }

                InfoObject item = ItemSource.InfoObject;
                // An item source without an InfoObject shows EmptyText.
                if (item == null) 
                {
                    IsMessageUI = true;
                    MessageText = EmptyText;
                    return;
                }

                Report report = Utilities.GetReportFromItem(item);

                // A null result from GetReportFromItem shows NotReportText.
                if (report == null)
                {
                    IsMessageUI = true;
                    MessageText = NotReportText;
                    return;
                }

                // The using block disposes the desktop parameters collection once its contents
                // have been copied into _parameterFields.
                using (AlraLios.Enterprise.Desktop.ReportParameters reportParameters = report.ReportParameters)
                {
                    ReportParametersUtils.PopulateParameterFields(reportParameters,
                                                                                _parameterFields);
                }

                // An empty parameter set makes the hierarchy show the empty-table message instead
                // of the list.
                HasParameterFields = _parameterFields.Count > 0;
            }
            finally 
            {
                if (_traceSwitch.TraceVerbose) 
                {                    
                }
            }
        }

        /// <summary>
        /// Saves any change made to the dest info objects.
        /// </summary>
            /// <param name="dest">The item source.</param>
        public void Submit(IItemSource dest) 
        {
            try 
            {
                if (_traceSwitch.TraceVerbose) 
                {                    
                }
                // Returns silently, raising no error, when there is no destination, no identity,
                // or an identity that is not logged on.
                if (dest == null || dest.Identity == null || !dest.Identity.IsLoggedOnAuto)
                    return;

                // ApplyChanges is passed as the callback that receives the InfoObject to change;
                // EnterpriseItemSource drives the save itself.
                EnterpriseItemSource.ApplyChanges(dest, new ChangeApplier(ApplyChanges));
            }
            finally 
            {
                if (_traceSwitch.TraceVerbose) 
                {                    
                }
            }
        }

        private void ApplyChanges(InfoObject item)
        {
            // Precondition: the item must yield a report, because the result is used directly
            // below.
            Report report = Utilities.GetReportFromItem(item);

            // The list's values are merged into the report before propagation runs.
            // propagateParameters then copies current values it reads from this same report item.
            using (AlraLios.Enterprise.Desktop.ReportParameters reportParameters = report.ReportParameters)
            {
                ReportParametersUtils.MergeFromParameterFields(_parameterList.ParameterFieldInfo, reportParameters);

                // Propagation runs only if all three hold: the flag is set, a destination
                // collection is assigned, and it holds at least one object.
                if (PropagateEnabled && PropagateDestination != null && PropagateDestination.Count > 0)
                    propagateParameters(report, PropagateDestination);
            }
        }
        // For developers of the parameters control, this is how the propagation to additional objects works.  Keep
        // in mind that the documents must be the same and also the reportparameter must have the same name in order to propagate
        private void propagateParameters(InfoObject item, InfoObjects destObjs)
        {
            // Source parameters are indexed from 1 to Count here and in the lookup table below.
            AlraLios.Enterprise.Desktop.ReportParameters reportParameters = Utilities.GetReportFromItem(item).ReportParameters;

            //  make the keys the parameter name, use the value to find the index of the parameter
            // we wont have to do string comparer on the full parameter list
            Hashtable parameters = new Hashtable(reportParameters.Count);
            // A parameter that belongs to a named subreport gets that name appended, so "Region"
            // in the main report and "Region" in subreport "Sales" become keys "Region" and
            // "Region (Sales)". Hashtable.Add throws if two parameters produce the same key.
            for (int i = 1; i <= reportParameters.Count; i++)
            {
                string name = reportParameters[i].ParameterName;
                if (reportParameters[i].ReportName != "")
                    name = name + " (" + reportParameters[i].ReportName + ")";
                parameters.Add(name, i);
            }

            System.Collections.IEnumerator eInfoObjects = destObjs.GetEnumerator();
            InfoObject d;
            ReportParameter thatRP;
            ReportParameter thisRP;
            ReportParameterValues values;
            ReportParameterValues thoseValues;

            // Each destination object is handled on its own; a mismatch ends work only on the
            // current object, and the outer loop moves to the next.
            while (eInfoObjects.MoveNext())
            {
                // The self-skip below compares references, so only the same object instance as the
                // source is skipped.
                d = (InfoObject)eInfoObjects.Current;

                // dont propagate to the source report, in case the user added it manually to the propagation list
                if (d == item)
                    continue;

                // make sure its a report
                if (!(d is Report))
                    continue;

                // The destination's parameters are walked in their own order, and each key is
                // rebuilt the same way as in the source table.
                Report destRpt = (Report)d;

                // now go thru all this report's parameters.  If there is a name match the ensure that
                // the rest of the key attributes of the parameter have the same values
                System.Collections.IEnumerator eRps = destRpt.ReportParameters.GetEnumerator();
                // The first parameter that is missing from the source or fails any check ends this
                // loop with break. Parameters handled before it keep their newly copied values,
                // and later ones are left untouched.
                while (eRps.MoveNext())
                {
                    thatRP = (ReportParameter)eRps.Current;

                    // make the name.  This name id what the key is, we also need it as a workl later to check the
                    // value collection
                    string paramName = thatRP.ParameterName;
                    if (thatRP.ReportName != "")
                        paramName = paramName + " (" + thatRP.ReportName + ")";

                    // if the name matchs, then we use the index to find the parameter.
                    // otherwise we're done with this dest report, we will move to the next report in the while loop
                    if (!parameters.ContainsKey(paramName))
                        break;
                    // The stored index fetches the matching source parameter directly, with no
                    // further name search.
                    thisRP = reportParameters[(int)parameters[paramName]];
                    // done with the name comparison.

                    // now check the items that are usually done during customization that may couse incompatibility.
                    if (thatRP.ValueType != thisRP.ValueType)
                        break;
                    // Each of these attributes must be equal in destination and source; any
                    // difference stops work on this report.
                    if (thatRP.EditMask != thisRP.EditMask)
                        break;
                    if (thatRP.EnableExclusiveGroup != thisRP.EnableExclusiveGroup)
                        break;
                    if (thatRP.GroupNumber != thisRP.GroupNumber)
                        break;
                    if (thatRP.PartOfGroup != thisRP.PartOfGroup)
                        break;
                    if (thatRP.EnableMultipleValues != thisRP.EnableMultipleValues)
                        break;
                    if (thatRP.EnableNullValue != thisRP.EnableNullValue)
                        break;
                    // Range bounds are compared only when the destination limits ranges. In that
                    // case the source must also limit them, and both MaximumValue and MinimumValue
                    // must be equal by Equals.
                    if (thatRP.EnableRangeLimit)
                    {
                        if (thatRP.EnableRangeLimit != thisRP.EnableRangeLimit)
                            break;

                        if (!thatRP.MaximumValue.Equals(thisRP.MaximumValue))
                            break;

                        if (!thatRP.MinimumValue.Equals(thisRP.MinimumValue))
                            break;
                    }
                    if (thatRP.SupportsDiscreteValues != thisRP.SupportsDiscreteValues)
                        break;
                    if (thatRP.SupportsRangeValues != thisRP.SupportsRangeValues)
                        break;

                    // check to see if this one is locked.  If so then we want to ensure that the default values
                    // in the parameter fields collection match the default values of this parameter.  This
                    // ensures the the report is not going to be different between the 2 (srce and dest) because
                    // the default values are different.
                    if (thatRP.DisallowEditing)
                    {
                        // For a destination that disallows editing, the source must also disallow
                        // it and agree on whether a default value is set.
                        if (thatRP.DisallowEditing != thisRP.DisallowEditing)
                            break;

                        if (thatRP.IsDefaultValueSet != thisRP.IsDefaultValueSet)
                            break;

                        thoseValues = thisRP.DefaultValues;
                        values = thatRP.DefaultValues;

                        // Equal counts let the two enumerators advance in step, so the loop checks
                        // MoveNext on only one of them.
                        if( values.Count != thoseValues.Count)
                            break;

                        // eValues walks the source defaults and eThoseValues the destination
                        // defaults, so v below is a source value and tv a destination value.
                        System.Collections.IEnumerator eValues = thoseValues.GetEnumerator();
                        System.Collections.IEnumerator eThoseValues = values.GetEnumerator();
                        bool equal= true;
                        while (eThoseValues.MoveNext())
                        {
                            eValues.MoveNext();
                            ReportParameterValue v= (ReportParameterValue) eValues.Current;
                            ReportParameterValue tv = (ReportParameterValue)eThoseValues.Current;

                            bool sv= v.IsSingleValue;
                            bool stv= tv.IsSingleValue;

                            // A single value never matches a range value at the same position.
                            if (sv != stv)
                            {
                                equal = false;
                                break;
                            }

                            // Single values must agree in IsNull and Value. Range values must
                            // agree in both endpoint values and all four bound flags.
                            if (stv)
                            {
                                ReportParameterSingleValue sing= v.SingleValue;
                                ReportParameterSingleValue thatSing = tv.SingleValue;

                                if (thatSing.IsNull != sing.IsNull)
                                {
                                    equal = false;
                                    break;
                                }

                                if (thatSing.Value != sing.Value)
                                {
                                    equal = false;
                                    break;
                                }

                            }
                            else
                            {
                                ReportParameterRangeValue range= v.RangeValue;
                                ReportParameterRangeValue thatRange = tv.RangeValue;

                                if (thatRange.FromValue.Value != range.FromValue.Value)
                                {
                                    equal = false;
                                    break;
                                }

                                if (thatRange.ToValue.Value != range.ToValue.Value)
                                {
                                    equal = false;
                                    break;
                                }

                                if (thatRange.HasNoLowerBound != range.HasNoLowerBound)
                                {
                                    equal = false;
                                    break;
                                }

                                if (thatRange.IncludesLowerBound != range.IncludesLowerBound)
                                {
                                    equal = false;
                                    break;
                                }

                                if (thatRange.HasNoUpperBound != range.HasNoUpperBound)
                                {
                                    equal = false;
                                    break;
                                }

                                if (thatRange.IncludesUpperBound != range.IncludesUpperBound)
                                {
                                    equal = false;
                                    break;
                                }
                            }

                        }
                        // Any difference found in the default lists stops work on this report.
                        if (!equal)
                            break;


                    }

                    // ok to go.  clear the destinations current values collection and just put in the values
                    // from the parameters in the _parameterFields collection
                    ReportParameterValues currentValues = thisRP.CurrentValues;

                    ReportParameterValues thatCurrentValues = thatRP.CurrentValues; 
                    // Clearing happens only after every check for this parameter has passed, so a
                    // parameter that fails keeps its existing current values.
                    thatCurrentValues.Clear();

                    System.Collections.IEnumerator eCurrentValues = currentValues.GetEnumerator();
                    while ( eCurrentValues.MoveNext() )
                    {
                        ReportParameterValue val = (ReportParameterValue)eCurrentValues.Current;
                        if ( val.IsSingleValue )
                        {
                            ReportParameterSingleValue single = val.SingleValue;
                            // New value objects are created through the destination parameter, and
                            // each field is copied across, rather than adding the source's value
                            // objects.
                            ReportParameterSingleValue thatSingle = thatRP.CreateSingleValue();
                            thatSingle.Value= single.Value;
                            thatSingle.IsNull= single.IsNull;
                            thatCurrentValues.Add(thatSingle);
                        }
                        else
                        {
                            ReportParameterRangeValue range= val.RangeValue;
                            // Range values copy both endpoint values and all four bound flags, so
                            // open-ended and exclusive ranges are kept.
                            ReportParameterRangeValue thatRange = thatRP.CreateRangeValue();
                            thatRange.FromValue.Value = range.FromValue.Value;
                            thatRange.ToValue.Value = range.ToValue.Value;
                            thatRange.IncludesLowerBound = range.IncludesLowerBound;
                            thatRange.HasNoLowerBound = range.HasNoLowerBound;
                            thatRange.IncludesUpperBound = range.IncludesUpperBound;
                            thatRange.HasNoUpperBound = range.HasNoUpperBound;
                            thatCurrentValues.Add(thatRange);

                        }


                    }// end of while
                    
                }// end of while
            }// end of while
        }

        #region Events

        /// <summary>
        /// Relays the list's submit to OnSubmitClicked, so both auto-handling and the public event
        /// run.
        /// </summary>
        private void ParameterList_ParameterSubmit(object source , EventArgs e)
        {
            OnSubmitClicked(e);
        }

        /// <summary>
        /// Submits the changes to the item source and schedules it.
        /// </summary>

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void DoSubmitClicked(EventArgs e) 
        {            
            // Does nothing unless the item source has a logged-on identity. Submit checks the same
            // conditions again on ItemSource before applying.
            if (IdentityInternal == null || !IdentityInternal.IsLoggedOnAuto)
                return;
            Submit(ItemSource);
            // Schedule runs on the same item source after Submit has returned.
            ItemSource.Schedule( );
        }

        /// <summary>
        /// Raises the  <c>SubmitClicked</c> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"></see>. This event is fired when 
        /// the end user clicks on the submit button on the default UI.</param>
        private void OnSubmitClicked(EventArgs e) 
        {
            // With AutoHandleEvents on, the values are saved and scheduled before subscribers hear
            // of the click.
            if( AutoHandleEvents ) 
            {
                DoSubmitClicked( e );
                // Rebinds the whole page after the save, so controls bound to the item pick up its
                // new state.
                Page.DataBind();
            }   
            // SubmitClicked is raised whether or not auto-handling ran; when it did, handlers see
            // the state after the save.
            if (SubmitClicked != null)
                SubmitClicked(this, e);
        }
        #endregion
        #endregion

        #region static members

        /// <summary>
        /// Shared by all instances and named after this type's full name; its verbose level is
        /// checked at entry and exit of the data and submit methods.
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(ReportParameters).FullName, "traces Business Objects ReportParameters web control");
        /// <summary>
        /// Wraps the switch's display name in parentheses.
        /// </summary>
        private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName); 
        #endregion
    }
}
