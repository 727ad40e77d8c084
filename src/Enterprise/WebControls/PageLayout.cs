/*
 * Lets a user choose how a report page is laid out: from the report's own settings, from a named
 * default printer, or from custom settings with a page size and an orientation.
 * CreateControlHierarchyFromDataModel builds table rows whose contents depend on
 * SelectedPageLayout, and InitializeChildControls then fills them from the data model. On
 * postback, PopulateDataModelFromPostData reads the posted form values back into the data model
 * using the child controls' UniqueIDs. Custom sizes are stored as strings in tenths of a
 * millimetre and shown as inches. The layout choice and printer name live in ViewState; page size,
 * dimensions and orientation live in plain fields.
 */
namespace AlraLios.Enterprise.WebControls
{
    using Utilities = AlraLios.Enterprise.Utils.Utilities;
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using AlraLios.Enterprise;
    using AlraLios.Enterprise.Desktop;
    using AlraLios.Enterprise.Utils;

    [ToolboxItem(false)]
    internal class PageLayout : BaseControl
    {
        /// <summary>
        /// ID of the printer text box; the RequiredFieldValidator finds the box through this same
        /// string.
        /// </summary>
        private const string PrinterTextBoxID = "PrinterTB";
        private const string HeightTextBoxID = "HeightTB";
        private const string WidthTextBoxID = "WidthTB";

        /// <summary>
        /// Group names shared by the radio buttons. The post data key for each group is this
        /// control's UniqueID, then IdSeparator, then the group name.
        /// </summary>
        private const string PAGESIZE_GROUPNAME     = "PageSizeGroup";
        private const string ORIENTATION_GROUPNAME  = "OrientationGroup";

        //ViewState Keys
        private const string PAGE_LAYOUT_VIEWSTATE_KEY = "PageLayout";

        /// <summary>
        /// Fallback width and height, stored as short so they match the rounded tenth-of-millimetre
        /// values written on postback. Both become "0" as strings and "0.000" in the F3 format.
        /// </summary>
        internal const short DEFAULT_PAGE_WIDTH = 0;
        internal const short DEFAULT_PAGE_HEIGHT = 0;

        //Editable controls
        private DropDownList _layoutDropDownList = null;
        private TextBox _printerTextBox = null;
        private RadioButton _fixedPageSizeRadioButton = null;
        private RadioButton _customPageSizeRadioButton = null;
        private DropDownList _fixedPageSizeDropDownList = null;
        private TextBox _widthTextBox = null;
        private TextBox _heightTextBox = null;
        private DropDownList _unitDropDownList = null;
        private CustomValidator _customValidator = null;
        private RadioButton _landscapeRadioButton = null;
        private RadioButton _portraitRadioButton = null;

        /// <summary>
        /// Used to turn inches into tenths of a millimetre (times 254) and back again.
        /// </summary>
        private readonly double MM_PER_INCH = 25.4;

        /// <summary>
        /// Width used only for the printer text box; the custom width and height boxes are fixed at
        /// 50 pixels.
        /// </summary>
        private Unit _inputControlWidth = Unit.Pixel(200);
        private HorizontalAlign _labelAlignment = HorizontalAlign.Right;

        private string _pageLayoutLabelText = null;
        private string _printerLabelText = null;
        private string _pageSizeLabelText = null;
        private string _orientationLabelText = null;

        private bool _landscapeMode = false;

        /// <summary>
        /// These fields are not in ViewState, so their values last only for the current request
        /// unless post data or a caller sets them again. _pageWidth and _pageHeight hold tenths of
        /// a millimetre as strings.
        /// </summary>
        private CePageSize _pageSize;
        private string _pageWidth;
        private string _pageHeight;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal PageLayout(BaseControl ownerControl) : base(ownerControl)
        {
            // Starting data model: Letter size with zero custom dimensions. ResetDataModel
            // restores these same values.
            this._pageSize = CePageSize.cePageSizeLetter;
            this._pageWidth = DEFAULT_PAGE_WIDTH.ToString();
            this._pageHeight = DEFAULT_PAGE_HEIGHT.ToString();
        }

        internal string PageLayoutLabelText
        {
            get 
            {
                return _pageLayoutLabelText != null ? _pageLayoutLabelText : GetLocalizedString("IDS_PAGE_LAYOUT");
            }
            set
            {
                _pageLayoutLabelText = value;
            }
        }

        internal string PrinterLabelText
        {
            get
            {
                return _printerLabelText != null ? _printerLabelText : GetLocalizedString("IDS_PRINTER_LABEL");
            }
            set
            {
                _printerLabelText = value;
            }
        }

        internal string PageSizeLabelText
        {
            get 
            {
                return _pageSizeLabelText != null ? _pageSizeLabelText : GetLocalizedString("IDS_PAGE_SIZE");
            }
            set
            {
                _pageSizeLabelText = value;
            }
        }

        internal string OrientationLabelText
        {
            get 
            {
                return _orientationLabelText != null ? _orientationLabelText : GetLocalizedString("IDS_ORIENTATION");
            }
            set
            {
                _orientationLabelText = value;
            }
        }

        
        internal HorizontalAlign LabelAlignment
        {
            get
            {
                return _labelAlignment;
            }
            set
            {
                _labelAlignment = value;                
            }
        }

        internal string PrinterName
        {
            get
            {
                // Falls back to an empty string when nothing is stored, so callers never get null
                // for a printer that was never set.
                string o = ViewState["PrinterName"] as string;
                return (o != null ? o : string.Empty);
            }
            set
            {
                // Skips the ViewState write when the value has not changed.
                if (PrinterName == value)
                    return;
                this.ViewState["PrinterName"] = value;
            }
        }

        internal CePageSize PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                _pageSize = value;
            }
        }

        internal string PageWidth
        {
            get
            {
                return _pageWidth;
            }
            set
            {
                _pageWidth = value;
            }
        }

        internal string PageHeight
        {
            get
            {
                return _pageHeight;
            }
            set
            {
                _pageHeight = value;
            }
        }

        internal bool LandscapeMode
        {
            get
            {
                return _landscapeMode;
            }
            set
            {
                _landscapeMode = value;
            }
        }

        internal string DefaultPageLayoutType
        {
            set
            {
                // Compares the given value with the localized display text of each layout option.
                // A value that matches none of them leaves SelectedPageLayout unchanged.
                if (value == GetLocalizedString("IDS_DOCUMENT_SETTINGS"))
                {
                    SelectedPageLayout = CeReportLayout.ceReportFileSettings;
                }
                else if (value == GetLocalizedString("IDS_PRINTER_SETTINGS"))
                {
                    SelectedPageLayout = CeReportLayout.ceDefaultPrinterSettings;
                }
                else if (value == GetLocalizedString("IDS_CUSTOM_SETTINGS"))
                {
                    SelectedPageLayout = CeReportLayout.ceCustomSettings;
                }
            }
        }

        internal CeReportLayout SelectedPageLayout
        {
            get
            {
                object o = ViewState[PAGE_LAYOUT_VIEWSTATE_KEY];
                // When nothing is stored, the layout defaults to the report file's own settings.
                return o != null ? (CeReportLayout) o : CeReportLayout.ceReportFileSettings;
            }
            set
            {
                // Skips the ViewState write when the value has not changed.
                if (this.SelectedPageLayout == value)
                    return;
                this.ViewState[PAGE_LAYOUT_VIEWSTATE_KEY] = value;
            }
        }

        #region BaseControl members

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override bool NeedPostData
        {
            get
            {
                // Always asks for post data, so PopulateDataModelFromPostData runs on every
                // postback.
                return true;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
        {
            // When the data model is already in PostData mode, nothing is read again and false is
            // returned.
            if (this.DataModelMode == DataModelMode.PostData)
                return false;

            // The return value comes only from the base call; the fields and ViewState changes
            // made below do not change it.
            bool dataModelUpdated = base.PopulateDataModelFromPostData(postData);

            if (_layoutDropDownList != null)
            {
                string str = String.Empty;
                str = postData[_layoutDropDownList.UniqueID];

                // The dropdown posts the short value of the layout enum. A missing value or any
                // value that matches neither of the first two cases falls back to report file
                // settings.
                if (str == ((short)CeReportLayout.ceDefaultPrinterSettings).ToString())
                    this.SelectedPageLayout = CeReportLayout.ceDefaultPrinterSettings;
                else if (str == ((short)CeReportLayout.ceCustomSettings).ToString())
                    this.SelectedPageLayout = CeReportLayout.ceCustomSettings;
                else
                    this.SelectedPageLayout = CeReportLayout.ceReportFileSettings;
            }

            // Only the child controls for the current layout exist, so each branch checks that
            // they were created before it reads their posted values.
            if (this.SelectedPageLayout == CeReportLayout.ceDefaultPrinterSettings && _printerTextBox != null)
            {
                this.PrinterName = postData[_printerTextBox.UniqueID];
            }
            else if (this.SelectedPageLayout == CeReportLayout.ceCustomSettings &&
                    _fixedPageSizeRadioButton != null && _customPageSizeRadioButton != null && 
                    _landscapeRadioButton != null && _portraitRadioButton != null)
            {
                // Builds the prefix "UniqueID + separator" once; both radio-group keys and the
                // normalised button IDs below use it.
                StringBuilder pageLayoutId = new StringBuilder();
                pageLayoutId.Append(this.UniqueID);
                pageLayoutId.Append(IdSeparator);

                StringBuilder pageSizeControlId = new StringBuilder();
                pageSizeControlId.Append(pageLayoutId);
                pageSizeControlId.Append(PAGESIZE_GROUPNAME);

                string pageSizeString = postData[pageSizeControlId.ToString()];

                // The posted value of the radio group may carry only the button's own ID.
                // Prefixing it with this control's UniqueID and separator makes it comparable with the
                // radio buttons' UniqueID values.
                if (pageSizeString.IndexOf(IdSeparator) == -1)
                    pageSizeString = pageLayoutId.ToString() + pageSizeString;

                // The fixed dropdown posts the short value of the page-size enum. A4, A5, B5 and
                // Legal are matched explicitly; anything else becomes Letter.
                if (pageSizeString == _fixedPageSizeRadioButton.UniqueID)
                {
                    string fixedPageSize = postData[_fixedPageSizeDropDownList.UniqueID];
                    if ( fixedPageSize == ((short)CePageSize.cePageSizeA4).ToString())
                        PageSize = CePageSize.cePageSizeA4;
                    else if (fixedPageSize == ((short)CePageSize.cePageSizeA5).ToString())
                        PageSize = CePageSize.cePageSizeA5;
                    else if (fixedPageSize == ((short)CePageSize.cePageSizeB5).ToString())
                        PageSize = CePageSize.cePageSizeB5;
                    else if (fixedPageSize == ((short)CePageSize.cePageSizeLegal).ToString())
                        PageSize = CePageSize.cePageSizeLegal;
                    else
                        PageSize = CePageSize.cePageSizeLetter;
                }
                else if (pageSizeString == _customPageSizeRadioButton.UniqueID && 
                         _heightTextBox != null && _widthTextBox != null && _unitDropDownList != null)
                {
                    // Choosing the custom radio button always sets the size to custom, even when
                    // parsing the width and height fails below.
                    PageSize = CePageSize.ceCustomPageSize;
                    string width = DEFAULT_PAGE_WIDTH.ToString();
                    string height = DEFAULT_PAGE_HEIGHT.ToString();

                    try
                    {
                        width = postData[_widthTextBox.UniqueID];
                        height = postData[_heightTextBox.UniqueID];
                        string unitString = postData[_unitDropDownList.UniqueID];

                        double intWidth = 0;
                        double intHeight = 0;

                        // Numbers are parsed with the culture's number format, so "8,5" and "8.5"
                        // can each be valid depending on EffectiveCulture.
                        IFormatProvider provider = Utilities.GetSpecificCulture(this.EffectiveCulture).NumberFormat;

                        // The unit dropdown's value is the localized unit name. Only the
                        // millimetre text counts as millimetres; any other value is treated as
                        // inches.
                        if (unitString == GetLocalizedString("IDS_MM"))
                        {
                            // Millimetres times 10 gives tenths of a millimetre; for example, 210
                            // mm becomes 2100.
                            intWidth = Convert.ToDouble(width, provider) * 10;
                            intHeight = Convert.ToDouble(height, provider) * 10;
                        }
                        else
                        {
                            // Inches times 254 gives tenths of a millimetre; for example, 8.5
                            // inches gives 2159.
                            intWidth = Convert.ToDouble(width, provider) * MM_PER_INCH * 10;
                            intHeight = Convert.ToDouble(height, provider) * MM_PER_INCH * 10;
                        }
                        // Adding 0.5 and then truncating to short rounds positive values half up;
                        // for example, 2159.4 becomes 2159 and 2159.5 becomes 2160.
                        width = ((short)(intWidth + 0.5) ).ToString();
                        height = ((short)(intHeight + 0.5) ).ToString();
                    }
                    catch (System.FormatException)
                    {
                        // Text that is not a number, or a number too large for a double, sets both
                        // dimensions back to "0".
                        width = DEFAULT_PAGE_WIDTH.ToString();
                        height = DEFAULT_PAGE_HEIGHT.ToString();
                    }
                    catch (System.OverflowException)
                    {
                        width = DEFAULT_PAGE_WIDTH.ToString();
                        height = DEFAULT_PAGE_HEIGHT.ToString();
                    }

                    // Width and height are always written together, as values from the same post
                    // or as the defaults.
                    this.PageHeight = height;
                    this.PageWidth = width;
                }

                // Orientation is read whenever the custom layout branch runs, whichever page-size
                // radio button was posted.
                if (_landscapeRadioButton != null && _portraitRadioButton != null)
                {
                    StringBuilder orientationControlId = new StringBuilder();
                    orientationControlId.Append(pageLayoutId);
                    orientationControlId.Append(ORIENTATION_GROUPNAME);

                    string orientationString = postData[orientationControlId.ToString()];

                    // The same prefixing as for the page-size group, so the posted value can be
                    // compared with the buttons' UniqueIDs.
                    if (orientationString.IndexOf(IdSeparator) == -1)
                        orientationString = pageLayoutId.ToString() + orientationString;

                    // If the posted value matches neither button, LandscapeMode keeps its earlier
                    // value.
                    if (orientationString == _landscapeRadioButton.UniqueID)
                    {
                        this.LandscapeMode = true;
                    }
                    else if (orientationString == _portraitRadioButton.UniqueID)
                    {
                        this.LandscapeMode = false;
                    }
                }
            }
            return dataModelUpdated;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override IList CreateControlHierarchyFromDataModel()
        {
            // Rows are appended to the list from the base class. Each row is a TableRow with a
            // label cell and a content cell.
            IList controlHierarchy = base.CreateControlHierarchyFromDataModel();

            TableRow pageLayoutRow = new TableRow();
            controlHierarchy.Add(pageLayoutRow);

            Label pageLayoutLabel = new Label();
            // The label text is HTML-encoded, then given a trailing non-breaking space that
            // separates it from the input cell.
            pageLayoutLabel.Text = HttpUtility.HtmlEncode(PageLayoutLabelText) + "&nbsp;";

            TableCell pageLayoutLabelCell = new TableCell();
            pageLayoutLabelCell.HorizontalAlign = this.LabelAlignment;
            pageLayoutLabelCell.Controls.Add(pageLayoutLabel);
            pageLayoutRow.Cells.Add(pageLayoutLabelCell);

            TableCell mainCell = new TableCell();
            pageLayoutRow.Cells.Add(mainCell);

            // The item order here (report file, printer, custom) must match the SelectedIndex
            // values 0, 1 and 2 used here and in InitializeChildControls. AutoPostBack posts the
            // page as soon as the layout changes, so the matching rows can be built.
            _layoutDropDownList = new DropDownList();
            _layoutDropDownList.AutoPostBack = true;
            _layoutDropDownList.Items.Add(new ListItem( GetLocalizedString("IDS_DOCUMENT_SETTINGS"), ((short)CeReportLayout.ceReportFileSettings).ToString()));
            _layoutDropDownList.Items.Add(new ListItem( GetLocalizedString("IDS_PRINTER_SETTINGS"), ((short)CeReportLayout.ceDefaultPrinterSettings).ToString()));
            _layoutDropDownList.Items.Add(new ListItem( GetLocalizedString("IDS_CUSTOM_SETTINGS"), ((short)CeReportLayout.ceCustomSettings).ToString()));

            mainCell.Controls.Add (_layoutDropDownList);

            // Only the rows for the current layout are created; the fields for the other layouts
            // stay null or keep objects from an earlier build.
            if (this.SelectedPageLayout == CeReportLayout.ceDefaultPrinterSettings)
            {
                TableRow printerRow = new TableRow();
                controlHierarchy.Add(printerRow);

                _layoutDropDownList.SelectedIndex = 1;

                Label printerLabel = new Label();
                printerLabel.Text = HttpUtility.HtmlEncode(PrinterLabelText) + "&nbsp;";

                TableCell printerLabelCell = new TableCell();
                printerLabelCell.HorizontalAlign = this.LabelAlignment;
                printerLabelCell.Controls.Add(printerLabel);
                printerRow.Cells.Add(printerLabelCell);

                TableCell printerCell = new TableCell();
                printerRow.Cells.Add(printerCell);

                _printerTextBox = new TextBox();
                _printerTextBox.ID = PrinterTextBoxID;
                _printerTextBox.Width = this._inputControlWidth;

                printerCell.Controls.Add(_printerTextBox);

                // ControlToValidate uses the text box's ID rather than an object reference, so the
                // ID set above and this string must stay the same.
                RequiredFieldValidator requiredFieldValidator = new RequiredFieldValidator();
                requiredFieldValidator.ControlToValidate = PrinterTextBoxID;
                requiredFieldValidator.Display = ValidatorDisplay.Dynamic;
                requiredFieldValidator.Text = "*";
                requiredFieldValidator.ErrorMessage = GetLocalizedString("IDS_INVALID_PRINTER_NAME");

                printerCell.Controls.Add(requiredFieldValidator);
            }
            else if (this.SelectedPageLayout == CeReportLayout.ceCustomSettings)
            {
                // Custom layout adds two groups of rows: page size first, then orientation.
                _layoutDropDownList.SelectedIndex = 2;

                CreateCustomPageSizeControls(controlHierarchy);
                CreateCustomOrientationControls(controlHierarchy);
            }

            // The handler resets the data model when the user picks a different layout.
            _layoutDropDownList.SelectedIndexChanged +=new EventHandler(LayoutDropDownList_OnSelectedIndexChanged);

            // InitializeChildControls reads the fields created above for the selected layout, so
            // it must run after they exist.
            CascadeProperties(controlHierarchy);
            InitializeChildControls();

            return controlHierarchy;
        }

        /// <summary>
        /// Renders only the child controls, one after another, and writes no wrapper tag for this
        /// control itself.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            foreach (Control childControl in Controls)
            {
                childControl.RenderControl(output);
            }
        }

        #endregion

        #region Control Event Handlers
        /// <summary>
        /// Changing the layout clears page size, dimensions and orientation back to their defaults,
        /// then marks the hierarchy as stale.
        /// </summary>
        private void LayoutDropDownList_OnSelectedIndexChanged(Object source, EventArgs e)
        {
            ResetDataModel();
            IsControlHierarchyStale = true;
        }

        /// <summary>
        /// Enables either the fixed-size dropdown or the width, height and unit inputs, depending
        /// on which page-size radio button is checked.
        /// </summary>
        private void PageSizeRadioButton_OnChecked(Object source, EventArgs e)
        {
            _fixedPageSizeDropDownList.Enabled = _fixedPageSizeRadioButton.Checked;
            _widthTextBox.Enabled = _customPageSizeRadioButton.Checked;
            _heightTextBox.Enabled = _customPageSizeRadioButton.Checked;
            _unitDropDownList.Enabled = _customPageSizeRadioButton.Checked;

            IFormatProvider provider = Utilities.GetSpecificCulture(this.EffectiveCulture).NumberFormat;

            // A disabled dimension box is cleared to the default shown with three decimals, so
            // "0.000".
            if ( false == _widthTextBox.Enabled )
            {
                _widthTextBox.Text = DEFAULT_PAGE_WIDTH.ToString("F3", provider);
            }
            if ( false == _heightTextBox.Enabled )
            {
                _heightTextBox.Text = DEFAULT_PAGE_HEIGHT.ToString("F3", provider);
            }
        }

        /// <summary>
        /// Runs only when the custom size is chosen. It checks the text box values in the selected
        /// unit, so that once converted to tenths of a millimetre they still fit in a short.
        /// </summary>
        private void CustomValidator_OnServerValidate(Object source, ServerValidateEventArgs e)
        {
            if (_customPageSizeRadioButton != null && _customPageSizeRadioButton.Checked)
            {
                CustomValidator validator = (CustomValidator) source;
                string width = _widthTextBox.Text;
                string height = _heightTextBox.Text;

                // Uses the same culture-specific parsing as PopulateDataModelFromPostData, so both
                // accept the same input.
                IFormatProvider provider = Utilities.GetSpecificCulture(this.EffectiveCulture).NumberFormat;

                try
                {
                    double intWidth = Convert.ToDouble(width, provider);
                    double intHeight = Convert.ToDouble(height, provider);


                    if (_unitDropDownList.SelectedItem.Value == GetLocalizedString("IDS_MM"))
                    {
                        // 3276.7 mm times 10 is 32767, the largest short. Zero and negative sizes
                        // are rejected as well.
                        if (intWidth <= 0 || intWidth > 3276.7 || intHeight <= 0 || intHeight > 3276.7)
                        {
                            validator.ErrorMessage = GetLocalizedString("IDS_ERROR_INVALID_PAGE_SIZE");
                            e.IsValid = false;
                        }
                    }
                    else
                    {
                        // 129.004 inches times 254 is 32767.016, which rounds down to 32767, so
                        // the largest value allowed still fits in a short.
                        if (intWidth <= 0 || intWidth > 129.004 || intHeight <= 0 || intHeight > 129.004)
                        {
                            validator.ErrorMessage = GetLocalizedString("IDS_ERROR_INVALID_PAGE_SIZE");
                            e.IsValid = false;
                        }
                    }
                }
                catch (System.FormatException)
                {
                    // Text that cannot be parsed, or a value outside the range of a double, gets
                    // the same page-size error.
                    validator.ErrorMessage = GetLocalizedString("IDS_ERROR_INVALID_PAGE_SIZE");
                    e.IsValid = false;
                }
                catch (System.OverflowException)
                {
                    validator.ErrorMessage = GetLocalizedString("IDS_ERROR_INVALID_PAGE_SIZE");
                    e.IsValid = false;
                }
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Copies the data model into the child controls built for the selected layout. Each case
        /// uses only the fields created for that layout.
        /// </summary>
        private void InitializeChildControls()
        {
            switch (this.SelectedPageLayout)
            {
                case CeReportLayout.ceDefaultPrinterSettings:
                    _layoutDropDownList.SelectedIndex = 1;
                    _printerTextBox.Text = this.PrinterName;
                    break;

                case CeReportLayout.ceCustomSettings:
                    _layoutDropDownList.SelectedIndex = 2;

                    // The two page-size radio buttons are kept exclusive here: exactly one is
                    // checked, following whether PageSize is custom.
                    _customPageSizeRadioButton.Checked = PageSize == CePageSize.ceCustomPageSize;
                    _fixedPageSizeRadioButton.Checked = !_customPageSizeRadioButton.Checked;

                    _fixedPageSizeDropDownList.Enabled = _fixedPageSizeRadioButton.Checked;
                    _widthTextBox.Enabled = _customPageSizeRadioButton.Checked;
                    _heightTextBox.Enabled = _customPageSizeRadioButton.Checked;
                    _unitDropDownList.Enabled = _customPageSizeRadioButton.Checked;

                    // These indices follow the order of items added in
                    // CreateCustomPageSizeControls: A4, A5, B5, Legal, Letter. A custom size
                    // leaves the dropdown selection as it was.
                    switch (PageSize)
                    {
                        case CePageSize.cePageSizeA4:
                            _fixedPageSizeDropDownList.SelectedIndex = 0;
                            break;
                        
                        case CePageSize.cePageSizeA5:
                            _fixedPageSizeDropDownList.SelectedIndex = 1;
                            break;
                        
                        case CePageSize.cePageSizeB5:
                            _fixedPageSizeDropDownList.SelectedIndex = 2;
                            break;
                        
                        case CePageSize.cePageSizeLegal:
                            _fixedPageSizeDropDownList.SelectedIndex = 3;
                            break;

                        case CePageSize.cePageSizeLetter:
                            _fixedPageSizeDropDownList.SelectedIndex = 4;
                            break;
                    }
                    IFormatProvider provider = Utilities.GetSpecificCulture(this.EffectiveCulture).NumberFormat;
                    // Stored tenths of a millimetre are divided by 254 and shown in inches with
                    // three decimals; for example, "2159" becomes "8.500". The unit dropdown is
                    // not changed here.
                    _widthTextBox.Text = (Convert.ToDouble(PageWidth, provider) / (10 * MM_PER_INCH)).ToString("F3", provider);
                    _heightTextBox.Text = (Convert.ToDouble(PageHeight, provider) / (10 * MM_PER_INCH)).ToString("F3", provider);

                    // Exactly one orientation radio button is checked, following _landscapeMode.
                    _landscapeRadioButton.Checked = _landscapeMode;
                    _portraitRadioButton.Checked = !_landscapeMode;

                    break;

                case CeReportLayout.ceReportFileSettings:
                // Report file settings, and any other value, select the first dropdown item and
                // build no extra rows.
                default:
                    _layoutDropDownList.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Adds two rows: one with the fixed-size radio button and its dropdown, and one with the
        /// custom-size radio button, the width, height and unit inputs, and a validator.
        /// </summary>
        private void CreateCustomPageSizeControls(IList controlHierarchy)
        {
            TableRow pageSizeRow = new TableRow();
            controlHierarchy.Add(pageSizeRow);

            TableCell pageSizeLabelCell = new TableCell();
            pageSizeLabelCell.HorizontalAlign = _labelAlignment;
            pageSizeRow.Cells.Add(pageSizeLabelCell);

            Label pageSizeLabel = new Label();
            pageSizeLabel.Text = HttpUtility.HtmlEncode(PageSizeLabelText) + "&nbsp;"; 
            pageSizeLabelCell.Controls.Add(pageSizeLabel);

            TableCell mainCell = new TableCell();
            pageSizeRow.Cells.Add(mainCell);

            // Both page-size radio buttons share one group and post back on change, so
            // PageSizeRadioButton_OnChecked can switch which inputs are enabled.
            _fixedPageSizeRadioButton = new RadioButton();
            _fixedPageSizeRadioButton.GroupName = PAGESIZE_GROUPNAME;
            _fixedPageSizeRadioButton.AutoPostBack = true;
            _fixedPageSizeRadioButton.CheckedChanged +=new EventHandler(PageSizeRadioButton_OnChecked);
            _fixedPageSizeRadioButton.Text = GetLocalizedString("IDS_BASED_ON_FIXED_SIZE");
            mainCell.Controls.Add(_fixedPageSizeRadioButton);

            _fixedPageSizeDropDownList = new DropDownList();

            // Item values are the short page-size enum values that PopulateDataModelFromPostData
            // compares against.
            _fixedPageSizeDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_A4"), ((short) CePageSize.cePageSizeA4).ToString()));
            _fixedPageSizeDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_A5"), ((short) CePageSize.cePageSizeA5).ToString()));
            _fixedPageSizeDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_B5"), ((short) CePageSize.cePageSizeB5).ToString()));
            _fixedPageSizeDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_LEGAL"), ((short) CePageSize.cePageSizeLegal).ToString()));
            _fixedPageSizeDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_LETTER"), ((short) CePageSize.cePageSizeLetter).ToString()));

            mainCell.Controls.Add(_fixedPageSizeDropDownList);

            TableRow customSizeRow = new TableRow();
            controlHierarchy.Add(customSizeRow);
            // An empty first cell lines the custom-size inputs up under the content column of the
            // row above.
            customSizeRow.Cells.Add(new TableCell());

            TableCell customCell = new TableCell();
            customSizeRow.Cells.Add(customCell);

            _customPageSizeRadioButton = new RadioButton();
            _customPageSizeRadioButton.AutoPostBack = true;
            _customPageSizeRadioButton.GroupName = PAGESIZE_GROUPNAME;
            _customPageSizeRadioButton.CheckedChanged +=new EventHandler(PageSizeRadioButton_OnChecked);
            _customPageSizeRadioButton.Text = GetLocalizedString("IDS_WIDTH");
            customCell.Controls.Add(_customPageSizeRadioButton);

            _widthTextBox = new TextBox();
            _widthTextBox.ID = WidthTextBoxID;
            _widthTextBox.Width = Unit.Pixel(50);
            customCell.Controls.Add(_widthTextBox);

            Label label = new Label();
            label.Text = GetLocalizedString("IDS_HEIGHT");
            customCell.Controls.Add(label);

            _heightTextBox = new TextBox();
            _heightTextBox.ID = HeightTextBoxID;
            _heightTextBox.Width = Unit.Pixel(50);
            customCell.Controls.Add(_heightTextBox);

            label = new Label();
            label.Text = GetLocalizedString("IDS_UNITS");
            customCell.Controls.Add(label);

            _unitDropDownList = new DropDownList();
            // Each unit item uses the localized name as both text and value; the parsing code and
            // the validator compare against the millimetre name.
            _unitDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_INCHES"), GetLocalizedString("IDS_INCHES")));
            _unitDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_MM"), GetLocalizedString("IDS_MM")));
            customCell.Controls.Add(_unitDropDownList);

            // No ControlToValidate is set; the check is done entirely in
            // CustomValidator_OnServerValidate, wired below.
            _customValidator = new CustomValidator();
            _customValidator.Display = ValidatorDisplay.Dynamic;
            _customValidator.Text = "*";
            customCell.Controls.Add(_customValidator);

            _customValidator.ServerValidate +=new ServerValidateEventHandler(CustomValidator_OnServerValidate);
        }

        /// <summary>
        /// Adds one row with the portrait and landscape radio buttons in a shared group, each
        /// followed by its label. These buttons do not post back on change; their choice is read
        /// with the next postback.
        /// </summary>
        private void CreateCustomOrientationControls(IList controlHierarchy)
        {
            TableRow orientationRow = new TableRow();
            controlHierarchy.Add(orientationRow);

            Label orientationLabel = new Label();
            orientationLabel.Text = HttpUtility.HtmlEncode(OrientationLabelText) + "&nbsp;";

            TableCell orientationLabelCell = new TableCell();
            orientationLabelCell.HorizontalAlign = this.LabelAlignment;
            orientationRow.Cells.Add(orientationLabelCell);
            orientationLabelCell.Controls.Add(orientationLabel);

            TableCell orientationCell = new TableCell();
            orientationRow.Cells.Add(orientationCell);

            _portraitRadioButton = new RadioButton();
            _portraitRadioButton.GroupName = ORIENTATION_GROUPNAME;

            orientationCell.Controls.Add(_portraitRadioButton);

            Label portraitLabel = new Label();
            portraitLabel.Text = GetLocalizedString("IDS_PORTRAIT");
            orientationCell.Controls.Add(portraitLabel);

            _landscapeRadioButton = new RadioButton();
            _landscapeRadioButton.GroupName = ORIENTATION_GROUPNAME;
            orientationCell.Controls.Add(_landscapeRadioButton);

            Label landscapeLabel = new Label();
            landscapeLabel.Text = GetLocalizedString("IDS_LANDSCAPE");
            orientationCell.Controls.Add(landscapeLabel);
        }

        /// <summary>
        /// Restores the same defaults as the constructor: Letter size, zero width and height,
        /// portrait orientation.
        /// </summary>
        private void ResetDataModel()
        {
            this.PageSize = CePageSize.cePageSizeLetter;
            this.PageHeight = DEFAULT_PAGE_HEIGHT.ToString();
            this.PageWidth = DEFAULT_PAGE_WIDTH.ToString();
            this.LandscapeMode = false;
        }
        #endregion
    }
}
