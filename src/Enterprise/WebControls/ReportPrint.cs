/*
 * Web control that shows and edits a report's printer settings (printing on or off, default or
 * named printer, page range, copies and collation) and writes them back to the reports of an item
 * source. On a data-source load it checks the item source, identity and logon in that order,
 * resets the settings to defaults and, for a single item, copies the report's printer options into
 * view state; for several items it only checks that each one is a report. The child table rows are
 * built from those view-state values, and posted form data is read back into the same values
 * through the child controls' unique IDs. A Submit command raised by a valid page goes to
 * OnSubmitClicked, which can write the values through Submit and UpdateReportPrinter and schedule
 * the item source before raising SubmitClicked. The offered print formats come from
 * VisiblePrintFormats, parsed once into a cache that is emptied when that property changes or view
 * state is reloaded.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Utils;
using AlraLios.Enterprise.WebControls.Design;
using AlraLios.Enterprise.WebControls.Utils;

using InfoObject = AlraLios.Enterprise.InfoObject;
using ReportPrinterOptions = AlraLios.Enterprise.Desktop.ReportPrinterOptions;
using CePrintCollateType = AlraLios.Enterprise.Desktop.CePrintCollateType;

namespace AlraLios.Enterprise.WebControls
{
    using Utilities = AlraLios.Enterprise.Utils.Utilities;
    /// <summary>
    /// Provides an interface for maintaining and setting report print options. 
    /// </summary>
    [ToolboxBitmap(typeof(ReportPrint), "images.ReportPrint.bmp")]
    [DesignerAttribute(typeof(ItemSourceConsumerDesigner))]
    [DefaultEvent("SubmitClicked")]
    public class ReportPrint : BaseControl, IHasEditableDropDownList, IItemSourceConsumer
    {
        #region Fields
        /// <summary>
        /// The switch is named after the class's full name. Each method brackets its body with
        /// Entering and Exiting lines written only at verbose level, and the exit line sits in a
        /// finally block so it is still written when the body returns early or throws.
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(ReportPrint).FullName,
            "traces Business Objects ReportPrint web control");

        // use this category variable to bracket each method body trace
        private static readonly string _traceCategory = "(" + _traceSwitch.DisplayName + ")";

        // default field values for data model
        private const HorizontalAlign DEFAULT_LABEL_ALIGNMENT = HorizontalAlign.Right;

        /// <summary>
        /// Defaults used both by ResetDataModel and by the view-state getters when nothing is
        /// stored. A null printer name with the default-printer flag set means no named printer is
        /// chosen.
        /// </summary>
        private const bool DEFAULT_USER_DEFAULT_PRINTER = true;
        private const string DEFAULT_PRINTER_NAME = null;

        /// <summary>
        /// Page numbers stay strings because they round-trip through text inputs; they are only
        /// parsed in UpdateReportPrinter, and then only when AllPages is false.
        /// </summary>
        private const bool DEFAULT_ALL_PAGES = true;
        private const string DEFAULT_PAGE = "1";

        /// <summary>
        /// Kept as text like the page numbers; UpdateReportPrinter converts it with int.Parse.
        /// </summary>
        private const string DEFAULT_COPIES = "1";

        // user action command names
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected const string SUBMIT_COMMAND_NAME = "Submit";

        // ID & "name.value" for textbox controls
        private const string CopiesTextBoxID = "CopiesTextBox";
        /// <summary>
        /// Fixed IDs give the text boxes predictable names: the client script looks up
        /// "&lt;ClientID&gt;_PrinterTextBox", and the copies validator refers to CopiesTextBoxID.
        /// </summary>
        private const string PrinterTextBoxID = "PrinterTextBox";

        // radio button group name
        private const string PRINTER_GROUP = "PrintGroup";

        /// <summary>
        /// This string is both the JavaScript function name written by RegisterClientScript and the
        /// ClientValidationFunction of the printer validator, so the two uses must stay identical.
        /// </summary>
        private string PRINTER_TEXTBOX_REQUIRED_VALIDATION = "PrinterTextBoxRequiredValidation";

        // properties collection
        private Unit _inputControlWidth = Unit.Pixel(200);
        /// <summary>
        /// Held in a field rather than in view state. It is applied to every label cell and handed
        /// to the page range control.
        /// </summary>
        private HorizontalAlign _labelAlignment = HorizontalAlign.Right;

        // child controls
        private DropDownList _printDropDownList = null;
        /// <summary>
        /// These child-control fields are set only by CreateControlHierarchyFromDataModel. The
        /// printer-related ones stay null when the format is None, and
        /// PopulateDataModelFromPostData reads only the ones that are not null.
        /// </summary>
        private RadioButton _defaultPrinterRadioButton = null;
        private RadioButton _customPrinterRadioButton = null;
        private TextBox _printerTextBox = null;
        private PageRange _pageRangeControl = null;
        private TextBox _copiesTextBox = null;
        private DropDownList _collateDropDownList = null;

        // data model fields
        private IList _selectedDropDownListOptions = new ArrayList();
        /// <summary>
        /// The list above caches the parsed VisiblePrintFormats and is refilled only while it is
        /// empty; this one holds every known format and is built on first read.
        /// </summary>
        private IList _allDropDownListOptionsList = null;
        /// <summary>
        /// Backing value for SelectedPrintFormat; its getter and setter both snap it to a currently
        /// visible option.
        /// </summary>
        private ReportPrintType _selectedPrintFormat = ReportPrintType.RaltaNix;
        /// <summary>
        /// Readonly, so it can only be assigned in the constructor, which sets it to the default
        /// collation.
        /// </summary>
        private readonly AlraLios.Enterprise.Desktop.CePrintCollateType DEFAULT_PRINT_COLLATE_TYPE;

        /// <summary>
        /// Created on first read of SubmitButton, not here.
        /// </summary>
        private SubmitButtonProps _submitButtonProps;

        /// <summary>
        /// A plain field, not kept in view state.
        /// </summary>
        private IItemSource _itemSource = null;
        #endregion

        #region Constructors
        /// <summary> Constructor
        /// </summary>
        public ReportPrint()
        {
            // The only assignment to this readonly field.
            DEFAULT_PRINT_COLLATE_TYPE = CePrintCollateType.cePrintCollateTypeDefault;
        }
        #endregion

        #region Properties

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool NeedPostData
        {
            get { return true; }
        }

        /// <summary>Gets or sets a value indicating an <see cref="IItemSource"/> from which the control's data should be sourced.
        /// </summary>
        /// <value>The IItemSource instance from which the control's data is retrieved.
        /// </value>
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_ITEM_SOURCE")]
        public IItemSource ItemSource
        {
            get { return _itemSource; }
            set { _itemSource = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected sealed override Identity IdentityInternal
        {
            get
            {
                // The identity comes from the item source, so it is null whenever no item source
                // is set. PopulateDataModelFromDataSource and DoSubmitClicked both test for this.
                return ItemSource != null ? ItemSource.Identity : null;
            }
        }

        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_EMPTY_TEXT")]
        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_PROP_EMPTY_TEXT_DEFAULT")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public string EmptyText
        {
            get
            {
                // When view state has no value, the localized default is returned without being
                // stored.
                return ViewState["EmptyText"] as string ?? GetLocalizedString("IDS_PROP_EMPTY_TEXT_DEFAULT");
            }
            set
            {
                // The check compares against the getter, so assigning the localized default while
                // nothing is stored changes nothing and writes nothing to view state. Every text
                // property below follows the same pattern.
                if (EmptyText == value)
                    return;
                ViewState["EmptyText"] = value;
                // Every text setter here marks the control hierarchy stale only when the value
                // actually changes.
                IsControlHierarchyStale = true;
            }
        }

        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_USER_LOGGED_OFF_TEXT")]
        public string LoggedOffText
        {
            get
            {
                return ViewState["LoggedOffText"] as string ?? GetLocalizedString("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT");
            }
            set
            {
                if (LoggedOffText == value)
                    return;
                ViewState["LoggedOffText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_NOT_REPORT_TEXT")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_PROP_NOT_REPORT_TEXT_DEFAULT")]
        public string NotReportText
        {
            get
            {
                // The view-state key here starts with a lower-case letter, unlike the property
                // name.
                return ViewState["notReportText"] as string ?? GetLocalizedString("IDS_PROP_NOT_REPORT_TEXT_DEFAULT");
            }
            set
            {
                if (NotReportText == value)
                    return;
                ViewState["notReportText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary> Determines which print types are visible on the whole UI.
        /// Multiple types are separated with commas.
        /// </summary>
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_VISIBLE_PRINTS")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_ALL")]
        [Editor(typeof(DropDownListOptionsEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        public string VisiblePrintFormats
        {
            get
            {
                // The default equals the localized "IDS_ALL" string, which
                // SelectedDropDownListOptions treats as "show every format".
                return ViewState["VisiblePrintFormats"] as string ?? GetLocalizedString("IDS_ALL");
            }
            set
            {
                if (VisiblePrintFormats == value)
                    return;
                ViewState["VisiblePrintFormats"] = value;
                // Emptying the cache makes the next read of SelectedDropDownListOptions parse the
                // new string.
                _selectedDropDownListOptions.Clear();
                IsControlHierarchyStale = true;
            }
        }

        /// <summary>
        /// Allows the selected option to be set programmatically.
        /// </summary>
        /// <remarks>The selected option then becomes the default print option. Attempting to set an option that is not visible or invalid for this report type
        /// results in the selected option staying unchanged.</remarks>
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_DEFAULT_PRINT_TYPE")]
        [TypeConverter(typeof(DefaultDropDownListItemConverter))]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [DefaultValue(ReportPrintType.RaltaNix)]
        public ReportPrintType SelectedPrintFormat
        {
            get
            {
                // Reading can change the field. For example, with VisiblePrintFormats "None" and
                // the field still RaltaNix, the index is -1, so the field becomes None and None is
                // returned.
                if (SelectedDropDownListOptions.IndexOf(_selectedPrintFormat) < 0)
                    _selectedPrintFormat = (ReportPrintType)SelectedDropDownListOptions[0];

                return _selectedPrintFormat;
            }
            set
            {
                // A value that is not visible is not rejected; it is replaced by the first visible
                // option, even if that differs from the current value.
                if (SelectedDropDownListOptions.IndexOf(value) >= 0)
                    _selectedPrintFormat = value;
                else
                    _selectedPrintFormat = (ReportPrintType)SelectedDropDownListOptions[0];
            }
        }

        [TypeConverter(typeof(DefaultDropDownListItemConverter))]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_SELECTED_PRINT_FORMAT_TYPE")]
        [Browsable(false)]
        [DefaultValue(ReportPrintType.RaltaNix)]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public ReportPrintType SelectedType
        {
            get
            {
                // This returns DefaultPrintFormat, so it reflects the posted or loaded choice, and
                // it falls back to SelectedPrintFormat only when view state holds none.
                return DefaultPrintFormat;
            }
        }

        /// <summary>
        /// Gets the properties of the default submit button.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_BUTTONPROPS_DESCRIPTION")]
        public SubmitButtonProps SubmitButton
        {
            get
            {
                // Built once per instance with the control, a name and a Notify callback.
                if (_submitButtonProps == null)
                    _submitButtonProps = new SubmitButtonProps(this, "SubmitButton", new Notify(Notify));

                return _submitButtonProps;
            }
        }

        /// <summary> Label text displayed for print operation
        /// </summary>
        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_PRINT")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_PRINT_LABEL_TEXT")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public string PrintText
        {
            get
            {
                // Stored under "PrintLabelText", not under the property name.
                return ViewState["PrintLabelText"] as string ?? GetLocalizedString("IDS_PRINT");
            }
            set
            {
                if (PrintText == value)
                    return;
                ViewState["PrintLabelText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary> Label text displayed for printer
        /// </summary>
        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_PRINTER_LABEL")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_PRINTER_LABEL_TEXT")]
        public string PrinterText
        {
            get
            {
                // Stored under "PrinterLabelText".
                return ViewState["PrinterLabelText"] as string ?? GetLocalizedString("IDS_PRINTER_LABEL");
            }
            set
            {
                if (PrinterText == value)
                    return;
                ViewState["PrinterLabelText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary> Label text displayed for range
        /// </summary>
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_RANGE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_RANGE_LABEL_TEXT")]
        public string RangeText
        {
            get
            {
                // The text is passed to the page range control as RangeLabelText when the printer
                // rows are built.
                return ViewState["RangeText"] as string ?? GetLocalizedString("IDS_RANGE");
            }
            set
            {
                if (RangeText == value)
                    return;
                ViewState["RangeText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary> Label text display for copies
        /// </summary>
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_COPIES_LABEL_TEXT")]
        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_COPIES")]
        public string CopiesText
        {
            get
            {
                // Stored under "CopiesLabelText".
                return ViewState["CopiesLabelText"] as string ?? GetLocalizedString("IDS_COPIES");
            }
            set
            {
                if (CopiesText == value)
                    return;
                ViewState["CopiesLabelText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary> Label text displayed for collate
        /// </summary>
        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_COLLATE")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_COLLATE_LABEL_TEXT")]
        public string CollateText
        {
            get
            {
                // Stored under "CollateLabelText".
                return ViewState["CollateLabelText"] as string ?? GetLocalizedString("IDS_COLLATE");
            }
            set
            {
                if (CollateText == value)
                    return;
                ViewState["CollateLabelText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary> Horizontal alignment of the labels
        /// </summary>
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_LABEL_ALIGNMENT")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [DefaultValue(DEFAULT_LABEL_ALIGNMENT)]
        public HorizontalAlign LabelAlignment
        {
            get
            {
                return _labelAlignment;
            }
            set
            {
                // As with the text properties, only a real change marks the hierarchy stale.
                if (LabelAlignment == value)
                    return;
                _labelAlignment = value;
                IsControlHierarchyStale = true;
            }
        }

        [Browsable(false)]
        public IList PrintFormats
        {
            // Returns the same list object as AllDropDownListOptions, so changes made through it
            // also change what the "IDS_ALL" setting expands to on the next fill of the visible
            // options.
            get { return AllDropDownListOptions; }
        }

        private IList AllDropDownListOptions
        {
            get
            {
                // Filled in the order RaltaNix then None. With all formats visible, this order
                // sets the drop-down order and decides which format is the fallback at index 0.
                if (_allDropDownListOptionsList == null)
                {
                    _allDropDownListOptionsList = new ArrayList();
                    _allDropDownListOptionsList.Add(ReportPrintType.RaltaNix);
                    _allDropDownListOptionsList.Add(ReportPrintType.None);
                }
                return _allDropDownListOptionsList;
            }
        }

        private IList SelectedDropDownListOptions
        {
            get
            {
                // A filled cache is returned as is, even if VisiblePrintFormats has since been
                // changed directly in view state; only the setter and
                // PopulateDataModelFromViewState empty it.
                if (_selectedDropDownListOptions.Count != 0)
                    return _selectedDropDownListOptions;

                string visiblePrintFormats = VisiblePrintFormats;
                // An exact, case-sensitive comparison with the localized string for "IDS_ALL".
                if (visiblePrintFormats == GetLocalizedString("IDS_ALL"))
                {
                    foreach (ReportPrintType type in AllDropDownListOptions)
                        _selectedDropDownListOptions.Add(type);
                }
                else
                {
                    // For example "RaltaNix, None" yields both types; names are trimmed, and
                    // an unknown name makes Enum.Parse throw.
                    string[] listStrings = visiblePrintFormats.Split(',');
                    // Split always yields at least one element and each element must parse, so a
                    // successful fill never leaves the list empty, which the [0] fallbacks
                    // elsewhere depend on.
                    foreach (string aString in listStrings)
                        _selectedDropDownListOptions.Add(Enum.Parse(typeof(ReportPrintType), aString.Trim()));
                }

                return _selectedDropDownListOptions;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected ReportPrintType DefaultPrintFormat
        {
            get
            {
                // Precedence: a stored value that is still visible wins; a stored value that is no
                // longer visible gives the first visible option; no stored value defers to
                // SelectedPrintFormat.
                object state = ViewState["DefaultPrintFormat"];
                if (state == null)
                    return SelectedPrintFormat;
                else if (SelectedDropDownListOptions.Contains(state))
                    return (ReportPrintType)state;
                else
                    return (ReportPrintType)SelectedDropDownListOptions[0];
            }
            set { ViewState["DefaultPrintFormat"] = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool UseDefaultPrinter
        {
            get
            {
                object state = ViewState["UseDefaultPrinter"];
                // With nothing stored, the default printer is used.
                return state != null ? (bool)state : DEFAULT_USER_DEFAULT_PRINTER;
            }
            set { ViewState["UseDefaultPrinter"] = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected string PrinterName
        {
            get
            {
                string state = ViewState["PrinterName"] as string;
                // The extra cast is a no-op; with nothing stored the result is null.
                return state != null ? (string)state : DEFAULT_PRINTER_NAME;
            }
            set { ViewState["PrinterName"] = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool AllPages
        {
            get
            {
                object state = ViewState["AllPages"];
                return state != null ? (bool)state : DEFAULT_ALL_PAGES;
            }
            set { ViewState["AllPages"] = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected string FromPage
        {
            get
            {
                object state = ViewState["FromPage"];
                // FromPage and ToPage both default to "1".
                return state != null ? (string)state : (string)DEFAULT_PAGE;
            }
            set { ViewState["FromPage"] = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected string ToPage
        {
            get
            {
                object state = ViewState["ToPage"];
                return state != null ? (string)state : (string)DEFAULT_PAGE;
            }
            set { ViewState["ToPage"] = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected string Copies
        {
            get
            {
                object state = ViewState["Copies"];
                // Returns whatever text was last stored, including raw posted text that has not
                // been checked.
                return state != null ? (string)state : (string)DEFAULT_COPIES;
            }
            set { ViewState["Copies"] = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected CePrintCollateType PrintCollateType
        {
            get
            {
                object collateType = ViewState["PrintCollateType"];
                // Falls back to the readonly default chosen in the constructor.
                return collateType != null ? (CePrintCollateType)collateType : DEFAULT_PRINT_COLLATE_TYPE;
            }
            set { ViewState["PrintCollateType"] = value; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Backing delegate for SubmitClicked; OnSubmitClicked invokes it.
        /// </summary>
        private event EventHandler SubmitClickedEventHandler;

        /// <summary>
        /// Raised when the submitButton is clicked.
        /// </summary>
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ACTION")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_EVENT_SUBMITING")]
        public event EventHandler SubmitClicked
        {
            // Synchronized makes each accessor lock on the control instance while it updates the
            // delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                SubmitClickedEventHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                SubmitClickedEventHandler -= value;
            }
        }
        #endregion

        #region Methods

        #region Membership

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void PopulateDataModelFromViewState()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering PopulateDataModelFromViewState " + _traceCategory);

                // The base restores view state first, so VisiblePrintFormats already holds the
                // restored string when the cache is emptied below.
                base.PopulateDataModelFromViewState();

                // Emptying the cache forces the visible options to be parsed again from the
                // restored VisiblePrintFormats rather than kept from an earlier value.
                _selectedDropDownListOptions.Clear();
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting PopulateDataModelFromViewState " + _traceCategory);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering PopulateDataModelFromPostData " + _traceCategory);

                // The base result is returned unchanged; nothing read below alters it.
                bool changed = base.PopulateDataModelFromPostData(postData);

                // extract standard form data
                if (_printDropDownList != null)
                    DefaultPrintFormat = (ReportPrintType)Enum.Parse(typeof(ReportPrintType), postData[_printDropDownList.UniqueID]);

                // Printer, range, copies and collation are read only when the posted format is
                // RaltaNix; with None they keep their earlier view state values.
                if (DefaultPrintFormat == ReportPrintType.RaltaNix)
                {
                    // All three controls must exist; they are created together only when the
                    // format was RaltaNix at build time.
                    if (_defaultPrinterRadioButton != null
                     && _customPrinterRadioButton != null
                     && _printerTextBox != null)
                    {
                        // The radio group posts under "<UniqueID>$PrintGroup" with the checked
                        // button's ID as its value.
                        StringBuilder postDataKey = new StringBuilder();
                        postDataKey.Append(UniqueID);
                        postDataKey.Append(IdSeparator);
                        postDataKey.Append(PRINTER_GROUP);
                        // When the form posted no value for the group, the stored printer choice
                        // is left unchanged.
                        if (postData[postDataKey.ToString()] != null)
                        {
                            // Rebuilding "<UniqueID><separator><value>" and comparing it with the
                            // default button's UniqueID decides which button was checked. Any
                            // other value counts as the custom printer.
                            if (UniqueID + IdSeparator + postData[postDataKey.ToString()] == _defaultPrinterRadioButton.UniqueID)
                                UseDefaultPrinter = true;
                            else
                            {
                                UseDefaultPrinter = false;
                                // The name is taken only when the custom button is checked and the
                                // text box posted a value, so choosing the default printer keeps
                                // the last custom name in view state.
                                if (postData[_printerTextBox.UniqueID] != null)
                                    PrinterName = postData[_printerTextBox.UniqueID];
                            }
                        }
                    }

                    // The page range control parses its own fields first; its results are then
                    // copied into this control's view state.
                    if (_pageRangeControl != null)
                    {
                        _pageRangeControl.PopulateDataModelFromPostData(postData);
                        AllPages = _pageRangeControl.AllPages;
                        FromPage = _pageRangeControl.FromPage;
                        ToPage = _pageRangeControl.ToPage;
                    }

                    if (_copiesTextBox != null)
                    {
                        // Copied as posted, without checks; the range validator added with the
                        // text box is what rejects bad counts before a submit.
                        Copies = postData[_copiesTextBox.UniqueID];
                    }

                    if (_collateDropDownList != null)
                    {
                        // The posted value is a CePrintCollateType name, because the collate list
                        // items use ToString() of the enum as their values.
                        PrintCollateType = (CePrintCollateType)Enum.Parse(typeof(CePrintCollateType), postData[_collateDropDownList.UniqueID]);
                    }
                }

                // the options are shown again as the data model now holds them (the printer and page
                // radio buttons keep the posted choice)
                IsControlHierarchyStale = true;
                // The hierarchy is marked stale on every postback that reaches this point, so the
                // children are rebuilt from the updated values.
                return changed;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting PopulateDataModelFromPostData " + _traceCategory);
            }
        }

        /// <summary>
        /// Resets all printer settings to defaults, but keeps the format as the visible
        /// SelectedPrintFormat. The item-specific loaders run after this and overwrite what they
        /// can read.
        /// </summary>
        private void populateDefault()
        {
            DefaultPrintFormat = SelectedPrintFormat;
            // This runs after DefaultPrintFormat is stored, and ResetDataModel does not touch the
            // format.
            ResetDataModel();
        }

        private void PopulateDataModelFromEnterpriseItems()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering PopulateDataModelFromEnterpriseItems " + _traceCategory);

                // Only called when ItemSource is EnterpriseItems, so the cast is expected to
                // succeed.
                InfoObjects itemsList = ((EnterpriseItems)ItemSource).InfoObjects;
                // Zero or null items show EmptyText instead of the form.
                if (itemsList == null || itemsList.Count <= 0)
                {
                    IsMessageUI = true;
                    MessageText = EmptyText;
                    return;
                }
                // If any of the selected items are not reports, we'll show the non report UI.
                foreach (InfoObject item in itemsList)
                {
                    // The settings are not read from any of the items; with several reports the
                    // form shows the defaults set by populateDefault.
                    AlraLios.Enterprise.Desktop.Report report = Utilities.GetReportFromItem(item);
                    if (report == null)
                    {
                        IsMessageUI = true;
                        MessageText = NotReportText;
                        return;
                    }
                }
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting PopulateDataModelFromEnterpriseItems " + _traceCategory);
            }
        }

        private void PopulateDataModelFromEnterpriseItem()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering PopulateDataModelFromEnterpriseItem " + _traceCategory);

                // Reached for any item source that is not EnterpriseItems, so the item source must
                // be an EnterpriseItem here or the cast throws.
                InfoObject _selectedItem = ((EnterpriseItem)ItemSource).InfoObject;
                if (_selectedItem == null)
                {
                    IsMessageUI = true;
                    MessageText = EmptyText;
                    return;
                }

                // An item that is not a report shows NotReportText instead of the form.
                AlraLios.Enterprise.Desktop.Report report = Utilities.GetReportFromItem(_selectedItem);
                if (report == null)
                {
                    IsMessageUI = true;
                    MessageText = NotReportText;
                    return;
                }
                // The options object is disposed in the finally block below, including on the
                // early return.
                ReportPrinterOptions reportPrinterOptions = report.ReportPrinterOptions;
                try
                {
                    // Disabled printer options map to None, enabled ones to RaltaNix.
                    DefaultPrintFormat = reportPrinterOptions.Enabled ? ReportPrintType.RaltaNix : ReportPrintType.None;
                    // If the report's format is not visible, the defaults from populateDefault
                    // stay, and DefaultPrintFormat then reads as the first visible option.
                    if (!SelectedDropDownListOptions.Contains(DefaultPrintFormat))
                        return;
                    // An empty printer name on the report means the default printer; any other
                    // name selects the custom printer.
                    if (reportPrinterOptions.PrinterName.Length > 0)
                        UseDefaultPrinter = false;
                    else
                        UseDefaultPrinter = true;
                    PrinterName = reportPrinterOptions.PrinterName;
                    // AllPages is true when neither page is above zero, or for the exact pair 1
                    // and 65535. For example, 0/0 and 1/65535 both give true; 2/5 gives false with
                    // FromPage "2" and ToPage "5"; 1/0 gives false with "1" and "0".
                    AllPages = !(reportPrinterOptions.FromPage > 0 || reportPrinterOptions.ToPage > 0)
                        || reportPrinterOptions.FromPage == 1 && reportPrinterOptions.ToPage == 65535;
                    if (!AllPages)
                    {
                        // When AllPages is true, FromPage and ToPage keep the "1" defaults from
                        // ResetDataModel.
                        FromPage = reportPrinterOptions.FromPage.ToString();
                        ToPage = reportPrinterOptions.ToPage.ToString();
                    }

                    // Copies and collation are read whatever the page range turned out to be.
                    Copies = reportPrinterOptions.Copies.ToString();
                    PrintCollateType = reportPrinterOptions.PrintCollationType;
                }
                finally
                {
                    // Disposed on every path once the options have been read.
                    reportPrinterOptions.Dispose();
                }
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting PopulateDataModelFromEnterpriseItem " + _traceCategory);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void PopulateDataModelFromDataSource()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering PopulateDataModelFromDataSource " + _traceCategory);

                // The base runs first; each failed check below then replaces the form with a
                // message and returns before any defaults are set.
                base.PopulateDataModelFromDataSource();

                // Checks in order: no item source, no identity, not logged on. Each shows its own
                // message, and the first two include the control or item source ID in their text.
                if (ItemSource == null)
                {
                    IsMessageUI = true;
                    MessageText = string.Format(GetLocalizedString("IDS_ITEM_SOURCE_MISSING_FORMAT"), ID);
                    return;
                }

                if (IdentityInternal == null)
                {
                    IsMessageUI = true;
                    MessageText = string.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ItemSource.ID);
                    return;
                }

                // IsLoggedOnAuto is also the condition checked by Submit and DoSubmitClicked
                // before anything is written.
                if (!IdentityInternal.IsLoggedOnAuto)
                {
                    IsMessageUI = true;
                    MessageText = LoggedOffText;
                    return;
                }

                // Defaults must be applied before the item loaders, because the loaders can return
                // early and leave them in place.
                populateDefault();

                // Only EnterpriseItems gets the multi-item check; every other item source goes
                // down the single-item path.
                if (ItemSource is EnterpriseItems)
                    PopulateDataModelFromEnterpriseItems();
                else
                    PopulateDataModelFromEnterpriseItem();
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting PopulateDataModelFromDataSource " + _traceCategory);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IList CreateControlHierarchyFromDataModel()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering CreateControlHierarchyFromDataModel " + _traceCategory);

                // When the message UI is active, the base list is returned without any form rows.
                IList controls = base.CreateControlHierarchyFromDataModel();

                if (IsMessageUI)
                    return controls;

                // The format row is built only when more than one format is visible. With one
                // option, _printDropDownList keeps its value from any earlier build, or stays
                // null.
                if (SelectedDropDownListOptions.Count > 1)
                {
                    TableRow printRow = new TableRow();
                    controls.Add(printRow);

                    Label printLabel = new Label();
                    // The text is HTML-encoded, and the non-breaking space is added after encoding
                    // so it stays markup.
                    printLabel.Text = HttpUtility.HtmlEncode(PrintText) + "&nbsp;";

                    TableCell printLabelCell = new TableCell();
                    printLabelCell.HorizontalAlign = _labelAlignment;
                    printLabelCell.Controls.Add(printLabel);
                    printRow.Cells.Add(printLabelCell);

                    _printDropDownList = new DropDownList();
                    // A change of format posts back immediately, so the printer rows can appear or
                    // disappear on the server.
                    _printDropDownList.AutoPostBack = true;
                    foreach (ReportPrintType type in SelectedDropDownListOptions)
                    {
                        switch (type)
                        {
                            case ReportPrintType.None:
                                _printDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_NONE"),
                                    ReportPrintType.None.ToString()));
                                break;
                            case ReportPrintType.RaltaNix:
                            default:
                                _printDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_RALTANIX_FORMAT"),
                                    type.ToString()));
                                break;
                        }
                    }
                    TableCell printDropDownListCell = new TableCell();
                    printRow.Cells.Add(printDropDownListCell);
                    printDropDownListCell.Controls.Add(_printDropDownList);
                    // Selects the index of DefaultPrintFormat among the visible options. For
                    // example, with [RaltaNix, None] and DefaultPrintFormat None the index is 1; a
                    // format not in the list gives -1, which the next line turns into 0.
                    _printDropDownList.SelectedIndex = SelectedDropDownListOptions.IndexOf(DefaultPrintFormat);
                    if (_printDropDownList.SelectedIndex < 0)
                        _printDropDownList.SelectedIndex = 0;
                    // The handler only marks the hierarchy stale, so the children are rebuilt with
                    // the newly posted format.
                    _printDropDownList.SelectedIndexChanged += new EventHandler(PrintDropDownList_SelectedIndexChanged);
                }

                // The printer rows exist only for RaltaNix; with None the child fields stay
                // null and post data skips them.
                if (DefaultPrintFormat == ReportPrintType.RaltaNix)
                {
                    // One label row followed by a row for the custom printer.
                    TableRow printerTypeRow = new TableRow();
                    controls.Add(printerTypeRow);

                    Label printerTypeLabel = new Label();
                    printerTypeLabel.Text = HttpUtility.HtmlEncode(PrinterText) + "&nbsp;";

                    TableCell printerLabelCell = new TableCell();
                    printerLabelCell.HorizontalAlign = _labelAlignment;
                    printerLabelCell.Controls.Add(printerTypeLabel);
                    printerTypeRow.Cells.Add(printerLabelCell);

                    _defaultPrinterRadioButton = new RadioButton();
                    _defaultPrinterRadioButton.AutoPostBack = true;
                    _defaultPrinterRadioButton.GroupName = PRINTER_GROUP;
                    // Both buttons share PRINTER_GROUP, so exactly one of them is checked,
                    // following UseDefaultPrinter. Both post back when changed.
                    _defaultPrinterRadioButton.Checked = UseDefaultPrinter;
                    _defaultPrinterRadioButton.CheckedChanged += new EventHandler(PrinterRadioButton_CheckedChanged);
                    TableCell defaultPrinterCell = new TableCell();
                    printerTypeRow.Cells.Add(defaultPrinterCell);
                    defaultPrinterCell.Controls.Add(_defaultPrinterRadioButton);
                    Label defaultPrinterLabel = new Label();
                    defaultPrinterLabel.Text = GetLocalizedString("IDS_DEFAULT_PRINTER");
                    defaultPrinterCell.Controls.Add(defaultPrinterLabel);

                    TableRow customPrinterRow = new TableRow();
                    controls.Add(customPrinterRow);

                    TableCell customRadioButtonCell = new TableCell();
                    customPrinterRow.Cells.Add(customRadioButtonCell);
                    _customPrinterRadioButton = new RadioButton();
                    _customPrinterRadioButton.AutoPostBack = true;
                    _customPrinterRadioButton.GroupName = PRINTER_GROUP;
                    // The inverse of the default button's state, so exactly one starts checked.
                    _customPrinterRadioButton.Checked = !UseDefaultPrinter;
                    _customPrinterRadioButton.CheckedChanged += new EventHandler(PrinterRadioButton_CheckedChanged);

                    TableCell customPrinterCell = new TableCell();
                    customPrinterRow.Cells.Add(customPrinterCell);
                    customPrinterCell.Controls.Add(_customPrinterRadioButton);

                    Label printerLabel = new Label();
                    printerLabel.Text = GetLocalizedString("IDS_CUSTOM_PRINTER");
                    customPrinterCell.Controls.Add(printerLabel);

                    _printerTextBox = new TextBox();
                    _printerTextBox.ID = PrinterTextBoxID;
                    _printerTextBox.Width = _inputControlWidth;
                    _printerTextBox.Text = PrinterName;
                    // The name box can be edited only when the custom printer is chosen. Both
                    // validators skip it while it is disabled.
                    _printerTextBox.Enabled = _customPrinterRadioButton.Checked;
                    customPrinterCell.Controls.Add(_printerTextBox);

                    CustomValidator printerTextBoxValidator = new CustomValidator();
                    // The client check calls the function that RegisterClientScript emits under
                    // this name.
                    printerTextBoxValidator.ClientValidationFunction = PRINTER_TEXTBOX_REQUIRED_VALIDATION;
                    printerTextBoxValidator.Display = ValidatorDisplay.Dynamic;
                    printerTextBoxValidator.Text = "*";
                    printerTextBoxValidator.ErrorMessage = GetLocalizedString("IDS_INVALID_PRINTER_NAME");
                    // The server check repeats the client rule using the text box state from this
                    // build.
                    printerTextBoxValidator.ServerValidate += new ServerValidateEventHandler(ReportPrint_ServerValidate);
                    customPrinterCell.Controls.Add(printerTextBoxValidator);

                    // The page range control receives the stored range and is added as its own
                    // entry in the control list.
                    _pageRangeControl = new PageRange(this);
                    _pageRangeControl.RangeLabelText = RangeText;
                    _pageRangeControl.LabelAlignment = _labelAlignment;
                    _pageRangeControl.AllPages = AllPages;
                    _pageRangeControl.FromPage = FromPage;
                    _pageRangeControl.ToPage = ToPage;
                    controls.Add(_pageRangeControl);

                    TableRow copiesRow = new TableRow();
                    controls.Add(copiesRow);

                    Label copiesLabel = new Label();
                    copiesLabel.Text = HttpUtility.HtmlEncode(CopiesText) + "&nbsp;";

                    TableCell copiesLabelCell = new TableCell();
                    copiesRow.Cells.Add(copiesLabelCell);
                    copiesLabelCell.HorizontalAlign = _labelAlignment;
                    copiesLabelCell.Controls.Add(copiesLabel);

                    TableCell copiesTextBoxCell = new TableCell();
                    copiesRow.Cells.Add(copiesTextBoxCell);
                    _copiesTextBox = new TextBox();
                    _copiesTextBox.ID = CopiesTextBoxID;
                    // A fixed narrow width, unlike the printer box, which uses _inputControlWidth.
                    _copiesTextBox.Width = Unit.Pixel(50);
                    _copiesTextBox.Text = Copies.ToString();
                    copiesTextBoxCell.Controls.Add(_copiesTextBox);

                    SpecificRangeValidator copiesTextBoxValidator = new SpecificRangeValidator();
                    copiesTextBoxValidator.ControlToValidate = CopiesTextBoxID;
                    copiesTextBoxValidator.Display = ValidatorDisplay.Dynamic;
                    copiesTextBoxValidator.Text = "*";
                    copiesTextBoxValidator.ErrorMessage = GetLocalizedString("IDS_INVALID_COPIES");
                    // Configured as an integer with an excluded minimum of 0 and no maximum, so 1
                    // or more passes, while 0, negative numbers and non-numbers fail.
                    copiesTextBoxValidator.MinimumValue = "0";
                    copiesTextBoxValidator.IncludeMinimumValue = false;
                    copiesTextBoxValidator.HasMinimumValue = true;
                    copiesTextBoxValidator.HasMaximumValue = false;
                    copiesTextBoxValidator.Type = ValidationDataType.Integer;
                    copiesTextBoxCell.Controls.Add(copiesTextBoxValidator);

                    TableRow collateTypeRow = new TableRow();
                    controls.Add(collateTypeRow);

                    Label collateLabel = new Label();
                    collateLabel.Text = HttpUtility.HtmlEncode(CollateText) + "&nbsp;";

                    TableCell collateLabelCell = new TableCell();
                    collateTypeRow.Cells.Add(collateLabelCell);
                    collateLabelCell.HorizontalAlign = _labelAlignment;
                    collateLabelCell.Controls.Add(collateLabel);

                    _collateDropDownList = new DropDownList();
                    _collateDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_DEFAULT_COLLATION"),
                        CePrintCollateType.cePrintCollateTypeDefault.ToString()));
                    _collateDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_COLLATED"),
                        CePrintCollateType.cePrintCollateTypeCollated.ToString()));
                    _collateDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_UNCOLLATED"),
                        CePrintCollateType.cePrintCollateTypeUncollated.ToString()));
                    // Selection is by enum name, which matches the item values built above.
                    _collateDropDownList.SelectedValue = PrintCollateType.ToString();


                    TableCell collateDropDownListCell = new TableCell();
                    collateTypeRow.Cells.Add(collateDropDownListCell);
                    collateDropDownListCell.Controls.Add(_collateDropDownList);
                }

                // The button row is added only when the submit button is visible, after all other
                // rows.
                if (SubmitButton.Visible)
                {
                    TableRow submitButtonRow = new TableRow();
                    TableCell submitButtonCell = new TableCell();
                    // An empty first cell puts the button in the same column as the inputs.
                    submitButtonRow.Cells.Add(new TableCell()); // blank filler
                    submitButtonRow.Cells.Add(submitButtonCell);
                    controls.Add(submitButtonRow);
                    ActionUIGenerator.GenerateActionUI(SubmitButton, submitButtonCell);
                    // The button's text is set by the child ID "SubmitButton", the same name given
                    // to SubmitButtonProps.
                    WebUtils.SetControlText(this, "SubmitButton", SubmitButton.Text);
                }

                // Runs on every built list, including the one with no printer rows.
                CascadeProperties(controls);

                return controls;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting CreateControlHierarchyFromDataModel " + _traceCategory);
            }
        }

        #endregion

        #region Overriden/Internal Rendering/Events
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void RegisterClientScript()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering RegisterClientScript " + _traceCategory);

                base.RegisterClientScript();

                // The key combines the executing assembly's full name with a fixed suffix, so
                // every instance of this control on a page shares it.
                string printerClientScriptFunctionNamesKey = Assembly.GetExecutingAssembly().FullName
                    + "PRINTER_TEXTBOX_REQUIRED_VALIDATION";

                // The block is keyed by assembly name, so with several controls on a page only the
                // first registers it, using that control's client id.
                if (Page.IsClientScriptBlockRegistered(printerClientScriptFunctionNamesKey))
                    return;

                StringBuilder functionDefBuilder = new StringBuilder();
                functionDefBuilder.Append("<script language=\"javascript\">\n");
                functionDefBuilder.Append("<!--\n");

                // The function name matches PRINTER_TEXTBOX_REQUIRED_VALIDATION, which the printer
                // validator calls.
                functionDefBuilder.AppendFormat("function {0}(source, e)\n", PRINTER_TEXTBOX_REQUIRED_VALIDATION);
                functionDefBuilder.Append("{\n");
                // The text box renders as "<client id>_PrinterTextBox", this control being its
                // naming container.
                functionDefBuilder.AppendFormat("tb = document.all['{0}_{1}'];\n", ClientID, PrinterTextBoxID);
                // The check fails only for an enabled box with zero characters. Unlike the server
                // check, it does not trim, so a name made only of spaces passes here.
                functionDefBuilder.Append("if (!tb.disabled && tb.value.length == 0) {e.IsValid=false;}");
                functionDefBuilder.Append("}\n");

                functionDefBuilder.Append("// -->\n");
                functionDefBuilder.Append("</script>");
                // Registered once per page under the shared key.
                Page.RegisterClientScriptBlock(printerClientScriptFunctionNamesKey, functionDefBuilder.ToString());
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting RegisterClientScript " + _traceCategory);
            }
        }

        protected override void Render(HtmlTextWriter output)
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering Render " + _traceCategory);

                // The message UI uses the base rendering; otherwise the renderer draws the
                // content.
                if (IsMessageUI)
                {
                    base.Render(output);
                    return;
                }

                // renderer handles hierarchy creation for us
                Renderer.RenderContent(this, output);
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting Render " + _traceCategory);
            }
        }

        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering OnBubbleEvent " + _traceCategory);

                bool eventHandled = false;
                // Only CommandEventArgs are checked, and only the Submit command name is handled
                // here.
                if (e is CommandEventArgs)
                {
                    CommandEventArgs commandArgs = (CommandEventArgs)e;
                    switch (commandArgs.CommandName)
                    {
                        case SUBMIT_COMMAND_NAME:
                            // The handler runs only when page validation passed, but the event
                            // counts as handled either way, so an invalid submit is not passed on.
                            if (Page.IsValid)
                                OnSubmitClicked(e);
                            eventHandled = true;
                            break;
                        default:
                            break;
                    }
                }
                // Anything not handled goes up to the parent, and false is returned.
                if (!eventHandled)
                    RaiseBubbleEvent(source, e); // handle events normally
                return eventHandled;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting OnBubbleEvent " + _traceCategory);
            }
        }
        #endregion

        /// <summary> The method by which the control is meant to apply changes
        /// to the data model to a target item source.
        /// </summary>
        public void Submit(IItemSource dest)
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering Submit " + _traceCategory);

                // Returns silently, writing nothing, when there is no destination, it has no
                // identity, or that identity is not logged on.
                if (dest == null
                    || dest.Identity == null
                    || !dest.Identity.IsLoggedOnAuto)
                    return;

                // ApplyChanges is passed as the ChangeApplier callback, and
                // EnterpriseItemSource.ApplyChanges calls it with an InfoObject.
                EnterpriseItemSource.ApplyChanges(
                    dest, new ChangeApplier(ApplyChanges));
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting Submit " + _traceCategory);
            }
        }

        private void ApplyChanges(InfoObject item)
        {
            AlraLios.Enterprise.Desktop.Report report = Utilities.GetReportFromItem(item);
            // The printer options are disposed in the finally block even if the update throws.
            ReportPrinterOptions reportPrinterOptions = report.ReportPrinterOptions;
            try
            {
                UpdateReportPrinter(reportPrinterOptions);
            }
            finally
            {
                reportPrinterOptions.Dispose();
            }
        }

        private void UpdateReportPrinter(ReportPrinterOptions printerOptions)
        {
            // Enabled is false only for None; then the method returns and leaves the report's
            // other printer settings as they were.
            printerOptions.Enabled = (DefaultPrintFormat == ReportPrintType.None) ? false : true;
            if (!printerOptions.Enabled)
                return;
            // An empty name means the default printer, which PopulateDataModelFromEnterpriseItem
            // reads back as UseDefaultPrinter.
            printerOptions.PrinterName = UseDefaultPrinter ? string.Empty : PrinterName;
            // All pages is stored as 0 and 0, which the load path reads back as AllPages true.
            if (AllPages)
            {
                printerOptions.FromPage = 0;
                printerOptions.ToPage = 0;
            }
            else
            {
                // Parses the stored text, for example "2" and "5" to 2 and 5; text that is not a
                // number makes int.Parse throw.
                printerOptions.FromPage = int.Parse(FromPage);
                printerOptions.ToPage = int.Parse(ToPage);
            }
            // The copies text is parsed the same way, so it must hold an integer when changes are
            // applied.
            printerOptions.Copies = int.Parse(Copies);
            printerOptions.PrintCollationType = PrintCollateType;
        }
        private void ResetDataModel()
        {
            // Sets every printer field to its default in view state, but leaves the format alone.
            UseDefaultPrinter = DEFAULT_USER_DEFAULT_PRINTER;
            PrinterName = DEFAULT_PRINTER_NAME;
            AllPages = DEFAULT_ALL_PAGES;
            FromPage = DEFAULT_PAGE;
            ToPage = DEFAULT_PAGE;
            Copies = DEFAULT_COPIES;
            PrintCollateType = DEFAULT_PRINT_COLLATE_TYPE;
        }

        private void ReportPrint_ServerValidate(object source, ServerValidateEventArgs e)
        {
            // Only an enabled box is checked, so choosing the default printer always passes.
            if (_printerTextBox.Enabled)
            {
                // Unlike the client function, the text is trimmed first, so a name made only of
                // spaces fails here.
                if (_printerTextBox.Text.Trim().Length == 0)
                    e.IsValid = false;
            }
        }
        private void PrinterRadioButton_CheckedChanged(object source, EventArgs e)
        {
            // Keeps the name box enabled only while the custom printer is selected, matching the
            // state set when the rows are built.
            _printerTextBox.Enabled = !_defaultPrinterRadioButton.Checked;
        }
        private void PrintDropDownList_SelectedIndexChanged(object source, EventArgs e)
        {
            // Only marks the hierarchy stale, so the rows are rebuilt for the newly posted format.
            IsControlHierarchyStale = true;

        }

        /// <summary> Raises the <see cref="SubmitClicked"/> event.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void DoSubmitClicked(EventArgs e)
        {
            // Nothing is written or scheduled unless the control's own identity is present and
            // logged on.
            if (IdentityInternal == null || !IdentityInternal.IsLoggedOnAuto)
                return;

            Submit(ItemSource);
            // Scheduling follows the write, and it happens even if Submit returned early for its
            // own identity check.
            ItemSource.Schedule();
        }

        private void OnSubmitClicked(EventArgs e)
        {
            // When AutoHandleEvents is set, the settings are applied and the page is data-bound
            // before any subscriber runs.
            if (AutoHandleEvents)
            {
                DoSubmitClicked(e);
                Page.DataBind();
            }
            // The SubmitClicked subscribers are called whether or not the automatic handling ran.
            if (this.SubmitClickedEventHandler != null)
                this.SubmitClickedEventHandler(this, e);
        }

        #endregion

        #region IHasEditableDropDownList Members

        /// <summary>
        /// These explicit interface members return the same private lists, so implementers of
        /// IHasEditableDropDownList see the live cache and the live list of all formats.
        /// </summary>
        IList IHasEditableDropDownList.SelectedDropDownListOptions
        {
            get { return SelectedDropDownListOptions; }
        }

        IList IHasEditableDropDownList.AllDropDownListOptions
        {
            get { return AllDropDownListOptions; }
        }

        #endregion
    }
}
