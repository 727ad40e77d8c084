/*
 * Lets a user pick a report export format and its options, loads the current choices from an
 * enterprise report item, reads posted form fields back, and writes the choices to the report on
 * submit. Almost every choice lives in view state behind a property with a fallback default, so
 * values survive postbacks. First load runs PopulateDataModelFromDataSource.
 * CreateControlHierarchyFromDataModel has FormatUIGenerator build the inputs, and
 * PopulateDataModelFromPostData later uses their UniqueIDs to find posted values. A bubbled Submit
 * command reaches Submit, and ApplyChanges writes format options before printer options. The
 * parsed VisibleFormats cache must be cleared whenever VisibleFormats or view state changes.
 */
namespace AlraLios.Enterprise.WebControls {
    using Utilities = AlraLios.Enterprise.Utils.Utilities;
    using System;
    using System.Collections;
    using System.Resources;
    using System.Diagnostics;
    using System.Collections.Specialized;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;

    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using System.Drawing;
    using System.Drawing.Design;

    using AlraLios.Enterprise;
    using AlraLios.Enterprise.Utils;
    using AlraLios.Enterprise.Framework;
    using AlraLios.Enterprise.WebControls.Design;

    using AlraLios.Shared;

    using Convert = System.Convert;

    /// <summary>
    /// The public properties split into two groups. Designer-visible settings (labels, ShowX flags,
    /// VisibleFormats, the Props objects) set IsControlHierarchyStale when they change. Hidden
    /// Browsable(false) properties form the data model that post data fills and the Update methods
    /// write out. The hidden setters store into view state without comparing or marking anything
    /// stale.
    /// </summary>
    [ToolboxBitmap(typeof(AlraLios.Enterprise.WebControls.ReportFormat), "images.ReportFormat.bmp")]
    [Designer(typeof(AlraLios.Enterprise.WebControls.Design.ItemSourceConsumerDesigner))]
    [DefaultEvent("SubmitClicked")]
    public class ReportFormat
        : BaseControl, IHasEditableDropDownList, IItemSourceConsumer {

        /// <summary>
        /// This is a plain field, not view state, so it holds a source only for the current control
        /// instance. While it is null, IdentityInternal is null and PopulateDataModelFromDataSource
        /// shows the missing-source message.
        /// </summary>
        private IItemSource _itemSource = null;

        /// <summary>
        /// The generator is created on first use through UIGenerator. After CreateControlHierarchy
        /// has run it holds references to every input it built, and the post-data readers and
        /// updateReportPrinter look up values and UniqueIDs through those references.
        /// </summary>
        private FormatUIGenerator _uiGenerator = null;
        /// <summary>
        /// These four option objects are created lazily by their properties. Each one gets this
        /// control, its own property name and the Notify callback, so the same instance is returned
        /// on every later read.
        /// </summary>
        private SubmitButtonProps _submitButtonProps = null;
        private PageLayoutProps _pageLayoutProps = null;

        private PaginatedTextProps _paginatedTextProps = null;
        private CharacterSeparatedProps _charactersSeparatedProps = null;
        private ExcelProps _excelProps = null;
        
        /// <summary>
        /// This is kept in a field, unlike the text and flag properties, which use view state. Its
        /// setter still marks the hierarchy stale when the value really changes.
        /// </summary>
        private HorizontalAlign _labelAlignment = HorizontalAlign.Right;
        /// <summary>
        /// This starts empty and is filled lazily by SelectedDropDownListOptions. Clearing it in
        /// the VisibleFormats setter and in PopulateDataModelFromViewState is what makes the next
        /// read parse VisibleFormats again. It holds boxed ReportFormatType values, so IndexOf and
        /// Contains compare by enum value.
        /// </summary>
        private IList _selectedDropDownListOptions = new ArrayList();
        /// <summary>
        /// This stays null until AllDropDownListOptions is first read, and after that it is never
        /// replaced.
        /// </summary>
        private IList _allDropDownListOptions = null;
        /// <summary>
        /// This is only the last value the SelectedFormat getter or setter settled on. Both of them
        /// coerce it into the visible list before using it, so the RaltaNix initializer survives
        /// only while RaltaNix is visible.
        /// </summary>
        private ReportFormatType _selectedFormat = ReportFormatType.RaltaNix;

        /// <summary>
        /// The switch's display name is the full type name, so the category built below reads
        /// "(AlraLios.Enterprise.WebControls.ReportFormat)". The Entering and Exiting lines are
        /// written only when the switch is at Verbose.
        /// </summary>
        private static readonly TraceSwitch _traceSwitch
            = new TraceSwitch(typeof(AlraLios.Enterprise.WebControls.ReportFormat).FullName,
                              "traces ReportFormat web control");

        private static readonly string _traceCategory
            = string.Format("({0})", _traceSwitch.DisplayName);

        /// <summary>
        /// These constants feed the DefaultValue attributes, which tell the designer which values
        /// need not be persisted. The bool getters use the same constants as their fallback when
        /// view state holds nothing.
        /// </summary>
        private const HorizontalAlign DEFAULT_LABEL_ALIGNMENT = HorizontalAlign.Right;
        private const bool DEFAULT_SHOW_PAGE_RANGE = true;
        private const bool DEFAULT_SHOW_OPTIONS = true;
        private const bool DEFAULT_SHOW_CHARS = true;
        private const bool DEFAULT_USE_OPTIONS_IN_REPORT = false;

        /// <summary>
        /// FormatType stores its value under this key. When no value is stored, FormatType falls
        /// back to SelectedFormat, so setting FormatType is what pins the format across postbacks.
        /// </summary>
        private const string FORMAT_VIEWSTATE_KEY = "Format";

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool NeedPostData {
            get {
                // This is always true, because PopulateDataModelFromPostData reads the posted
                // values of the generated inputs on every postback.
                return true;
            }
        }

        [LocalizedDescription("IDS_PROP_ITEM_SOURCE")]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [DefaultValue(null)]
        public IItemSource ItemSource {
            get {
                // The source is neither validated nor cast here. Only
                // PopulateDataModelFromDataSource decides whether it is an EnterpriseItems set or
                // a single EnterpriseItem.
                return _itemSource;
            }
            set {
                _itemSource = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected sealed override Identity IdentityInternal {
            get {
                // When no source is set this is null, which makes both
                // PopulateDataModelFromDataSource and DoSubmitClicked stop early.
                return (ItemSource != null)
                    ? ItemSource.Identity
                    : null;
            }
        }

        [LocalizedDescription("IDS_PROP_EMPTY_TEXT")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDefaultStringValue("IDS_PROP_EMPTY_TEXT_DEFAULT")]
        public string EmptyText {

            get {
                string s = ViewState["EmptyText"] as string;
                // A value stored in view state wins; otherwise the localized default is looked up
                // on each read. Because the setter below compares against this effective value,
                // assigning the exact default text stores nothing, and the shown text then keeps
                // following the current culture.
                return (s != null) ? s : GetLocalizedString("IDS_PROP_EMPTY_TEXT_DEFAULT");
            }
            set {
                // Equal values return early, so assigning the same text does not force a rebuild.
                // A real change is stored and marks the hierarchy stale, so the next render shows
                // it.
                if (this.EmptyText == value)
                    return;
                ViewState["EmptyText"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [LocalizedDefaultStringValue("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_USER_LOGGED_OFF_TEXT")]
        public string LoggedOffText {

            get {
                string s = ViewState["LoggedOffText"] as string;
                // This text becomes the message in PopulateDataModelFromDataSource when the
                // source's identity is not logged on.
                return (s != null) ? s : GetLocalizedString("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT");
            }
            set {
                if (this.LoggedOffText == value)
                    return;
                ViewState["LoggedOffText"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_NOT_REPORT_TEXT")]
        [LocalizedDefaultStringValue("IDS_PROP_NOT_REPORT_TEXT_DEFAULT")]
        public string NotReportText {

            get {
                string s = ViewState["NotReportText"] as string;
                // This text becomes the message when the item, or any item in a set, does not
                // resolve to a report through GetReportFromItem.
                return (s != null) ? s : GetLocalizedString("IDS_PROP_NOT_REPORT_TEXT_DEFAULT");
            }
            set {
                if (this.NotReportText == value)
                    return;
                ViewState["NotReportText"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("IDS_PROP_BUTTONPROPS_DESCRIPTION")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public SubmitButtonProps SubmitButton {
            get {
                // The button settings object is created on first read and then reused. Because of
                // the DesignerSerializationVisibility.Content attribute, the designer persists the
                // object's inner properties rather than the object itself.
                if (_submitButtonProps == null)
                    _submitButtonProps = new SubmitButtonProps(this, "SubmitButton", this.Notify);
                return _submitButtonProps;
            }
        }

        [LocalizedDescription("IDS_PROP_SHOW_PAGERANGE")]
        [DefaultValue(DEFAULT_SHOW_PAGE_RANGE)]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public bool ShowPageRange {
            get {
                object val = ViewState["ShowPageRange"];
                // The stored value is unboxed. When nothing is stored, DEFAULT_SHOW_PAGE_RANGE
                // (true) applies. If this is false, PopulateDataModelFromPostData resets the page
                // range to all pages for the paginated formats.
                return (val != null) ? (bool)val : DEFAULT_SHOW_PAGE_RANGE;
            }
            set {
                if (this.ShowPageRange == value)
                    return;
                ViewState["ShowPageRange"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [LocalizedDescription("IDS_PROP_SHOW_OPTIONS")]
        [DefaultValue(DEFAULT_SHOW_OPTIONS)]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public bool ShowOptions {
            get {
                object val = ViewState["ShowOptions"];
                // This flag gates how the Excel, Excel data-only, editable rich text and Acrobat
                // option checkboxes are read on post. When it is false, those formats fall back to
                // fixed values instead of reading their checkboxes.
                return (val != null) ? (bool)val : DEFAULT_SHOW_OPTIONS;
            }
            set {
                if (this.ShowOptions == value)
                    return;
                ViewState["ShowOptions"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_SHOW_CHARACTERS")]
        [DefaultValue(DEFAULT_SHOW_CHARS)]
        public bool ShowCharacters {
            get {
                object val = ViewState["ShowCharacters"];
                // For PlainText and PaginatedText, a false value makes the post reader store "9"
                // as CharsPerInch instead of reading the characters input.
                return (val != null) ? (bool)val : DEFAULT_SHOW_CHARS;
            }
            set {
                if (this.ShowCharacters == value)
                    return;
                ViewState["ShowCharacters"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [LocalizedDescription("IDS_PROP_FORMAT_LABEL_TEXT")]
        [LocalizedDefaultStringValue("IDS_FORMAT")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public string FormatText {
            get {
                string s = ViewState["FormatLabelText"] as string;
                // The view-state key "FormatLabelText" differs from the property name. Any code
                // that reads view state directly must use the key, not the name.
                return (s != null) ? s : GetLocalizedString("IDS_FORMAT");
            }
            set {
                if (this.FormatText == value)
                    return;
                ViewState["FormatLabelText"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [LocalizedDescription("IDS_PROP_RANGE_LABEL_TEXT")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDefaultStringValue("IDS_RANGE")]
        public string RangeText {
            get {
                string s = ViewState["RangeLabelText"] as string;
                // This is stored under "RangeLabelText". The default comes from the "IDS_RANGE"
                // resource.
                return (s != null) ? s : GetLocalizedString("IDS_RANGE");
            }
            set {
                if (this.RangeText == value)
                    return;
                ViewState["RangeLabelText"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_OPTIONS_LABEL_TEXT")]
        [LocalizedDefaultStringValue("IDS_OPTIONS")]
        public string OptionsText {
            get {
                string s = ViewState["OptionsLabelText"] as string;
                // This is stored under "OptionsLabelText", with the same fallback and change check
                // as the other label texts.
                return (s != null) ? s : GetLocalizedString("IDS_OPTIONS");
            }
            set {
                if (this.OptionsText == value)
                    return;
                ViewState["OptionsLabelText"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [LocalizedDefaultStringValue("IDS_CHARACTERS")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_CHARACTERS_LABEL_TEXT")]
        public string CharactersText {
            get {
                string s = ViewState["CharactersLabelText"] as string;
                // This is stored under "CharactersLabelText", with the same fallback and change
                // check as the other label texts.
                return (s != null) ? s : GetLocalizedString("IDS_CHARACTERS");
            }
            set {
                if (this.CharactersText == value)
                    return;
                ViewState["CharactersLabelText"] = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_PAGELAYOUTPROPS_DESCRIPTION")]
        public PageLayoutProps PageLayout {
            get {
                // PaginatedText.ShowLines, PageLayout and Excel.ShowColumns live on these lazily
                // created objects, not in this control's own view state. The post reader consults
                // them directly.
                if (_pageLayoutProps == null)
                    _pageLayoutProps = new PageLayoutProps(this, "PageLayout", this.Notify);
                return _pageLayoutProps;
            }
        }

        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_PAGINATEDTEXTPROPS_DESCRIPTION")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PaginatedTextProps PaginatedText {
            get {
                // PopulateDataModelFromPostData reads PaginatedText.ShowLines to decide whether
                // the lines-per-page input is read or reset to "60".
                if (_paginatedTextProps == null)
                    _paginatedTextProps = new PaginatedTextProps(this, "PaginatedText", this.Notify);
                return _paginatedTextProps;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_CHARACTERSEPARATEDPROPS_DESCRIPTION")]
        public CharacterSeparatedProps CharacterSeparated {
            get {
                if (_charactersSeparatedProps == null)
                    _charactersSeparatedProps = new CharacterSeparatedProps(this, "CharacterSeparated", this.Notify);
                return _charactersSeparatedProps;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_EXCELPROPS_DESCRIPTION")]
        public ExcelProps Excel {
            get {
                // PopulateDataModelFromPostData reads Excel.ShowColumns in both Excel branches to
                // decide whether the column-width inputs are read.
                if (_excelProps == null)
                    _excelProps = new ExcelProps(this, "Excel", this.Notify);
                return _excelProps;
            }
        }

        [LocalizedDescription("IDS_PROP_LABEL_ALIGNMENT")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [DefaultValue(DEFAULT_LABEL_ALIGNMENT)]
        public HorizontalAlign LabelAlignment {
            get {
                // This returns the field directly. The field initializer and
                // DEFAULT_LABEL_ALIGNMENT agree on Right.
                return _labelAlignment;
            }
            set {
                if (this.LabelAlignment == value)
                    return;
                _labelAlignment = value;
                this.IsControlHierarchyStale = true;
            }
        }

        [LocalizedDefaultStringValue("IDS_ALL")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [LocalizedDescription("IDS_PROP_VISIBLE_FORMATS")]
        [Editor(typeof(AlraLios.Enterprise.WebControls.Design.DropDownListOptionsEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        public string VisibleFormats {
            get {
                string s = ViewState["VisibleFormats"] as string;
                // The value is either the localized "all" text or a comma-separated list of
                // ReportFormatType names, for example "PlainText, MicrosoftWord".
                return (s != null) ? s : GetLocalizedString("IDS_ALL");
            }
            set {
                if (this.VisibleFormats == value)
                    return;
                // The string is not parsed here. A bad name is stored without complaint and only
                // throws on the first read of SelectedDropDownListOptions.
                ViewState["VisibleFormats"] = value;
                // We will clear control's cache of selected options list here
                // and repopulate the selected options as needed.
                _selectedDropDownListOptions.Clear();
                this.IsControlHierarchyStale = true;
            }
        }

        [TypeConverter(typeof(AlraLios.Enterprise.WebControls.Design.DefaultDropDownListItemConverter))]
        [DefaultValue(ReportFormatType.RaltaNix)]
        [LocalizedDescription("IDS_PROP_DEFAULT_FORMAT_TYPE")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public ReportFormatType SelectedFormat {
            get {
                // Here, we first check if our current _selectedFormat is one of
                // the values in SelectedDropDownListOptions (which is a string of
                // values the user chose in VisibleFormat property to override the
                // dropdownlist content).  If so, we can return it immediately.
                // However, if not, we need to force it to pick from one of the
                // SelectedDropDownListOptions.
                if (SelectedDropDownListOptions.IndexOf(_selectedFormat) < 0)
                    _selectedFormat = (ReportFormatType)SelectedDropDownListOptions[0];
                // Reading this property can overwrite the field. A format that stopped being
                // visible after a VisibleFormats change is replaced by the first visible option on
                // the next read, not when the change happens.
                return _selectedFormat;
            }
            set {
                // The setter never stores a value outside the visible list. An unlisted value
                // silently becomes the first visible option instead of raising an error.
                if (SelectedDropDownListOptions.IndexOf(value) >= 0)
                    _selectedFormat = value;
                else
                    _selectedFormat = (ReportFormatType)SelectedDropDownListOptions[0];
            }
        }

        [Browsable(false)]
        [TypeConverter(typeof(AlraLios.Enterprise.WebControls.Design.DefaultDropDownListItemConverter))]
        [LocalizedDescription("IDS_PROP_SELECTED_FORMAT_TYPE")]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [DefaultValue(ReportFormatType.RaltaNix)]
        public ReportFormatType SelectedType {
            // Unlike SelectedFormat, this returns the format stored in view state when one exists.
            // It is therefore the value the user actually picked, coerced into the visible list.
            get { return this.FormatType; }
        }

        [Browsable(false)]
        public IList Formats {
            // This is the full list of formats, not the visible subset. It is the same ArrayList
            // instance that AllDropDownListOptions caches.
            get { return this.AllDropDownListOptions; }
        }

        private IList SelectedDropDownListOptions {
            get {
                // The cache holds the parsed VisibleFormats. It is rebuilt lazily whenever it is
                // empty, so clearing it is enough to force a re-parse. Because an empty list is
                // the "not cached" signal, an empty result is rebuilt on every read.
                if (_selectedDropDownListOptions.Count != 0)
                    return _selectedDropDownListOptions;

                // The user did not have an override for the ddl content.  Populate the
                // selected options with all available options then exit.
                string f = this.VisibleFormats;

                // Matching is against the localized text for "all", so the same property string
                // can mean "all" under one UI culture and a parse failure under another.
                if (f == this.GetLocalizedString("IDS_ALL")) {
                    // Copying all entries keeps the fixed order of AllDropDownListOptions. For
                    // example, with "all" selected, the first option, and so the fallback for
                    // SelectedFormat, is RaltaNix.
                    foreach (ReportFormatType t in this.AllDropDownListOptions) {
                        _selectedDropDownListOptions.Add(t);
                    }
                    return _selectedDropDownListOptions;
                }

                // Parse comma seperated format string without altering user's
                // original order or overriding user's duplicate entries.
                string[] options = f.Split(',');
                foreach (string o in options) {
                    // Enum.Parse is called without ignoreCase, so names must match exactly. An
                    // empty piece from a trailing comma throws ArgumentException. A numeric piece
                    // such as "3" parses to that numeric enum value even if no member has it.
                    _selectedDropDownListOptions.Add(Enum.Parse(typeof(ReportFormatType), o.Trim()));
                }

                return _selectedDropDownListOptions;
            }
        }

        private IList AllDropDownListOptions {
            get {
                // Built once per control instance, and this order is the order "all" produces in
                // the dropdown. The ArrayList is returned by reference through Formats and the
                // interface, so callers can change it.
                if (_allDropDownListOptions == null) {
                    // This adds eleven entries. Their order is the dropdown order when "all" is
                    // visible, and that order sets which format the SelectedFormat getter falls
                    // back to.
                    _allDropDownListOptions = new ArrayList();
                    _allDropDownListOptions.Add(ReportFormatType.RaltaNix);
                    _allDropDownListOptions.Add(ReportFormatType.AdobeAcrobat);
                    _allDropDownListOptions.Add(ReportFormatType.CharacterSeparated);
                    _allDropDownListOptions.Add(ReportFormatType.EditableRichText);
                    _allDropDownListOptions.Add(ReportFormatType.MicrosoftExcel);
                    _allDropDownListOptions.Add(ReportFormatType.MicrosoftExcelData);
                    _allDropDownListOptions.Add(ReportFormatType.MicrosoftWord);
                    _allDropDownListOptions.Add(ReportFormatType.PaginatedText);
                    _allDropDownListOptions.Add(ReportFormatType.PlainText);
                    _allDropDownListOptions.Add(ReportFormatType.RichText);
                    _allDropDownListOptions.Add(ReportFormatType.TabSeparatedText);
                }
                return _allDropDownListOptions;
            }
        }

        private FormatUIGenerator UIGenerator {
            get {
                // One generator is kept per control instance. Each CreateControlHierarchy call
                // refills its control references, so those references always describe the most
                // recent build.
                if (_uiGenerator == null)
                    _uiGenerator = new FormatUIGenerator();
                return _uiGenerator;
            }
        }

        [LocalizedDefaultStringValue("IDS_DOCUMENT_SETTINGS")]
        [LocalizedDescription("IDS_PROP_DEFAULT_PAGELAYOUT_TYPE")]
        [TypeConverter(typeof(AlraLios.Enterprise.WebControls.Design.DefaultPageLayoutConverter))]
        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public string SelectedPageLayout {
            get {
                string s = ViewState["SelectedPageLayout"] as string;
                // This holds the localized display text of the layout, not a CeReportLayout value.
                // SetSelectedPageLayout is what turns an enum value into one of these texts.
                // Unlike the designer properties, the setter does not mark the hierarchy stale.
                return (s != null) ? s : GetLocalizedString("IDS_DOCUMENT_SETTINGS");
            }
            set {
                ViewState["SelectedPageLayout"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string PrinterName {
            get {
                string s = ViewState["PrinterName"] as string;
                // When no printer is stored, the fallback is an empty string. updateReportPrinter
                // writes the layout control's printer name, not this value.
                return (s != null) ? s : String.Empty;
            }
            set {
                ViewState["PrinterName"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AlraLios.Enterprise.Desktop.CePageSize PageSize {
            get {
                object val = ViewState["PageSize"];
                // When no size is stored, the fallback is letter size, the same value
                // ResetDataModel stores.
                return (val != null) ? (AlraLios.Enterprise.Desktop.CePageSize)val : AlraLios.Enterprise.Desktop.CePageSize.cePageSizeLetter;
            }
            set {
                ViewState["PageSize"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string PageHeight {
            get {
                string s = ViewState["PageHeight"] as string;
                // Page dimensions are kept as strings. On write they are parsed from the layout
                // control's values with Convert.ToInt16, not from this property.
                return (s != null) ? s : 0.ToString();
            }
            set {
                ViewState["PageHeight"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string PageWidth {
            get {
                string s = ViewState["PageWidth"] as string;
                return (s != null) ? s : 0.ToString();
            }
            set {
                ViewState["PageWidth"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool LandscapeMode {
            get {
                object val = ViewState["Landscape"];
                // This is read from the report only for custom layouts, and written back only when
                // the layout is custom.
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["Landscape"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ReportFormatType FormatType {
            get {
                // A format stored in view state wins over SelectedFormat. A stored value is
                // dropped in favour of the first visible option when VisibleFormats no longer
                // lists it. A stored value is never cleared here.
                object val = ViewState[FORMAT_VIEWSTATE_KEY];
                if (val == null)
                    return this.SelectedFormat;
                else if (this.SelectedDropDownListOptions.Contains(val))
                    return (ReportFormatType)val;
                else
                    return (ReportFormatType)this.SelectedDropDownListOptions[0];
            }
            set {
                // The setter stores any value without checking it against the visible list. The
                // getter does the checking, so an unlisted value stays in view state but is never
                // returned.
                ViewState[FORMAT_VIEWSTATE_KEY] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AllPages {
            get {
                object val = ViewState["AllPages"];
                // When nothing is stored, the fallback is true. All the Update methods skip the
                // page numbers while this is true.
                return (val != null) ? (bool)val : true;
            }
            set {
                ViewState["AllPages"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string FromPage {
            get {
                object val = ViewState["FromPage"];
                // Page numbers are kept as text so that whatever was posted survives. For example,
                // "3" and "7" become StartPageNumber 3 and EndPageNumber 7 in the Update methods.
                // Nothing here checks that the from page is not after the to page.
                return (val != null) ? (string)val : 1.ToString();
            }
            set {
                ViewState["FromPage"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ToPage {
            get {
                object val = ViewState["ToPage"];
                return (val != null) ? (string)val : 1.ToString();
            }
            set {
                ViewState["ToPage"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Delimiter {
            get {
                string s = ViewState["Delimiter"] as string;
                // When nothing is stored, the fallback is a double quote. The value is written to
                // TextFormatCharacterSeparated.Delimiter exactly as stored.
                return (s != null) ? s : "\"";
            }
            set {
                ViewState["Delimiter"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Separator {
            get {
                string s = ViewState["Separator"] as string;
                // When nothing is stored, the fallback is a comma. The post reader stores a tab
                // character instead when the tab checkbox is ticked.
                return (s != null) ? s : ",";
            }
            set {
                ViewState["Separator"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string LinesPerPage {
            get {
                string s = ViewState["Lines"] as string;
                // This is stored under "Lines". The fallback of "60" matches the fallback used by
                // ResetDataModel and the post reader.
                return (s != null) ? s : 60.ToString();
            }
            set {
                ViewState["Lines"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string CharsPerInch {
            get {
                string s = ViewState["Chars"] as string;
                // This is stored under "Chars". The fallback of "9" matches ResetDataModel.
                // PlainText and PaginatedText both use this value.
                return (s != null) ? s : 9.ToString();
            }
            set {
                ViewState["Chars"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CsvExportModeType CsvExportMode {
            get {
                object val = ViewState["csvExportMode"];
                // This is stored under a lower-case key. The fallback is Standard, which is also
                // what an unknown server mode maps to on load.
                return (val != null) ? (CsvExportModeType)val : CsvExportModeType.Standard;
            }
            set {
                ViewState["csvExportMode"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public CsvSectionsOptionType CsvReportSectionsOption {
            get {
                object val = ViewState["csvReportSectionsOption"];
                // Both CSV section options default to Export. They take the DoNotExport and
                // ExportIsolated values only from the radio group and isolate checkbox, or from
                // the report's stored options.
                return (val != null) ? (CsvSectionsOptionType)val : CsvSectionsOptionType.Export;
            }
            set {
                ViewState["csvReportSectionsOption"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CsvSectionsOptionType CsvGroupSectionsOption {
            get {
                object val = ViewState["csvGroupSectionsOption"];
                return (val != null) ? (CsvSectionsOptionType)val : CsvSectionsOptionType.Export;
            }
            set {
                ViewState["csvGroupSectionsOption"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AlraLios.Enterprise.Desktop.CeSectionType SectionType {
            get {
                object val = ViewState["SectionType"];
                // The fallback is ceReportHeader. The Update methods write this value as
                // BaseAreaType only when a constant column width is not used.
                return (AlraLios.Enterprise.Desktop.CeSectionType)((val != null) ?
                    (AlraLios.Enterprise.Desktop.CeSectionType)val : AlraLios.Enterprise.Desktop.CeSectionType.ceReportHeader);
            }
            set {
                ViewState["SectionType"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GroupNumber {
            get {
                string s = ViewState["GroupNumber"] as string;
                // The group number is text. It is converted with Convert.ToInt16 only when
                // SectionType is a group header or group footer, so values outside -32768..32767
                // fail only in those cases.
                return (s != null) ? s : 1.ToString();
            }
            set {
                ViewState["GroupNumber"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool AlwaysConstWidth {
            get {
                object val = ViewState["AlwaysConstWidth"];
                // With nothing stored, the default depends on the current format: true only for
                // MicrosoftExcelData. This means the value can change when FormatType changes.
                if(val == null)
                    return (this.FormatType == ReportFormatType.MicrosoftExcelData);
                else
                    return (bool)val;
            }
            set {
                ViewState["AlwaysConstWidth"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string ConstWidthSize {
            get {
                string s = ViewState["ConstWidthSize"] as string;
                // The default 36 is formatted with three decimals in the control's culture, for
                // example "36.000" or "36,000". It is parsed back with the same culture on submit,
                // so the culture must match at both ends.
                return (s != null) ? s : 36.0.ToString("F3", Utilities.GetSpecificCulture(EffectiveCulture).NumberFormat);
            }
            set {
                ViewState["ConstWidthSize"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption ExcelReportHeaderFooterOption {
            get {
                object val = ViewState["ExcelReportHeaderFooter"];
                // With nothing stored, this getter falls back to None. However, ResetDataModel and
                // the post fallback both store Once, so after a reset the stored Once is what gets
                // read.
                return (AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption)((val != null) ? (AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption)val : AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterNone);
            }
            set {
                ViewState["ExcelReportHeaderFooter"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool CreatePageBreak {
            get {
                object val = ViewState["CreatePageBreak"];
                // This and the other Excel bools below default to false until post data or the
                // report sets them. The Excel Update method writes them only when the report's own
                // options are not used.
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["CreatePageBreak"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ConvertDateToString {
            get {
                object val = ViewState["ConvertDateToString"];
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["ConvertDateToString"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IncludeGridlines {
            get {
                object val = ViewState["IncludeGridlines"];
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["IncludeGridlines"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool UseFormat {
            get {
                object val = ViewState["UseFormat"];
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["UseFormat"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ExportImages {
            get {
                object val = ViewState["ExportImages"];
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["ExportImages"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool UseWorksheet {
            get {
                object val = ViewState["UseWorksheet"];
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["UseWorksheet"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool PreserveRecordPosition {
            get {
                object val = ViewState["PreserveRecordPosition"];
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["PreserveRecordPosition"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool MaintainAlignment {
            get {
                object val = ViewState["MaintainAlignment"];
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["MaintainAlignment"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SimplifyHeader {
            get {
                object val = ViewState["SimplifyHeader"];
                // SimplifyHeader and the two Excel data-only flags below default to true.
                // ResetDataModel stores the same true values, unlike the false defaults of the
                // other Excel data-only flags.
                return (val != null) ? (bool)val : true;
            }
            set {
                ViewState["SimplifyHeader"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ExcelDataOnlyExportPageHeaderPageFooter {
            get {
                object val = ViewState["ExcelDataOnlyExportPageHeaderFooter"];
                return (val != null) ? (bool)val : true;
            }
            set {
                ViewState["ExcelDataOnlyExportPageHeaderFooter"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShowGroupOutlines {
            get {
                object val = ViewState["ShowGroupOutlines"];
                return (val != null) ? (bool)val : true;
            }
            set {
                ViewState["ShowGroupOutlines"] = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool InsertPageBreaks {
            get {
                object val = ViewState["InsertPageBreaks"];
                return (val != null) ? (bool)val : true;
            }
            set {
                ViewState["InsertPageBreaks"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool UseOptionsInReport {
            get {
                object val = ViewState["UseOptionsInReport"];
                // This starts false. On post it is read only for formats whose options the report
                // file can supply. When it is true, the Update methods write only the Format value
                // and UseOptionsInReportFile, leaving the report's own format settings untouched.
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["UseOptionsInReport"] = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CreateBookmarks {
            get {
                object val = ViewState["CreateBookmarks"];
                // This is written to PDFFormat.CreateBookmarksFromGroupTree only for AdobeAcrobat,
                // and only when the report's own options are not used.
                return (val != null) ? (bool)val : false;
            }
            set {
                ViewState["CreateBookmarks"] = value;
            }
        }

        [LocalizedDescription("IDS_EVENT_SUBMITING")]
        [LocalizedCategory("IDS_CATEGORY_ACTION")]
        public event System.EventHandler SubmitClicked;

        /// <exclude />
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected const string SUBMIT_COMMAND_NAME = "Submit";

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void PopulateDataModelFromViewState() {
            try {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine(string.Empty, _traceCategory);
                    Trace.Indent();
                    Trace.WriteLine("Entering ReportFormat.PopulateDataModelFromViewState", _traceCategory);
                }

                // The base call restores view state first. Only after that is the cache emptied,
                // so the next read parses the restored VisibleFormats rather than a value left
                // over from an earlier step.
                base.PopulateDataModelFromViewState();

                // Force this to be re-cached based on latest user input
                _selectedDropDownListOptions.Clear();
            } finally {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine("Exiting ReportFormat.PopulateDataModelFromViewState", _traceCategory);
                    Trace.Unindent();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData) {
            try
            {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine(string.Empty, _traceCategory);
                    Trace.Indent();
                    Trace.WriteLine("Entering ReportFormat.PopulateDataModelFromPostData", _traceCategory);
                }
            
                // The base result is passed through unchanged. This method's own reads never
                // change the returned value.
                bool res = base.PopulateDataModelFromPostData(postData);
                // the options are shown again as the data model now holds them (the page range, page
                // layout, column width and section radio buttons keep the posted choice)
                this.IsControlHierarchyStale = true;

                string value;

                // The posted value is parsed as a ReportFormatType name. A missing key gives null
                // and a bad name makes Enum.Parse throw, so the dropdown's item values must be the
                // enum names.
                if(this.UIGenerator.FormatDropDownList != null) {
                    value = postData[((Control)this.UIGenerator.FormatDropDownList).UniqueID];
                    // Enum.Parse also throws ArgumentNullException when the key is missing and the
                    // lookup gives null. The new value is stored at once, so every FormatType test
                    // below sees the posted format.
                    this.FormatType = (ReportFormatType) Enum.Parse(typeof(ReportFormatType), value);
                }

                // The "use options in report" checkbox is read only for these formats. An
                // unchecked box posts no key, which is why a null lookup means false.
                if(this.FormatType == ReportFormatType.MicrosoftExcel ||
                    this.FormatType == ReportFormatType.MicrosoftExcelData ||
                    this.FormatType == ReportFormatType.RichText ||
                    this.FormatType == ReportFormatType.EditableRichText ||
                    this.FormatType == ReportFormatType.AdobeAcrobat ||
                    this.FormatType == ReportFormatType.PaginatedText ||
                    this.FormatType == ReportFormatType.CharacterSeparated) {
                    // For RaltaNix, MicrosoftWord, PlainText and TabSeparatedText this checkbox is
                    // not read, so UseOptionsInReport keeps its earlier view-state value. That
                    // value matters because the branches below test it.
                    if(this.UIGenerator.UseOptionsInReportCheckBox != null)
                        this.UseOptionsInReport = (postData[((Control)this.UIGenerator.UseOptionsInReportCheckBox).UniqueID] != null);
                }

                // The branches below fall back to the same literals that ResetDataModel uses (9
                // chars per inch, 60 lines per page) whenever the matching input is hidden or was
                // not generated.
                if(this.FormatType == ReportFormatType.PlainText) {
                    if(this.ShowCharacters && this.UIGenerator.CharactersOptionControl != null) {
                        // The option control parses its own posted field. Its Value is copied as
                        // text, and conversion to an integer happens only in
                        // UpdatePlainTextFormat, where non-numeric text throws.
                        this.UIGenerator.CharactersOptionControl.PopulateDataModelFromPostData(postData);
                        this.CharsPerInch = this.UIGenerator.CharactersOptionControl.Value;
                    } else {
                        this.CharsPerInch = 9.ToString();
                    }
                }
                else if(this.FormatType == ReportFormatType.PaginatedText) {
                    // Lines visibility comes from PaginatedText.ShowLines, while characters
                    // visibility comes from this control's own ShowCharacters.
                    if(this.PaginatedText.ShowLines && this.UIGenerator.LinesOptionControl != null) {
                        this.UIGenerator.LinesOptionControl.PopulateDataModelFromPostData(postData);
                        this.LinesPerPage = this.UIGenerator.LinesOptionControl.Value;
                    } else {
                        this.LinesPerPage = 60.ToString();
                    }
                    if(this.ShowCharacters && this.UIGenerator.CharactersOptionControl != null) {
                        this.UIGenerator.CharactersOptionControl.PopulateDataModelFromPostData(postData);
                        this.CharsPerInch = this.UIGenerator.CharactersOptionControl.Value;
                    } else {
                        this.CharsPerInch = 9.ToString();
                    }
                }
                else if(this.FormatType == ReportFormatType.CharacterSeparated) { 
                    // The character-separated options are read only when every one of these
                    // controls exists. Otherwise the previous view-state values are kept
                    // untouched.
                    if(this.UIGenerator.ModeDropDownList != null &&
                        this.UIGenerator.ReportSectionExportRadioButton != null &&
                        this.UIGenerator.ReportSectionExportIsolateCheckBox != null &&
                        this.UIGenerator.ReportSectionNoExportRadioButton != null &&
                        this.UIGenerator.GroupSectionExportRadioButton != null &&
                        this.UIGenerator.GroupSectionExportIsolateCheckBox != null &&
                        this.UIGenerator.GroupSectionNoExportRadioButton != null &&
                        this.UIGenerator.DelimiterTextBox != null &&
                        this.UIGenerator.SeparatorTextBox != null &&
                        this.UIGenerator.TabSeparatorCheckBox != null) {

                        // The mode dropdown's item values must be CsvExportModeType names, because
                        // Enum.Parse throws on a missing or unknown value.
                        value = postData[((Control)this.UIGenerator.ModeDropDownList).UniqueID];
                        this.CsvExportMode = (CsvExportModeType) Enum.Parse(typeof(CsvExportModeType), value);

                        // Radio buttons post their group name, prefixed by this control's UniqueID
                        // and its separator, with the checked button's ID as the value. The "do not
                        // export" choice wins over the isolate checkbox. Any other state counts as
                        // plain Export.
                        string reportSectionRadioGroup = this.UniqueID + IdSeparator + postData[this.UniqueID + IdSeparator + this.UIGenerator.ReportSectionRadioGroupName];
                        // As a worked example, take a control with UniqueID "rf", separator '$'
                        // and group name "G", where the checked button has ID "No". The key read
                        // is "rf$G", and the rebuilt string "rf$No" must equal the no-export
                        // button's UniqueID. A missing key yields just "rf$", which matches no
                        // button and falls through to the isolate check.
                        if (reportSectionRadioGroup == ((Control)this.UIGenerator.ReportSectionNoExportRadioButton).UniqueID)
                            this.CsvReportSectionsOption = CsvSectionsOptionType.DoNotExport;
                        else if (postData[((Control)this.UIGenerator.ReportSectionExportIsolateCheckBox).UniqueID] != null)
                            this.CsvReportSectionsOption = CsvSectionsOptionType.ExportIsolated;
                        else
                            this.CsvReportSectionsOption = CsvSectionsOptionType.Export;

                        // The group sections use the same rule as the report sections, with their
                        // own radio group name, isolate checkbox and no-export button.
                        string groupSectionRadioGroup = this.UniqueID + IdSeparator + postData[this.UniqueID + IdSeparator + this.UIGenerator.GroupSectionRadioGroupName];
                        if (groupSectionRadioGroup == ((Control)this.UIGenerator.GroupSectionNoExportRadioButton).UniqueID)
                            this.CsvGroupSectionsOption = CsvSectionsOptionType.DoNotExport;
                        else if (postData[((Control)this.UIGenerator.GroupSectionExportIsolateCheckBox).UniqueID] != null)
                            this.CsvGroupSectionsOption = CsvSectionsOptionType.ExportIsolated;
                        else
                            this.CsvGroupSectionsOption = CsvSectionsOptionType.Export;

                        // A blank delimiter box posts an empty string, and that empty string is
                        // stored as is. A missing key stores null, which the Delimiter getter
                        // later reads as the default quote.
                        this.Delimiter = postData[((Control)this.UIGenerator.DelimiterTextBox).UniqueID];

                        // When the tab checkbox is ticked, it overrides whatever the separator box
                        // holds.
                        if (postData[((Control)this.UIGenerator.TabSeparatorCheckBox).UniqueID] != null)
                            this.Separator = "\t";
                        else
                            this.Separator = postData[((Control)this.UIGenerator.SeparatorTextBox).UniqueID];
                    }
                }
                else if(this.FormatType == ReportFormatType.MicrosoftExcel) {
                    // This test uses the UseOptionsInReport value read from the checkbox above, so
                    // that read must stay earlier in the method. If any of the four controls is
                    // missing, all four options fall back together.
                    if(!this.UseOptionsInReport &&
                        this.ShowOptions &&
                        this.UIGenerator.ExportPageHeaderFooter != null &&
                        this.UIGenerator.CreatePageBreakCheckBox != null &&
                        this.UIGenerator.ConvertDateStringCheckBox != null &&
                        this.UIGenerator.IncludeGridlinesCheckBox != null) {

                        // The header/footer choice is posted as "0", "1" or "2". Any other value,
                        // including a missing one, maps to BasedOnSectionFormatting, the same
                        // default that ResetDataModel uses.
                        value = postData[((Control)this.UIGenerator.ExportPageHeaderFooter).UniqueID];
                        if (value == "0")
                            this.ExcelReportHeaderFooterOption = AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterNone;
                        else if (value == "1")
                            this.ExcelReportHeaderFooterOption = AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterOnce;
                        else if (value == "2")
                            this.ExcelReportHeaderFooterOption = AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterForEachPage;
                        else
                            this.ExcelReportHeaderFooterOption = AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterOnce;

                        // A ticked checkbox posts its UniqueID key and an unticked one posts
                        // nothing, so a non-null lookup means checked.
                        this.CreatePageBreak = (postData[((Control)this.UIGenerator.CreatePageBreakCheckBox).UniqueID] != null);
                        this.ConvertDateToString = (postData[((Control)this.UIGenerator.ConvertDateStringCheckBox).UniqueID] != null);
                        this.IncludeGridlines = (postData[((Control)this.UIGenerator.IncludeGridlinesCheckBox).UniqueID] != null);

                    } else {
                        // These fallback values equal what ResetDataModel stores for the same four
                        // fields: Once, and three false flags.
                        this.ExcelReportHeaderFooterOption = AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterOnce;
                        this.CreatePageBreak = false;
                        this.ConvertDateToString = false;
                        this.IncludeGridlines = false;
                    }

                    // The width control parses its own posted fields before its properties are
                    // read. ConstWidthSize comes back as culture-formatted text, and
                    // UpdateExcelFormat parses it with the same culture.
                    if(!this.UseOptionsInReport && this.Excel.ShowColumns && this.UIGenerator.FormatColumnsWidth != null) {
                        this.UIGenerator.FormatColumnsWidth.PopulateDataModelFromPostData(postData);
                        this.AlwaysConstWidth = this.UIGenerator.FormatColumnsWidth.AlwaysConstWidth;
                        this.ConstWidthSize = this.UIGenerator.FormatColumnsWidth.ConstWidthSize;
                        // If both flags are set, the group choice is applied last and wins. If
                        // neither is set, SectionType keeps its previous value.
                        if(this.UIGenerator.FormatColumnsWidth.BasedOnSectionWidth)
                            this.SectionType = this.UIGenerator.FormatColumnsWidth.Section;
                        if(this.UIGenerator.FormatColumnsWidth.BasedOnGroupWidth)
                            this.SectionType = this.UIGenerator.FormatColumnsWidth.Group;
                        // The group number is taken even when the width is not group-based. The
                        // Excel writer only uses it for group section types.
                        this.GroupNumber = this.UIGenerator.FormatColumnsWidth.Number;
                    } else {
                        // This fallback sets only two fields. ConstWidthSize and GroupNumber keep
                        // their earlier view-state values, but with a non-constant width and a
                        // report-header section neither of them is written to the report.
                        this.AlwaysConstWidth = false;
                        this.SectionType = AlraLios.Enterprise.Desktop.CeSectionType.ceReportHeader;
                    }
                }
                else if(this.FormatType == ReportFormatType.MicrosoftExcelData) {
                    // When the options are hidden or the report's own options are used, these
                    // fixed values are stored instead. Note that UseWorksheet and
                    // MaintainAlignment become true here, whereas ResetDataModel sets them to
                    // false.
                    if(!this.UseOptionsInReport &&
                        this.ShowOptions &&
                        this.UIGenerator.UseFormatCheckBox != null && 
                        this.UIGenerator.ExportImagesCheckBox != null &&
                        this.UIGenerator.UseWorksheetCheckBox != null &&
                        this.UIGenerator.PreserveRecordPositionCheckBox != null &&
                        this.UIGenerator.MaintainAlignmentCheckBox != null &&
                        this.UIGenerator.ExportPageHeaderPageFooterCheckBox != null &&
                        this.UIGenerator.SimplifyHeaderCheckBox != null &&
                        this.UIGenerator.ShowGroupOutlinesCheckBox != null) {

                        // Each flag is true exactly when its checkbox key appears in the post.
                        this.UseFormat = (postData[((Control)this.UIGenerator.UseFormatCheckBox).UniqueID] != null);
                        this.ExportImages = (postData[((Control)this.UIGenerator.ExportImagesCheckBox).UniqueID] != null);
                        this.UseWorksheet = (postData[((Control)this.UIGenerator.UseWorksheetCheckBox).UniqueID] != null);
                        this.PreserveRecordPosition = (postData[((Control)this.UIGenerator.PreserveRecordPositionCheckBox).UniqueID] != null);
                        this.MaintainAlignment = (postData[((Control)this.UIGenerator.MaintainAlignmentCheckBox).UniqueID] != null);
                        this.ExcelDataOnlyExportPageHeaderPageFooter = (postData[((Control)this.UIGenerator.ExportPageHeaderPageFooterCheckBox).UniqueID] != null);
                        this.SimplifyHeader = (postData[((Control)this.UIGenerator.SimplifyHeaderCheckBox).UniqueID] != null);
                        this.ShowGroupOutlines = (postData[((Control)this.UIGenerator.ShowGroupOutlinesCheckBox).UniqueID] != null);

                    } else {
                        this.UseFormat = false;
                        this.ExportImages = false;
                        this.UseWorksheet = true;
                        this.PreserveRecordPosition = false;
                        this.MaintainAlignment = true;
                        this.ExcelDataOnlyExportPageHeaderPageFooter = true;
                        this.SimplifyHeader = false;
                        this.ShowGroupOutlines = true;
                    }

                    // When the report's options are used, the columns are hidden or no width
                    // control was built, this branch has no else. The stored width fields then
                    // stay as they were.
                    if(!this.UseOptionsInReport &&
                        this.Excel.ShowColumns &&
                        this.UIGenerator.FormatColumnsWidth != null) {

                        if(this.Excel.ShowColumns &&
                           this.UIGenerator.FormatColumnsWidth != null) {
                            this.UIGenerator.FormatColumnsWidth.PopulateDataModelFromPostData(postData);
                            this.AlwaysConstWidth = this.UIGenerator.FormatColumnsWidth.AlwaysConstWidth;
                            this.ConstWidthSize = this.UIGenerator.FormatColumnsWidth.ConstWidthSize;
                            if(this.UIGenerator.FormatColumnsWidth.BasedOnSectionWidth)
                                this.SectionType = this.UIGenerator.FormatColumnsWidth.Section;
                            if(this.UIGenerator.FormatColumnsWidth.BasedOnGroupWidth)
                                this.SectionType = this.UIGenerator.FormatColumnsWidth.Group;
                            // Unlike the full Excel branch, this one stores "1" when the width is
                            // not group-based.
                            this.GroupNumber = this.UIGenerator.FormatColumnsWidth.BasedOnGroupWidth ?
                                this.UIGenerator.FormatColumnsWidth.Number : 1.ToString();
                        } else {
                            this.AlwaysConstWidth = true;
                            this.ConstWidthSize = 36.0.ToString("F3", Utilities.GetSpecificCulture(EffectiveCulture).NumberFormat);
                        }
                    }
                }
                else if(this.FormatType == ReportFormatType.EditableRichText) {
                    if(!this.UseOptionsInReport &&
                        this.ShowOptions &&
                        this.UIGenerator.InsertPageBreaksCheckBox != null) {
                        // The fallback of false matches ResetDataModel.
                        this.InsertPageBreaks = (postData[((Control)this.UIGenerator.InsertPageBreaksCheckBox).UniqueID] != null);
                    } else {
                        this.InsertPageBreaks = false;
                    }
                }

                // Page range applies only to these paginated formats. When it is not shown, or the
                // report's options are used, the range resets to all pages with "1"/"1"
                // placeholders.
                if(this.FormatType == ReportFormatType.MicrosoftWord ||
                    this.FormatType == ReportFormatType.AdobeAcrobat ||
                    this.FormatType == ReportFormatType.RichText ||
                    this.FormatType == ReportFormatType.MicrosoftExcel ||
                    this.FormatType == ReportFormatType.EditableRichText) {
                    if(!this.UseOptionsInReport &&
                        this.ShowPageRange &&
                        this.UIGenerator.FormatPageRange != null) {
                        // The range control parses its own posted fields. The from and to values
                        // are copied as text without range checks, and Convert.ToInt32 in the
                        // Update methods is where bad text fails.
                        this.UIGenerator.FormatPageRange.PopulateDataModelFromPostData(postData);
                        this.AllPages = this.UIGenerator.FormatPageRange.AllPages;
                        // With all pages selected, the from/to fields are pinned to "1". Writers
                        // skip the page numbers in that case, so the stale values never reach the
                        // report.
                        this.FromPage = (this.AllPages) ? "1" : this.UIGenerator.FormatPageRange.FromPage;
                        this.ToPage = (this.AllPages) ? "1" : this.UIGenerator.FormatPageRange.ToPage;
                    } else {
                        this.AllPages = true;
                        this.FromPage = "1";
                        this.ToPage = "1";
                    }
                }

                if(this.FormatType == ReportFormatType.AdobeAcrobat) {
                    // Unlike the Excel branches, this does not test UseOptionsInReport. The
                    // checkbox is still read, but UpdateAcrobatFormat writes the value only when
                    // the report's options are not used.
                    if(this.ShowOptions && this.UIGenerator.CreateBookmarksCheckBox != null) {
                        this.CreateBookmarks = (postData[((Control)this.UIGenerator.CreateBookmarksCheckBox).UniqueID] != null);
                    } else {
                        this.CreateBookmarks = false;
                    }
                }

                if(this.FormatType == ReportFormatType.RaltaNix ||
                    this.FormatType == ReportFormatType.MicrosoftWord ||
                    this.FormatType == ReportFormatType.AdobeAcrobat ||
                    this.FormatType == ReportFormatType.RichText ||
                    this.FormatType == ReportFormatType.MicrosoftExcel ||
                    this.FormatType == ReportFormatType.MicrosoftExcelData ||
                    this.FormatType == ReportFormatType.EditableRichText) {
                    // This returns before the page-layout fields are read if no layout control was
                    // generated. Because it is the last step, nothing else is skipped.
                    if(this.UIGenerator.PageLayoutControl == null)
                        return res;
                    // The layout control parses its fields first. The copies below feed only view
                    // state and the next render, because updateReportPrinter reads the control
                    // itself on submit.
                    this.UIGenerator.PageLayoutControl.PopulateDataModelFromPostData(postData);
                    // The posted enum is turned into localized text. For example, ceCustomSettings
                    // is stored as the IDS_CUSTOM_SETTINGS text.
                    this.SetSelectedPageLayout(this.UIGenerator.PageLayoutControl.SelectedPageLayout);
                    this.PrinterName = this.UIGenerator.PageLayoutControl.PrinterName;
                    this.PageSize = this.UIGenerator.PageLayoutControl.PageSize;
                    this.PageHeight = this.UIGenerator.PageLayoutControl.PageHeight;
                    this.PageWidth = this.UIGenerator.PageLayoutControl.PageWidth;
                    this.LandscapeMode = this.UIGenerator.PageLayoutControl.LandscapeMode;
                }

                return res;
            } finally {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine("Exiting ReportFormat.PopulateDataModelFromPostData", _traceCategory);
                    Trace.Unindent();
                }
            }
        }

        private void populateDefault() {
            // At a minimum, we need to set the format dropdown's selected item.
            this.FormatType = this.SelectedFormat;            

            this.ResetDataModel();
        }

        private void PopulateDataModelFromEnterpriseItems() {
            try {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine(string.Empty, _traceCategory);
                    Trace.Indent();
                    Trace.WriteLine("Entering ReportFormat.PopulateDataModelFromEnterpriseItems", _traceCategory);
                }

                // A multi-item source is only checked, never loaded. The first empty set or
                // non-report item switches the control to a message, and otherwise only the
                // defaults from populateDefault remain.
                InfoObjects foEnumerator = ((EnterpriseItems)ItemSource).InfoObjects;

                // Both a null collection and a count of zero or less show the empty text, and the
                // method returns before any item is examined.
                if ((foEnumerator == null) || (foEnumerator.Count <= 0)) {
                    this.IsMessageUI = true;
                    this.MessageText = this.EmptyText;
                    return;
                }

                foreach (InfoObject item in foEnumerator) {
                    // A report is fetched only to test the item's kind. No option is read from it,
                    // even when every item is a report.
                    Desktop.Report report = Utilities.GetReportFromItem(item);
                    if (report == null) {
                        this.IsMessageUI = true;
                        this.MessageText = this.NotReportText;
                        return;
                    }
                }
            } finally {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine("Exiting ReportFormat.PopulateDataModelFromEnterpriseItems", _traceCategory);
                    Trace.Unindent();
                }
            }
        }

        private void PopulateDataModelFromEnterpriseItem() {
            try {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine(string.Empty, _traceCategory);
                    Trace.Indent();
                    Trace.WriteLine("Entering ReportFormat.PopulateDataModelFromEnterpriseItem", _traceCategory);
                }

                // Any source that is not EnterpriseItems arrives here, so it must be an
                // EnterpriseItem. Any other IItemSource type makes this cast throw
                // InvalidCastException.
                InfoObject item = ((EnterpriseItem)ItemSource).InfoObject;
                if (item == null) {
                    this.IsMessageUI = true;
                    this.MessageText = this.EmptyText;
                    return;
                }

                Desktop.Report report = Utilities.GetReportFromItem(item);
                if (report == null) {
                    this.IsMessageUI = true;
                    this.MessageText = this.NotReportText;
                    return;
                }

                // The using block disposes the format options object when the switch ends.
                // UpdateDataModelFromInfoObject opens its own copy afterwards.
                using (Desktop.ReportFormatOptions reportFormatOptions = report.ReportFormatOptions) {
                    // This maps the stored server format to the dropdown type. ePDF maps to
                    // RaltaNix, mirroring updateReportFormat, which writes ePDF for
                    // RaltaNix. eTabSeparated leaves the default from populateDefault in
                    // place.
                    switch (reportFormatOptions.Format) {
                        case Desktop.CeReportFormat.ceFormatRaltaNix:
                            this.FormatType = ReportFormatType.RaltaNix;
                            break;
                        case Desktop.CeReportFormat.ceFormatWord:
                            this.FormatType = ReportFormatType.MicrosoftWord;
                            break;
                        case Desktop.CeReportFormat.ceFormatPDF:
                            this.FormatType = ReportFormatType.AdobeAcrobat;
                            break;
                        case Desktop.CeReportFormat.ceFormatTextPlain:
                            this.FormatType = ReportFormatType.PlainText;
                            break;
                        case Desktop.CeReportFormat.ceFormatRTF:
                            this.FormatType = ReportFormatType.RichText;
                            break;
                        case Desktop.CeReportFormat.ceFormatTextPaginated:
                            this.FormatType = ReportFormatType.PaginatedText;
                            break;
                        case Desktop.CeReportFormat.ceFormatTextTabSeparated:
                            // UpdateDataModelFromInfoObject has no case for this format, so its
                            // default branch sets FormatType to SelectedFormat again.
                            break;
                        case Desktop.CeReportFormat.ceFormatTextTabSeparatedText:
                            this.FormatType = ReportFormatType.TabSeparatedText;
                            break;
                        case Desktop.CeReportFormat.ceFormatTextCharacterSeparated:
                            this.FormatType = ReportFormatType.CharacterSeparated;
                            break;
                        case Desktop.CeReportFormat.ceFormatExcel:
                            this.FormatType = ReportFormatType.MicrosoftExcel;
                            break;
                        case Desktop.CeReportFormat.ceFormatExcelDataOnly:
                            this.FormatType = ReportFormatType.MicrosoftExcelData;
                            break;
                        case Desktop.CeReportFormat.ceFormatRTFEditable:
                            this.FormatType = ReportFormatType.EditableRichText;
                            break;
                        default:
                            // For a format not listed here, the value from SelectedFormat is
                            // already coerced into the visible list.
                            this.FormatType = this.SelectedFormat;
                            break;
                    }
                }
                
                // Make sure the report's export format is one requested by the user for display.
                if (!this.SelectedDropDownListOptions.Contains(this.FormatType))
                    return;

                // This switches on the report's stored format rather than on FormatType. Options
                // for that format are therefore loaded even if the dropdown ends up showing a
                // different visible format.
                UpdateDataModelFromInfoObject(item);

            } finally {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine("Exiting ReportFormat.PopulateDataModelFromEnterpriseItem", _traceCategory);
                    Trace.Unindent();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void PopulateDataModelFromDataSource() {
            try {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine(string.Empty, _traceCategory);
                    Trace.Indent();
                    Trace.WriteLine("Entering ReportFormat.PopulateDataModelFromDataSource", _traceCategory);
                }

                // The base work runs before the checks below, so a message UI set here only
                // changes what this control builds and renders afterwards.
                base.PopulateDataModelFromDataSource();

                // These checks run in order: missing source, then missing identity, then
                // logged-off user. Each one swaps in a message UI, and loading stops before any
                // defaults are set.
                if (ItemSource == null) {
                    this.IsMessageUI = true;
                    // The message names this control's ID, while the identity message below names
                    // the source's ID instead.
                    this.MessageText = string.Format(this.GetLocalizedString("IDS_ITEM_SOURCE_MISSING_FORMAT"), this.ID);
                    return;
                }
                if (this.IdentityInternal == null) {
                    this.IsMessageUI = true;
                    this.MessageText = string.Format(this.GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ItemSource.ID);
                    return;
                }
                if (!this.IdentityInternal.IsLoggedOnAuto) {
                    this.IsMessageUI = true;
                    this.MessageText = this.LoggedOffText;
                    return;
                }

                // Defaults are applied before the item is read, so any option the report does not
                // store keeps its reset value.
                populateDefault();

                // Sets go through the validate-only path. Every other source is treated as a
                // single item, and the cast there requires an EnterpriseItem.
                if (ItemSource is EnterpriseItems)
                    this.PopulateDataModelFromEnterpriseItems();
                else
                    this.PopulateDataModelFromEnterpriseItem();
            } finally {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine("Exiting ReportFormat.PopulateDataModelFromDataSource", _traceCategory);
                    Trace.Unindent();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IList CreateControlHierarchyFromDataModel() {
            try {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine(string.Empty, _traceCategory);
                    Trace.Indent();
                    Trace.WriteLine("Entering ReportFormat.CreateControlHierarchyFromDataModel", _traceCategory);
                }

                // The generator adds its inputs to the list returned by the base call, and that
                // same list is returned.
                IList controlHierarchy = base.CreateControlHierarchyFromDataModel();

                // In message mode no inputs are built, so every UIGenerator control stays null and
                // the post-data readers skip them.
                if (this.IsMessageUI)
                    return controlHierarchy;

                // Building the inputs here is what gives the post-data readers their controls. Any
                // input the generator skips stays null, and the readers then fall back to
                // defaults.
                this.UIGenerator.CreateControlHierarchy(this, controlHierarchy);

                // The handlers are attached on each rebuild. Each one only marks the hierarchy
                // stale, so the next render reflects the new choice.
                if(this.UIGenerator.FormatDropDownList != null)
                    this.UIGenerator.FormatDropDownList.SelectedIndexChanged += new System.EventHandler(this.FormatDropDownList_SelectedIndexChanged);

                if(this.UIGenerator.UseOptionsInReportCheckBox != null)
                    this.UIGenerator.UseOptionsInReportCheckBox.CheckedChanged += new System.EventHandler(this.UseOptionsInReportCheckBox_CheckedChanged);

                if(this.UIGenerator.ModeDropDownList != null)
                    this.UIGenerator.ModeDropDownList.SelectedIndexChanged += new System.EventHandler(this.ModeDropDownList_SelectedIndexChanged);

                if(this.UIGenerator.ReportSectionExportRadioButton != null)
                    this.UIGenerator.ReportSectionExportRadioButton.CheckedChanged += new System.EventHandler(this.ReportSectionExportRadioButton_CheckedChanged);

                if(this.UIGenerator.ReportSectionNoExportRadioButton != null)
                    this.UIGenerator.ReportSectionNoExportRadioButton.CheckedChanged += new System.EventHandler(this.ReportSectionNoExportRadioButton_CheckedChanged);

                if(this.UIGenerator.GroupSectionExportRadioButton != null)
                    this.UIGenerator.GroupSectionExportRadioButton.CheckedChanged += new System.EventHandler(this.GroupSectionExportRadioButton_CheckedChanged);

                if(this.UIGenerator.GroupSectionNoExportRadioButton != null)
                    this.UIGenerator.GroupSectionNoExportRadioButton.CheckedChanged += new System.EventHandler(this.GroupSectionNoExportRadioButton_CheckedChanged);

                if(this.UIGenerator.TabSeparatorCheckBox != null)
                    this.UIGenerator.TabSeparatorCheckBox.CheckedChanged += new System.EventHandler(this.TabSeparatorCheckBox_CheckedChanged);

                return controlHierarchy;
            } finally {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine("Exiting ReportFormat.CreateControlHierarchyFromDataModel", _traceCategory);
                    Trace.Unindent();
                }
            }
        }

        private void UpdateDataModelFromInfoObject(InfoObject item) {
            // A second fetch of the report is made here. Both the format options and the printer
            // options come from this report object.
            Desktop.Report report = Utilities.GetReportFromItem(item);
            // GetReportFromItem is not null-checked here. The only caller has already verified it
            // returns a report for this item.
            using (Desktop.ReportFormatOptions reportFormatOptions = report.ReportFormatOptions)
            {
                switch (reportFormatOptions.Format)
                {
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatRaltaNix:
                        // This format has no option object, so only the printer settings below are
                        // loaded.
                        break;
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatWord:
                        {
                            using (Desktop.WordFormat wordFormat = reportFormatOptions.WordFormat)
                            {
                                // The page range is loaded even for all pages. In that case the
                                // from and to values are pinned to "1" rather than taken from the
                                // stored numbers.
                                this.AllPages = wordFormat.ExportAllPages;
                                // Word has no "use report options" flag, so its page range is
                                // always loaded.
                                this.FromPage = (this.AllPages) ? "1" : wordFormat.StartPageNumber.ToString();
                                this.ToPage = (this.AllPages) ? "1" : wordFormat.EndPageNumber.ToString();
                            }

                            break;
                        }
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatPDF:
                        {
                            using (Desktop.PDFFormat pdfFormat = reportFormatOptions.PDFFormat)
                            {
                                // The report's flag is loaded first. When it is true, page range
                                // and bookmarks keep the values populateDefault set: all pages and
                                // no bookmarks.
                                this.UseOptionsInReport = reportFormatOptions.UseOptionsInReportFile;
                                if (!this.UseOptionsInReport)
                                {
                                    this.AllPages = pdfFormat.ExportAllPages;
                                    this.FromPage = (this.AllPages) ? "1" : pdfFormat.StartPageNumber.ToString();
                                    this.ToPage = (this.AllPages) ? "1" : pdfFormat.EndPageNumber.ToString();
                                    this.CreateBookmarks = pdfFormat.CreateBookmarksFromGroupTree;
                                }
                            }

                            break;
                        }
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatTextPlain:
                        {
                            using (Desktop.PlainTextFormat plainTextFormat = reportFormatOptions.PlainTextFormat)
                            {
                                // Plain text reads no use-options flag, so UseOptionsInReport
                                // keeps the false value that populateDefault stored.
                                this.CharsPerInch = plainTextFormat.CharactersPerInch.ToString();
                            }

                            break;
                        }
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatRTF:
                        {
                            using (Desktop.RichTextFormat richTextFormat = reportFormatOptions.RichTextFormat)
                            {
                                // As with PDF, the range is loaded only when the report does not
                                // supply its own options.
                                this.UseOptionsInReport = reportFormatOptions.UseOptionsInReportFile;
                                if (!this.UseOptionsInReport)
                                {
                                    this.AllPages = richTextFormat.ExportAllPages;
                                    this.FromPage = (this.AllPages) ? "1" : richTextFormat.StartPageNumber.ToString();
                                    this.ToPage = (this.AllPages) ? "1" : richTextFormat.EndPageNumber.ToString();
                                }
                            }

                            break;
                        }
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatTextPaginated:
                        {
                            using (Desktop.TextFormatPaginated textFormatPaginated = reportFormatOptions.TextFormatPaginated)
                            {
                                this.UseOptionsInReport = reportFormatOptions.UseOptionsInReportFile;
                                if (!this.UseOptionsInReport)
                                {
                                    // Both numbers are turned into text with ToString. The post
                                    // reader and UpdatePaginatedTextFormat later parse them back.
                                    this.LinesPerPage = textFormatPaginated.LinesPerPage.ToString();
                                    this.CharsPerInch = textFormatPaginated.CharactersPerInch.ToString();
                                }
                            }

                            break;
                        }
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatTextTabSeparatedText:
                        // Tab-separated text has no options to load, so only the format itself is
                        // kept.
                        break;
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatTextCharacterSeparated:
                        {
                            using (Desktop.TextFormatCharacterSeparated textFormatCharacterSeparated = reportFormatOptions.TextFormatCharacterSeparated)
                            {
                                this.UseOptionsInReport = reportFormatOptions.UseOptionsInReportFile;
                                if (!this.UseOptionsInReport)
                                {
                                    // Delimiter and separator are copied as stored on the server.
                                    // A null from the server reads back through the getters as the
                                    // quote and comma defaults.
                                    this.Delimiter = textFormatCharacterSeparated.Delimiter;
                                    this.Separator = textFormatCharacterSeparated.Separator;

                                    switch (textFormatCharacterSeparated.ExportMode)
                                    {
                                        // Any mode other than legacy, including an unknown one,
                                        // becomes Standard. The section switches below likewise
                                        // map unknown values to Export.
                                        case AlraLios.Enterprise.Desktop.CeSVExportMode.ceSVExportModeLegacy:
                                            this.CsvExportMode = CsvExportModeType.Legacy;
                                            break;
                                        case AlraLios.Enterprise.Desktop.CeSVExportMode.ceSVExportModeStandard:
                                        default:
                                            this.CsvExportMode = CsvExportModeType.Standard;
                                            break;
                                    }
                                    switch (textFormatCharacterSeparated.ReportSectionsOption)
                                    {
                                        case AlraLios.Enterprise.Desktop.CeReportSectionsOption.ceReportSectionsDoNotExport:
                                            this.CsvReportSectionsOption = CsvSectionsOptionType.DoNotExport;
                                            break;
                                        case AlraLios.Enterprise.Desktop.CeReportSectionsOption.ceReportSectionsExportIsolated:
                                            this.CsvReportSectionsOption = CsvSectionsOptionType.ExportIsolated;
                                            break;
                                        case AlraLios.Enterprise.Desktop.CeReportSectionsOption.ceReportSectionsExport:
                                        default:
                                            this.CsvReportSectionsOption = CsvSectionsOptionType.Export;
                                            break;
                                    }
                                    switch (textFormatCharacterSeparated.GroupSectionsOption)
                                    {
                                        case AlraLios.Enterprise.Desktop.CeGroupSectionsOption.ceGroupSectionsDoNotExport:
                                            this.CsvGroupSectionsOption = CsvSectionsOptionType.DoNotExport;
                                            break;
                                        case AlraLios.Enterprise.Desktop.CeGroupSectionsOption.ceGroupSectionsExportIsolated:
                                            this.CsvGroupSectionsOption = CsvSectionsOptionType.ExportIsolated;
                                            break;
                                        case AlraLios.Enterprise.Desktop.CeGroupSectionsOption.ceGroupSectionsExport:
                                        default:
                                            this.CsvGroupSectionsOption = CsvSectionsOptionType.Export;
                                            break;
                                    }
                                }
                            }

                            break;
                        }
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatExcel:
                        {
                            using (Desktop.ExcelFormat excelFormat = reportFormatOptions.ExcelFormat)
                            {
                                this.UseOptionsInReport = reportFormatOptions.UseOptionsInReportFile;
                                if (!this.UseOptionsInReport)
                                {
                                    // This loads the server's header and footer choice unchanged,
                                    // so None can appear here even though the post fallback stores
                                    // Once.
                                    this.ExcelReportHeaderFooterOption = excelFormat.ExportPageHeaderFooter;
                                    this.CreatePageBreak = excelFormat.CreatePageBreak;
                                    this.ConvertDateToString = excelFormat.ConvertDateToString;
                                    this.IncludeGridlines = excelFormat.ExportShowGridlines;
                                    this.AlwaysConstWidth = excelFormat.UseConstColWidth;
                                    // When the report does not use a constant width, the size
                                    // shows the 36 default and the section type comes from the
                                    // base area.
                                    this.ConstWidthSize = (this.AlwaysConstWidth) ?
                                        excelFormat.ConstColWidth.ToString("F3", Utilities.GetSpecificCulture(EffectiveCulture).NumberFormat) :
                                        36.0.ToString("F3", Utilities.GetSpecificCulture(EffectiveCulture).NumberFormat);
                                    this.SectionType = (this.AlwaysConstWidth) ?
                                        Desktop.CeSectionType.ceReportHeader : excelFormat.BaseAreaType;
                                    // A group number is only meaningful for group-based areas.
                                    // Every other case stores "1".
                                    if (!this.AlwaysConstWidth &&
                                        ((this.SectionType == Desktop.CeSectionType.ceGroupHeader) ||
                                         (this.SectionType == Desktop.CeSectionType.ceGroupFooter))) {
                                        // As an example, a base area of group footer with group
                                        // number 2 stores "2". A report-header base area, or any
                                        // constant width, stores "1".
                                        this.GroupNumber = excelFormat.BaseAreaGroupNum.ToString();
                                    } else {
                                        this.GroupNumber = 1.ToString();
                                    }
                                    // The Excel page range follows the same pinning rule as the
                                    // other paginated formats.
                                    this.AllPages = excelFormat.ExportAllPages;
                                    this.FromPage = (this.AllPages) ? "1" : excelFormat.StartPageNumber.ToString();
                                    this.ToPage = (this.AllPages) ? "1" : excelFormat.EndPageNumber.ToString();
                                }
                            }

                            break;
                        }
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatExcelDataOnly:
                        {
                            using (Desktop.ExcelDataOnlyFormat excelDataOnlyFormat = reportFormatOptions.ExcelDataOnlyFormat)
                            {
                                this.UseOptionsInReport = reportFormatOptions.UseOptionsInReportFile;
                                if (!this.UseOptionsInReport)
                                {
                                    // Excel data-only has no page range, so AllPages, FromPage and
                                    // ToPage keep their reset values.
                                    this.UseFormat = excelDataOnlyFormat.UseFormat;
                                    this.ExportImages = excelDataOnlyFormat.ExportImage;
                                    this.UseWorksheet = excelDataOnlyFormat.UseWorksheetFunc;
                                    this.PreserveRecordPosition = excelDataOnlyFormat.MaintainRelativeObjPosition;
                                    this.MaintainAlignment = excelDataOnlyFormat.MaintainColAlignment;
                                    this.ExcelDataOnlyExportPageHeaderPageFooter = excelDataOnlyFormat.ExportPageHeader;
                                    this.SimplifyHeader = excelDataOnlyFormat.SimplifyPageHeader;
                                    this.ShowGroupOutlines = excelDataOnlyFormat.ShowGroupOutlines;
                                    this.AlwaysConstWidth = excelDataOnlyFormat.UseConstColWidth;
                                    this.ConstWidthSize = (this.AlwaysConstWidth) ?
                                        excelDataOnlyFormat.ConstColWidth.ToString("F3", Utilities.GetSpecificCulture(EffectiveCulture).NumberFormat) :
                                        36.0.ToString("F3", Utilities.GetSpecificCulture(EffectiveCulture).NumberFormat);
                                    this.SectionType = (this.AlwaysConstWidth) ?
                                        Desktop.CeSectionType.ceReportHeader : excelDataOnlyFormat.BaseAreaType;
                                    if (!this.AlwaysConstWidth &&
                                        ((this.SectionType == Desktop.CeSectionType.ceGroupHeader) || (this.SectionType == Desktop.CeSectionType.ceGroupFooter))) {
                                        this.GroupNumber = excelDataOnlyFormat.BaseAreaGroupNum.ToString();
                                    } else {
                                        this.GroupNumber = 1.ToString();
                                    }
                                }
                            }
                            
                            break;
                        }
                    case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatRTFEditable:
                        {
                            using (Desktop.RichTextEditableFormat richTextEditableFormat = reportFormatOptions.RichTextEditableFormat) {
                                this.UseOptionsInReport = reportFormatOptions.UseOptionsInReportFile;
                                if (!this.UseOptionsInReport) {
                                    this.AllPages = richTextEditableFormat.ExportAllPages;
                                    this.FromPage = (this.AllPages) ? "1" : richTextEditableFormat.StartPageNumber.ToString();
                                    this.ToPage = (this.AllPages) ? "1" : richTextEditableFormat.EndPageNumber.ToString();
                                }
                            }

                            break;
                        }
                    default:
                        // Unlisted formats, including ceFormatTextTabSeparated, land here. The
                        // printer block below is skipped for them as well.
                        this.FormatType = this.SelectedFormat;
                        break;
                }

                // Printer and page layout are loaded only for the paginated formats, the same set
                // that shows the layout control on post. The size and orientation are read only
                // for a custom layout, and width and height only for a user-defined size.
                if(reportFormatOptions.Format == Desktop.CeReportFormat.ceFormatRaltaNix ||
                    reportFormatOptions.Format == Desktop.CeReportFormat.ceFormatExcel ||
                    reportFormatOptions.Format == Desktop.CeReportFormat.ceFormatExcelDataOnly ||
                    reportFormatOptions.Format == Desktop.CeReportFormat.ceFormatPDF ||
                    reportFormatOptions.Format == Desktop.CeReportFormat.ceFormatRTF ||
                    reportFormatOptions.Format == Desktop.CeReportFormat.ceFormatWord ||
                    reportFormatOptions.Format == Desktop.CeReportFormat.ceFormatRTFEditable) {
                    // A separate printer options object is opened and then disposed after the
                    // layout fields are copied.
                    using(Desktop.ReportPrinterOptions reportPrinterOptions = report.ReportPrinterOptions) {

                        // The layout is always loaded for these formats. Printer name is loaded
                        // even when the layout does not use a specified printer.
                        this.SetSelectedPageLayout(reportPrinterOptions.PageLayout);
                        this.PrinterName = reportPrinterOptions.PrinterName;
                        if(reportPrinterOptions.PageLayout == Desktop.CeReportLayout.ceCustomSettings) {
                            this.PageSize = reportPrinterOptions.PageSize;
                            if(reportPrinterOptions.PageSize == Desktop.CePageSize.ceCustomPageSize) {
                                // Width and height are stored with ToString in the current
                                // culture, and updateReportPrinter later parses the control's
                                // values with Convert.ToInt16.
                                this.PageWidth = reportPrinterOptions.PageWidth.ToString();
                                this.PageHeight = reportPrinterOptions.PageHeight.ToString();
                            }
                            this.LandscapeMode = reportPrinterOptions.LandscapeMode;
                        }
                    }
                }
            }
        }

        protected override void Render(HtmlTextWriter output) {

            try {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine(string.Empty, _traceCategory);
                    Trace.Indent();
                    Trace.WriteLine("Entering ReportFormat.Render", _traceCategory);
                }

                // In message mode the base class renders the message. Otherwise all markup comes
                // from Renderer.RenderContent.
                if (this.IsMessageUI) {
                    base.Render(output);
                    return;
                }

                Renderer.RenderContent(this, output);
            } finally {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine("Exiting ReportFormat.Render", _traceCategory);
                    Trace.Unindent();
                }
            }
        }

        protected override bool OnBubbleEvent(object source, EventArgs e) {
            try {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine(string.Empty, _traceCategory);
                    Trace.Indent();
                    Trace.WriteLine("Entering ReportFormat.OnBubbleEvent", _traceCategory);
                }

                bool consumed = false;
                if (e is CommandEventArgs) {
                    CommandEventArgs cmdEvent = (CommandEventArgs)e;
                    // Only a CommandEventArgs with the name "Submit" is handled here. Any other
                    // command or event bubbles on through RaiseBubbleEvent, and the method returns
                    // false.
                    switch (cmdEvent.CommandName) {
                        case SUBMIT_COMMAND_NAME:
                            // Submit runs only when page validation passes. The command counts as
                            // consumed either way, so it never bubbles further.
                            if(this.Page.IsValid)
                                OnSubmitClicked(e);
                            consumed = true;
                            break;
                        default:
                            break;
                    }
                }
                if (!consumed)
                    RaiseBubbleEvent(source, e);

                return consumed;
            } finally {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine("Exiting ReportFormat.OnBubbleEvent", _traceCategory);
                    Trace.Unindent();
                }
            }
        }

        /// <exclude />
        public void Submit(IItemSource dest) {

            // The destination may be a different source from ItemSource. Every written value still
            // comes from this control's view state and its generated layout control, never from
            // the destination.
            try {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine(string.Empty, _traceCategory);
                    Trace.Indent();
                    Trace.WriteLine("Entering ReportFormat.Submit", _traceCategory);
                }

                // A missing destination, identity, or logon ends the call silently with no change
                // and no error.
                if (dest == null || dest.Identity == null || !dest.Identity.IsLoggedOnAuto)
                    return;

                // The applier is invoked for each item in the destination. Format options are
                // written before printer options.
                EnterpriseItemSource.ApplyChanges(dest, new ChangeApplier(this.ApplyChanges));
            } finally {
                if (_traceSwitch.TraceVerbose) {
                    Trace.WriteLine("Exiting ReportFormat.Submit", _traceCategory);
                    Trace.Unindent();
                }
            }
        }

        private void ApplyChanges(InfoObject item) {
            Desktop.Report report = Utilities.GetReportFromItem(item);
            // The report returned here is not null-checked, so a non-report item throws inside
            // ApplyChanges.
            using (Desktop.ReportFormatOptions reportFormatOptions = report.ReportFormatOptions)
            {
                // The format is written first and the options object is disposed before printer
                // options are opened for the same report.
                this.updateReportFormat(reportFormatOptions);
            }
            using (Desktop.ReportPrinterOptions reportPrinterOptions = report.ReportPrinterOptions)
            {
                this.updateReportPrinter(reportPrinterOptions);
            }
        }

        /// <summary>
        /// Each branch sets formatOpt.Format and then fills only that format's option object. A
        /// FormatType matching none of the branches leaves formatOpt unchanged.
        /// </summary>
        private void updateReportFormat(Desktop.ReportFormatOptions formatOpt) {
            
            // RaltaNix is stored as the server's ePDF format. This matches the reverse
            // mapping in PopulateDataModelFromEnterpriseItem.
            if(this.FormatType == ReportFormatType.RaltaNix) {
                // This format does not require any change in reportFormatOptions.
                formatOpt.Format = Desktop.CeReportFormat.ceFormatRaltaNix;
            } else if(this.FormatType == ReportFormatType.MicrosoftWord) {
                this.UpdateWordFormat(formatOpt);
            } else if(this.FormatType == ReportFormatType.AdobeAcrobat) {
                this.UpdateAcrobatFormat(formatOpt);
            } else if(this.FormatType == ReportFormatType.PlainText) {
                this.UpdatePlainTextFormat(formatOpt);
            } else if(this.FormatType == ReportFormatType.RichText) { 
                this.UpdateRichTextFormat(formatOpt);
            } else if(this.FormatType == ReportFormatType.PaginatedText) {
                this.UpdatePaginatedTextFormat(formatOpt);
            } else if(this.FormatType == ReportFormatType.TabSeparatedText) {
                // Tab-separated text has no option object, so only the format value is written.
                formatOpt.Format = Desktop.CeReportFormat.ceFormatTextTabSeparatedText;
            } else if(this.FormatType == ReportFormatType.CharacterSeparated) { 
                this.UpdateCharSeparatedTextFormat(formatOpt);
            } else if(this.FormatType == ReportFormatType.MicrosoftExcel) {
                this.UpdateExcelFormat(formatOpt);
            } else if(this.FormatType == ReportFormatType.MicrosoftExcelData) {
                this.UpdateExcelDataOnlyFormat(formatOpt);
            } else if(this.FormatType == ReportFormatType.EditableRichText) {
               this.UpdateEditableRichTextFormat(formatOpt);
            }
        }

        private void updateReportPrinter(Desktop.ReportPrinterOptions printerOpt) {

            // Printer settings come straight from the layout control, not from view state. With no
            // control generated, the report's printer options are left unchanged.
            if(this.UIGenerator.PageLayoutControl == null)
                return;

            // The layout is always written. After that, a specified-printer layout writes only the
            // printer name, a custom layout writes size, dimensions and orientation, and a
            // report-file layout writes nothing more.
            printerOpt.PageLayout = this.UIGenerator.PageLayoutControl.SelectedPageLayout;
            if(printerOpt.PageLayout == Desktop.CeReportLayout.ceSpecifiedPrinterSettings)
                printerOpt.PrinterName = this.UIGenerator.PageLayoutControl.PrinterName;
            else if(printerOpt.PageLayout == Desktop.CeReportLayout.ceCustomSettings) {
                printerOpt.PageSize = this.UIGenerator.PageLayoutControl.PageSize;
                if(printerOpt.PageSize == Desktop.CePageSize.ceCustomPageSize) {
                    // Custom width and height must fit Int16. Non-numeric text or values outside
                    // -32768..32767 throw while the change is being applied.
                    printerOpt.PageWidth = Convert.ToInt16(this.UIGenerator.PageLayoutControl.PageWidth);
                    printerOpt.PageHeight = Convert.ToInt16(this.UIGenerator.PageLayoutControl.PageHeight);
                }
                printerOpt.LandscapeMode = this.UIGenerator.PageLayoutControl.LandscapeMode;
            }
        }

        private void UpdateWordFormat(Desktop.ReportFormatOptions formatOpt) {
            // Word writes no UseOptionsInReportFile value, so it always uses the options chosen in
            // this control.
            formatOpt.Format = Desktop.CeReportFormat.ceFormatWord;
            using (Desktop.WordFormat wordOpt = formatOpt.WordFormat)
            {
                wordOpt.ExportAllPages = this.AllPages;
                if (!this.AllPages)
                {
                    // The page numbers are stored as text and parsed with the current culture.
                    // Empty or non-numeric text throws here.
                    wordOpt.StartPageNumber = Convert.ToInt32(this.FromPage);
                    wordOpt.EndPageNumber = Convert.ToInt32(this.ToPage);
                }
            }
        }

        private void UpdateAcrobatFormat(Desktop.ReportFormatOptions formatOpt) {
            formatOpt.Format = Desktop.CeReportFormat.ceFormatPDF;
            // The flag and format are written every time. The PDF options object is opened only
            // when this control supplies the options, so the report's own PDF settings are
            // otherwise left untouched.
            formatOpt.UseOptionsInReportFile = this.UseOptionsInReport;
            if(!this.UseOptionsInReport) {
                using (Desktop.PDFFormat pdfOpt = formatOpt.PDFFormat)
                {
                    pdfOpt.ExportAllPages = this.AllPages;
                    if (!this.AllPages)
                    {
                        pdfOpt.StartPageNumber = Convert.ToInt32(this.FromPage);
                        pdfOpt.EndPageNumber = Convert.ToInt32(this.ToPage);
                    }
                    pdfOpt.CreateBookmarksFromGroupTree = this.CreateBookmarks;
                }
            }
        }

        private void UpdatePlainTextFormat(Desktop.ReportFormatOptions formatOpt) { 
            formatOpt.Format = Desktop.CeReportFormat.ceFormatTextPlain;
            using (Desktop.PlainTextFormat textOpt = formatOpt.PlainTextFormat)
            {
                // As an example, the default "9" is written as 9. Text such as "nine" makes
                // Convert.ToInt32 throw FormatException during the submit.
                textOpt.CharactersPerInch = Convert.ToInt32(this.CharsPerInch);
            }
        }

        private void UpdateRichTextFormat(Desktop.ReportFormatOptions formatOpt) {
            formatOpt.Format = Desktop.CeReportFormat.ceFormatRTF;
            // This follows the Acrobat pattern, with no bookmark setting.
            formatOpt.UseOptionsInReportFile = this.UseOptionsInReport;
            if(!this.UseOptionsInReport) {
                using (Desktop.RichTextFormat textOpt = formatOpt.RichTextFormat)
                {
                    textOpt.ExportAllPages = this.AllPages;
                    if (!this.AllPages)
                    {
                        textOpt.StartPageNumber = Convert.ToInt32(this.FromPage);
                        textOpt.EndPageNumber = Convert.ToInt32(this.ToPage);
                    }
                }
            }
        }

        private void UpdateEditableRichTextFormat(Desktop.ReportFormatOptions formatOpt) {
            formatOpt.Format = Desktop.CeReportFormat.ceFormatRTFEditable;
            // InsertPageBreaks is not among the values written here. Only the page range is sent
            // to the editable rich text options.
            formatOpt.UseOptionsInReportFile = this.UseOptionsInReport;
            if(!this.UseOptionsInReport) {
                using (Desktop.RichTextEditableFormat textOpt = formatOpt.RichTextEditableFormat)
                {
                    textOpt.ExportAllPages = this.AllPages;
                    if (!this.AllPages)
                    {
                        textOpt.StartPageNumber = Convert.ToInt32(this.FromPage);
                        textOpt.EndPageNumber = Convert.ToInt32(this.ToPage);
                    }
                }
            }
        }
        
        private void UpdatePaginatedTextFormat(Desktop.ReportFormatOptions formatOpt) {
            formatOpt.Format = Desktop.CeReportFormat.ceFormatTextPaginated;
            formatOpt.UseOptionsInReportFile = this.UseOptionsInReport;
            if(!this.UseOptionsInReport) {
                using (Desktop.TextFormatPaginated textOpt = formatOpt.TextFormatPaginated)
                {
                    // For example, the defaults "60" and "9" are written as 60 lines per page and
                    // 9 characters per inch.
                    textOpt.LinesPerPage = Convert.ToInt32(this.LinesPerPage);
                    textOpt.CharactersPerInch = Convert.ToInt32(this.CharsPerInch);
                }
            }
        }

        private void UpdateCharSeparatedTextFormat(Desktop.ReportFormatOptions formatOpt) {
            formatOpt.Format = Desktop.CeReportFormat.ceFormatTextCharacterSeparated;
            formatOpt.UseOptionsInReportFile = this.UseOptionsInReport;
            if(!this.UseOptionsInReport) {
                using (Desktop.TextFormatCharacterSeparated textOpt = formatOpt.TextFormatCharacterSeparated)
                {
                    // Delimiter and separator go through exactly as stored, so an empty posted
                    // delimiter is written as an empty string.
                    textOpt.Delimiter = this.Delimiter;
                    textOpt.Separator = this.Separator;
                    switch (this.CsvExportMode)
                    {
                        // This mapping is the inverse of the load mapping in
                        // UpdateDataModelFromInfoObject. An unknown mode is written as Standard,
                        // and an unknown section option as Export.
                        case CsvExportModeType.Legacy:
                            textOpt.ExportMode = AlraLios.Enterprise.Desktop.CeSVExportMode.ceSVExportModeLegacy;
                            break;
                        case CsvExportModeType.Standard:
                        default:
                            textOpt.ExportMode = AlraLios.Enterprise.Desktop.CeSVExportMode.ceSVExportModeStandard;
                            break;
                    }

                    switch (this.CsvReportSectionsOption)
                    {
                        case CsvSectionsOptionType.DoNotExport:
                            textOpt.ReportSectionsOption = AlraLios.Enterprise.Desktop.CeReportSectionsOption.ceReportSectionsDoNotExport;
                            break;
                        case CsvSectionsOptionType.ExportIsolated:
                            textOpt.ReportSectionsOption = AlraLios.Enterprise.Desktop.CeReportSectionsOption.ceReportSectionsExportIsolated;
                            break;
                        case CsvSectionsOptionType.Export:
                        default:
                            textOpt.ReportSectionsOption = AlraLios.Enterprise.Desktop.CeReportSectionsOption.ceReportSectionsExport;
                            break;
                    }
                    switch (this.CsvGroupSectionsOption)
                    {
                        case CsvSectionsOptionType.DoNotExport:
                            textOpt.GroupSectionsOption = AlraLios.Enterprise.Desktop.CeGroupSectionsOption.ceGroupSectionsDoNotExport;
                            break;
                        case CsvSectionsOptionType.ExportIsolated:
                            textOpt.GroupSectionsOption = AlraLios.Enterprise.Desktop.CeGroupSectionsOption.ceGroupSectionsExportIsolated;
                            break;
                        case CsvSectionsOptionType.Export:
                        default:
                            textOpt.GroupSectionsOption = AlraLios.Enterprise.Desktop.CeGroupSectionsOption.ceGroupSectionsExport;
                            break;
                    }
                }
            }
        }
        
        private void UpdateExcelFormat(Desktop.ReportFormatOptions formatOpt) {
            formatOpt.Format = Desktop.CeReportFormat.ceFormatExcel;
            formatOpt.UseOptionsInReportFile = this.UseOptionsInReport;
            if(!this.UseOptionsInReport) {
                using (Desktop.ExcelFormat excelOpt = formatOpt.ExcelFormat)
                {
                    excelOpt.ExportPageHeaderFooter = this.ExcelReportHeaderFooterOption;
                    excelOpt.CreatePageBreak = this.CreatePageBreak;
                    excelOpt.ConvertDateToString = this.ConvertDateToString;
                    excelOpt.ExportShowGridlines = this.IncludeGridlines;
                    // The constant width and the base area are alternatives. Only one of
                    // ConstColWidth or BaseAreaType and its group is written.
                    excelOpt.UseConstColWidth = this.AlwaysConstWidth;
                    if (this.AlwaysConstWidth)
                        excelOpt.ConstColWidth = Convert.ToDouble(this.ConstWidthSize, Utilities.GetSpecificCulture(this.EffectiveCulture).NumberFormat);
                    else
                    {
                        excelOpt.BaseAreaType = this.SectionType;
                        // The group number is written only for group-based areas and must fit
                        // Int16.
                        if (this.SectionType == Desktop.CeSectionType.ceGroupHeader || this.SectionType == Desktop.CeSectionType.ceGroupFooter)
                            excelOpt.BaseAreaGroupNum = Convert.ToInt16(this.GroupNumber);
                    }
                    // The page range is written after the width settings, using the same all-pages
                    // rule as the other paginated formats.
                    excelOpt.ExportAllPages = this.AllPages;
                    if (!this.AllPages) {
                        excelOpt.StartPageNumber = Convert.ToInt32(this.FromPage);
                        excelOpt.EndPageNumber = Convert.ToInt32(this.ToPage);
                    }
                }
            }
        }

        private void UpdateExcelDataOnlyFormat(Desktop.ReportFormatOptions formatOpt) {
            formatOpt.Format = Desktop.CeReportFormat.ceFormatExcelDataOnly;
            formatOpt.UseOptionsInReportFile = this.UseOptionsInReport;
            if(!this.UseOptionsInReport) {
                using (Desktop.ExcelDataOnlyFormat excelDataOpt = formatOpt.ExcelDataOnlyFormat)
                {
                    // Data-only Excel writes eight flags plus the width settings and has no page
                    // range.
                    excelDataOpt.UseFormat = this.UseFormat;
                    excelDataOpt.ExportImage = this.ExportImages;
                    excelDataOpt.UseWorksheetFunc = this.UseWorksheet;
                    excelDataOpt.MaintainRelativeObjPosition = this.PreserveRecordPosition;
                    excelDataOpt.MaintainColAlignment = this.MaintainAlignment;
                    excelDataOpt.ExportPageHeader = this.ExcelDataOnlyExportPageHeaderPageFooter;
                    excelDataOpt.SimplifyPageHeader = this.SimplifyHeader;
                    excelDataOpt.ShowGroupOutlines = this.ShowGroupOutlines;
                    excelDataOpt.UseConstColWidth = this.AlwaysConstWidth;
                    // This uses the same alternative and culture rule as UpdateExcelFormat.
                    if(this.AlwaysConstWidth)
                        excelDataOpt.ConstColWidth = Convert.ToDouble(this.ConstWidthSize, Utilities.GetSpecificCulture(this.EffectiveCulture).NumberFormat);
                    else {
                        excelDataOpt.BaseAreaType = this.SectionType;
                        if(this.SectionType == Desktop.CeSectionType.ceGroupHeader ||
                            this.SectionType == Desktop.CeSectionType.ceGroupFooter)
                            excelDataOpt.BaseAreaGroupNum = Convert.ToInt16(this.GroupNumber);
                    }
                }
            }
        }

        /// <summary>
        /// This resets every option to the control's defaults. It runs on first load and whenever
        /// the format dropdown changes, so options chosen for one format are not carried over to
        /// another.
        /// </summary>
        private void ResetDataModel() {
            // The layout is stored as localized document-settings text, so the reset value follows
            // the current culture.
            this.SelectedPageLayout = this.GetLocalizedString("IDS_DOCUMENT_SETTINGS");
            this.PageSize = Desktop.CePageSize.cePageSizeLetter;
            this.PageHeight = 0.ToString();
            this.PageWidth = 0.ToString();
            this.LandscapeMode = false;
            this.AllPages = true;
            this.FromPage = 1.ToString();
            this.ToPage = 1.ToString();
            this.Delimiter = "\"";
            this.Separator = ",";
            this.LinesPerPage = 60.ToString();
            this.CharsPerInch = 9.ToString();
            this.CsvExportMode = CsvExportModeType.Standard;
            this.CsvReportSectionsOption = CsvSectionsOptionType.Export;
            this.CsvGroupSectionsOption = CsvSectionsOptionType.Export;
            //For default setting, the size is set differently for Excel and Excel Only.
            if (this.FormatType == ReportFormatType.MicrosoftExcel) {
                this.SectionType = Desktop.CeSectionType.ceReportHeader;
                this.AlwaysConstWidth = false;
            }
            else {
                this.SectionType = Desktop.CeSectionType.ceReportHeader;
                this.AlwaysConstWidth = true;
            }
            this.GroupNumber = 1.ToString();
            // The default width of 36 is formatted with three decimals in the control's culture,
            // giving for example "36.000".
            this.ConstWidthSize = 36.0.ToString("F3",Utilities.GetSpecificCulture(this.EffectiveCulture).NumberFormat);
            this.ExcelReportHeaderFooterOption = Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterOnce;
            this.CreatePageBreak = false;
            this.ConvertDateToString = false;
            this.IncludeGridlines = false;
            this.UseFormat = false;
            this.ExportImages = false;
            this.UseWorksheet = false;
            this.PreserveRecordPosition = false;
            this.MaintainAlignment = false;
            this.SimplifyHeader = true;
            this.ExcelDataOnlyExportPageHeaderPageFooter = true;
            this.ShowGroupOutlines = true;
            this.InsertPageBreaks = false;
            // Resetting this to false makes the per-format options editable again after a format
            // change.
            this.UseOptionsInReport = false;
            this.CreateBookmarks = false;
        }

        private void SetSelectedPageLayout(Desktop.CeReportLayout layout) {

            // The stored text depends on the culture active when this runs. SelectedPageLayout
            // therefore holds display text rather than the enum value.
            switch(layout) {
                case Desktop.CeReportLayout.ceReportFileSettings:
                    this.SelectedPageLayout = this.GetLocalizedString("IDS_DOCUMENT_SETTINGS");
                    break;
                case Desktop.CeReportLayout.ceSpecifiedPrinterSettings:
                    this.SelectedPageLayout = this.GetLocalizedString("IDS_PRINTER_SETTINGS");
                    break;
                case Desktop.CeReportLayout.ceCustomSettings:
                    this.SelectedPageLayout = this.GetLocalizedString("IDS_CUSTOM_SETTINGS");
                    break;
                // Any unknown layout is shown as document settings.
                default:
                    this.SelectedPageLayout = this.GetLocalizedString("IDS_DOCUMENT_SETTINGS");
                    break;
            }
        }

        private void FormatDropDownList_SelectedIndexChanged(object source, System.EventArgs e) {
            // Changing the format discards all entered options before the hierarchy is rebuilt for
            // the new format.
            this.ResetDataModel();
            // The new format is already in view state from the post reader, so the reset's Excel
            // test sees the newly chosen format.
            this.IsControlHierarchyStale = true;
        }
        
        private void UseOptionsInReportCheckBox_CheckedChanged(object source, System.EventArgs e) {
            // This handler and the handlers below only request a rebuild. They keep no state of
            // their own, and the posted values were already copied by
            // PopulateDataModelFromPostData.
            this.IsControlHierarchyStale = true;
        }

        private void ModeDropDownList_SelectedIndexChanged(object source, System.EventArgs e) {
            this.IsControlHierarchyStale = true;
        }

        private void ReportSectionExportRadioButton_CheckedChanged(object source, System.EventArgs e) {
            this.IsControlHierarchyStale = true;
        }

        private void ReportSectionNoExportRadioButton_CheckedChanged(object source, System.EventArgs e) {
            this.IsControlHierarchyStale = true;
        }

        private void GroupSectionExportRadioButton_CheckedChanged(object source, System.EventArgs e) {
            this.IsControlHierarchyStale = true;
        }

        private void GroupSectionNoExportRadioButton_CheckedChanged(object source, System.EventArgs e) {
            this.IsControlHierarchyStale = true;
        }

        private void TabSeparatorCheckBox_CheckedChanged(object source, System.EventArgs e) {
            this.IsControlHierarchyStale = true;
        }

        /// <exclude />
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected virtual void DoSubmitClicked(System.EventArgs e) {
            // A null ItemSource gives a null identity, so the Submit and Schedule calls below
            // always have a source. Submit then checks the same identity again.
            if(this.IdentityInternal == null || !this.IdentityInternal.IsLoggedOnAuto)
                return;

            Submit(ItemSource);

            // Scheduling runs after the options have been written, so the schedule uses the new
            // format.
            ItemSource.Schedule();
        }

        private void OnSubmitClicked(System.EventArgs e) {
            // With automatic handling on, the report is saved and the page is rebound before the
            // user's SubmitClicked handlers run.
            if (this.AutoHandleEvents) {
                // The subclass hook runs first, and then the whole page is data-bound again before
                // the event handlers are called.
                DoSubmitClicked(e);
                Page.DataBind();
            }
            if (this.SubmitClicked != null)
                this.SubmitClicked(this, e);
        }

        #region Explicit implementation *** DO NOT MODIFY ***

        IList IHasEditableDropDownList.SelectedDropDownListOptions {
            // The interface returns the cached list instance itself. An editor that changes this
            // list changes the control's cache until the next clear.
            get { return this.SelectedDropDownListOptions; }
        }

        IList IHasEditableDropDownList.AllDropDownListOptions {
            get { return this.AllDropDownListOptions; }
        }

        #endregion
    }
}
