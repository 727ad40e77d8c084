/*
 * Builds the ASP.NET table rows for a report export-format options form. It reads the current
 * settings from a ReportFormat control and writes them into new web controls.
 * CreateControlHierarchy is the entry point: it reads the selected format once and then appends,
 * in display order, an optional format selector, a use-options-in-report row, that format's option
 * rows, a page layout control and a submit row to the caller's list. It then passes the whole list
 * to CascadeControlProperties. The private Generate methods append their own rows to the same list
 * and store each input control they create in a field that an internal property exposes. Fields
 * are assigned but never cleared, so the property for a section that was not built keeps its
 * earlier value, which is null on a new instance.
 */
namespace AlraLios.Enterprise.WebControls {
    using System;
    using System.Collections;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// Has only a parameterless constructor, and every control field starts null. Read a control
    /// property only after CreateControlHierarchy has run and has built that property's section.
    /// </summary>
    internal class FormatUIGenerator {
        
        private CheckBox _useOptionsInReportCheckBox = null;
        
        /// <summary>
        /// Items are added in the same order as SelectedDropDownListOptions, so a position in one
        /// list is the same position in the other.
        /// </summary>
        private DropDownList _formatDropDownList = null;
        
        /// <summary>
        /// The checkboxes from here to _insertPageBreaksCheckBox are replaced by a new instance
        /// each time their section is generated. An instance is never reused across calls.
        /// </summary>
        private CheckBox _createPageBreakCheckBox = null;
        
        private CheckBox _convertDateStringCheckBox = null;
        
        private CheckBox _includeGridlinesCheckBox = null;
        
        private CheckBox _simplifyHeaderCheckBox = null;
        
        private CheckBox _useWorksheetCheckBox = null;
        
        private CheckBox _useFormatCheckBox = null;
        
        private CheckBox _maintainAlignmentCheckBox = null;
        
        private CheckBox _preserveRecordPositionCheckBox = null;
        
        private CheckBox _exportImagesCheckBox = null;
        
        private CheckBox _exportPageHeaderPageFooterCheckBox = null;
        
        private CheckBox _showGroupOutlinesCheckBox = null;
        
        private CheckBox _insertPageBreaksCheckBox = null;
        
        /// <summary>
        /// This is both the delimiter text box's ID and the validator's ControlToValidate. The
        /// validator finds the box only while the two values match and both controls sit in the
        /// same naming container.
        /// </summary>
        internal const string DelimiterTextBoxID = "Delimiter";
        
        private TextBox _delimiterTextBox = null;
        
        private TextBox _separatorTextBox = null;
        
        /// <summary>
        /// Checked when the separator is a single tab character. In that case _separatorTextBox is
        /// emptied and disabled.
        /// </summary>
        private CheckBox _tabSeparatorCheckBox = null;
        
        private DropDownList _modeDropDownList = null;
        
        /// <summary>
        /// Each Export/No export radio pair shares a group name from the properties below, so the
        /// browser lets only one radio in a pair be selected. Each Export radio has an isolate
        /// checkbox beside it.
        /// </summary>
        private RadioButton _reportSectionExportRadioButton = null;
        
        private CheckBox _reportSectionExportIsolateCheckBox = null;
        
        private RadioButton _reportSectionNoExportRadioButton = null;
        
        private RadioButton _groupSectionExportRadioButton = null;
        
        private CheckBox _groupSectionExportIsolateCheckBox = null;
        
        private RadioButton _groupSectionNoExportRadioButton = null;
        
        /// <summary>
        /// These are composite option controls built from the ReportFormat. Each is added to the
        /// hierarchy list directly as one entry, not wrapped in a new TableRow here.
        /// </summary>
        private PageRange _formatPageRange = null;
        
        private ColumnsWidth _formatColumnsWidth = null;
        
        private LinesOption _linesOptionControl = null;
        
        private CharactersOption _charactersOptionControl = null;
        
        /// <summary>
        /// Items 0, 1 and 2 are no headers or footers, first header and last footer, and all
        /// headers and footers. They match the three CeReportHeaderFooterOption cases mapped in
        /// GenerateExcelOptionsUI.
        /// </summary>
        private DropDownList _exportPageHeaderFooter = null;
        
        private PageLayout _pageLayoutControl = null;
        
        private CheckBox _createBookmarksCheckBox = null;
        
        /// <summary>
        /// Fixed 50-pixel width shared by the delimiter and separator text boxes.
        /// </summary>
        private Unit _inputControlWidth = Unit.Pixel(50);
        
        internal FormatUIGenerator() {
        }
        
        /// <summary>
        /// Constant group name shared by the report-section Export and No export radios. Radios
        /// with equal GroupName render as one HTML radio group.
        /// </summary>
        internal string ReportSectionRadioGroupName {
            get {
                return "ReportSectionRadioGroup";
            }
        }
        
        /// <summary>
        /// Constant group name for the group-section radio pair. It differs from the report-section
        /// name, so the two pairs select independently.
        /// </summary>
        internal string GroupSectionRadioGroupName {
            get {
                return "GroupSectionRadioGroup";
            }
        }
        
        /// <summary>
        /// Assigned by GenerateFormatSelectionUI only when the format list has more than one entry.
        /// Otherwise it holds whatever it held before.
        /// </summary>
        internal DropDownList FormatDropDownList {
            get {
                return this._formatDropDownList;
            }
            set {
                this._formatDropDownList = value;
            }
        }
        
        /// <summary>
        /// Assigned for MicrosoftExcel, MicrosoftExcelData, RichText, EditableRichText,
        /// AdobeAcrobat, PaginatedText and CharacterSeparated, whatever value UseOptionsInReport
        /// holds.
        /// </summary>
        internal CheckBox UseOptionsInReportCheckBox {
            get {
                return this._useOptionsInReportCheckBox;
            }
            set {
                this._useOptionsInReportCheckBox = value;
            }
        }
        
        /// <summary>
        /// This checkbox and the next two (ConvertDateString, IncludeGridlines) come from
        /// GenerateExcelOptionsUI. They are built only for MicrosoftExcel with UseOptionsInReport
        /// false and ShowOptions true.
        /// </summary>
        internal CheckBox CreatePageBreakCheckBox {
            get {
                return this._createPageBreakCheckBox;
            }
            set {
                this._createPageBreakCheckBox = value;
            }
        }
        
        internal CheckBox ConvertDateStringCheckBox {
            get {
                return this._convertDateStringCheckBox;
            }
            set {
                this._convertDateStringCheckBox = value;
            }
        }
        
        internal CheckBox IncludeGridlinesCheckBox {
            get {
                return this._includeGridlinesCheckBox;
            }
            set {
                this._includeGridlinesCheckBox = value;
            }
        }
        
        /// <summary>
        /// Every checkbox from here through ShowGroupOutlinesCheckBox comes from
        /// GenerateExcelDataOnlyOptionsUI. They are built only for MicrosoftExcelData with
        /// UseOptionsInReport false and ShowOptions true.
        /// </summary>
        internal CheckBox SimplifyHeaderCheckBox {
            get {
                return this._simplifyHeaderCheckBox;
            }
            set {
                this._simplifyHeaderCheckBox = value;
            }
        }
        
        internal CheckBox UseFormatCheckBox {
            get {
                return this._useFormatCheckBox;
            }
            set {
                this._useFormatCheckBox = value;
            }
        }
        
        internal CheckBox UseWorksheetCheckBox {
            get {
                return this._useWorksheetCheckBox;
            }
            set {
                this._useWorksheetCheckBox = value;
            }
        }
        
        internal CheckBox MaintainAlignmentCheckBox {
            get {
                return this._maintainAlignmentCheckBox;
            }
            set {
                this._maintainAlignmentCheckBox = value;
            }
        }
        
        internal CheckBox PreserveRecordPositionCheckBox {
            get {
                return this._preserveRecordPositionCheckBox;
            }
            set {
                this._preserveRecordPositionCheckBox = value;
            }
        }
        
        internal CheckBox ExportImagesCheckBox {
            get {
                return this._exportImagesCheckBox;
            }
            set {
                this._exportImagesCheckBox = value;
            }
        }
        
        internal CheckBox ExportPageHeaderPageFooterCheckBox {
            get {
                return this._exportPageHeaderPageFooterCheckBox;
            }
            set {
                this._exportPageHeaderPageFooterCheckBox = value;
            }
        }
        
        internal CheckBox ShowGroupOutlinesCheckBox {
            get {
                return this._showGroupOutlinesCheckBox;
            }
            set {
                this._showGroupOutlinesCheckBox = value;
            }
        }
        
        /// <summary>
        /// The controls from here through GroupSectionNoExportRadioButton belong to the
        /// CharacterSeparated form with UseOptionsInReport false. In order they are the delimiter
        /// box, the separator box, the tab checkbox, the CSV mode list, and the section radios with
        /// their isolate checkboxes.
        /// </summary>
        internal TextBox DelimiterTextBox {
            get {
                return this._delimiterTextBox;
            }
            set {
                this._delimiterTextBox = value;
            }
        }
        
        internal TextBox SeparatorTextBox {
            get {
                return this._separatorTextBox;
            }
            set {
                this._separatorTextBox = value;
            }
        }
        
        internal CheckBox TabSeparatorCheckBox {
            get {
                return this._tabSeparatorCheckBox;
            }
            set {
                this._tabSeparatorCheckBox = value;
            }
        }
        
        internal DropDownList ModeDropDownList {
            get {
                return this._modeDropDownList;
            }
            set {
                this._modeDropDownList = value;
            }
        }
        
        internal RadioButton ReportSectionExportRadioButton {
            get {
                return this._reportSectionExportRadioButton;
            }
            set {
                this._reportSectionExportRadioButton = value;
            }
        }
        
        internal CheckBox ReportSectionExportIsolateCheckBox {
            get {
                return this._reportSectionExportIsolateCheckBox;
            }
            set {
                this._reportSectionExportIsolateCheckBox = value;
            }
        }
        
        internal RadioButton ReportSectionNoExportRadioButton {
            get {
                return this._reportSectionNoExportRadioButton;
            }
            set {
                this._reportSectionNoExportRadioButton = value;
            }
        }
        
        internal RadioButton GroupSectionExportRadioButton {
            get {
                return this._groupSectionExportRadioButton;
            }
            set {
                this._groupSectionExportRadioButton = value;
            }
        }
        
        internal CheckBox GroupSectionExportIsolateCheckBox {
            get {
                return this._groupSectionExportIsolateCheckBox;
            }
            set {
                this._groupSectionExportIsolateCheckBox = value;
            }
        }
        
        internal RadioButton GroupSectionNoExportRadioButton {
            get {
                return this._groupSectionNoExportRadioButton;
            }
            set {
                this._groupSectionNoExportRadioButton = value;
            }
        }
        
        /// <summary>
        /// Built when ShowPageRange is true, either for MicrosoftWord or for AdobeAcrobat,
        /// RichText, MicrosoftExcel or EditableRichText with UseOptionsInReport false.
        /// </summary>
        internal PageRange FormatPageRange {
            get {
                return this._formatPageRange;
            }
            set {
                this._formatPageRange = value;
            }
        }
        
        /// <summary>
        /// Built for MicrosoftExcel and MicrosoftExcelData when Excel.ShowColumns is true and
        /// UseOptionsInReport is false.
        /// </summary>
        internal ColumnsWidth FormatColumnsWidth {
            get {
                return this._formatColumnsWidth;
            }
            set {
                this._formatColumnsWidth = value;
            }
        }
        
        /// <summary>
        /// Built only for PaginatedText with UseOptionsInReport false and PaginatedText.ShowLines
        /// true.
        /// </summary>
        internal LinesOption LinesOptionControl {
            get {
                return this._linesOptionControl;
            }
            set {
                this._linesOptionControl = value;
            }
        }
        
        /// <summary>
        /// Built when ShowCharacters is true, either for PlainText or for PaginatedText with
        /// UseOptionsInReport false.
        /// </summary>
        internal CharactersOption CharactersOptionControl {
            get {
                return this._charactersOptionControl;
            }
            set {
                this._charactersOptionControl = value;
            }
        }
        
        /// <summary>
        /// The header/footer list built by GenerateExcelOptionsUI, under the same conditions as
        /// CreatePageBreakCheckBox.
        /// </summary>
        internal DropDownList ExportPageHeaderFooter {
            get {
                return this._exportPageHeaderFooter;
            }
            set {
                this._exportPageHeaderFooter = value;
            }
        }
        
        /// <summary>
        /// Built for RaltaNix, MicrosoftWord, AdobeAcrobat, RichText, MicrosoftExcel,
        /// MicrosoftExcelData and EditableRichText, whatever value UseOptionsInReport holds.
        /// </summary>
        internal PageLayout PageLayoutControl {
            get {
                return this._pageLayoutControl;
            }
            set {
                this._pageLayoutControl = value;
            }
        }
        
        /// <summary>
        /// Built only for EditableRichText with UseOptionsInReport false and ShowOptions true.
        /// </summary>
        internal CheckBox InsertPageBreaksCheckBox {
            get {
                return this._insertPageBreaksCheckBox;
            }
            set {
                this._insertPageBreaksCheckBox = value;
            }
        }
        
        /// <summary>
        /// Built only for AdobeAcrobat with UseOptionsInReport false and ShowOptions true.
        /// </summary>
        internal CheckBox CreateBookmarksCheckBox {
            get {
                return this._createBookmarksCheckBox;
            }
            set {
                this._createBookmarksCheckBox = value;
            }
        }
        
        /// <summary>
        /// Appends every row and composite control of the form for control.SelectedType to
        /// controlHierarchy, in display order, then cascades properties over the full list. Items
        /// are only added, never removed, so anything already in the list stays ahead of them.
        /// Example: MicrosoftExcelData with UseOptionsInReport false, ShowColumns and ShowOptions
        /// true and a visible submit button gives these entries in order: the selector row if
        /// several formats exist, the use-options row, the column-width control, eight option rows,
        /// the page layout control and the submit row.
        /// </summary>
        internal void CreateControlHierarchy(ReportFormat control, IList controlHierarchy) {
            //
            // first generate the SelectControl (if needed)
            //
            ReportFormatType selectedType = control.SelectedType;
            // The selector row is skipped when there are zero or one formats to choose from, and
            // in that case FormatDropDownList is not assigned here.
            if ((((IHasEditableDropDownList)(control)).SelectedDropDownListOptions.Count > 1)) {
                TableRow ctrlRow = new TableRow();
                controlHierarchy.Add(ctrlRow);
                TableCell labelCell = new TableCell();
                ctrlRow.Cells.Add(labelCell);
                this.GenerateLabelTableCell(control, labelCell, control.FormatText);
                TableCell selectCell = new TableCell();
                ctrlRow.Cells.Add(selectCell);
                this.GenerateFormatSelectionUI(control, selectCell);
                // The dropdown items were added in the same order as SelectedDropDownListOptions,
                // so the option's position is the item's index. If selectedType is not in the
                // list, IndexOf returns -1 and the list ends on its first item.
                this.FormatDropDownList.SelectedIndex = ((IHasEditableDropDownList)(control)).SelectedDropDownListOptions.IndexOf(selectedType);
                if ((this.FormatDropDownList.SelectedIndex < 0)) {
                    this.FormatDropDownList.SelectedIndex = 0;
                }
            }
            // Only these seven formats get the use-options-in-report checkbox. MicrosoftWord,
            // PlainText, TabSeparatedText and RaltaNix never show it.
            switch (selectedType) {
                case ReportFormatType.MicrosoftExcel:
                case ReportFormatType.MicrosoftExcelData:
                case ReportFormatType.RichText:
                case ReportFormatType.EditableRichText:
                case ReportFormatType.AdobeAcrobat:
                case ReportFormatType.PaginatedText:
                case ReportFormatType.CharacterSeparated:
                    TableRow optionsRow = new TableRow();
                    controlHierarchy.Add(optionsRow);
                    TableCell cell = new TableCell();
                    // The checkbox sits in a right-aligned first cell and its localized label in
                    // the second cell. This is the reverse of the label-then-input rows used
                    // elsewhere.
                    cell.HorizontalAlign = HorizontalAlign.Right;
                    optionsRow.Cells.Add(cell);
                    this.UseOptionsInReportCheckBox = new CheckBox();
                    // Enable the option to use the options in the Report For
                    // Microsoft Excel, Microsoft Excel Data-Only, Acrobat, Text,
                    // and Paginated Text. Making this checkbox auto postback
                    // will re-renders the controls available to the user.
                    this.UseOptionsInReportCheckBox.AutoPostBack = true;
                    // The initial state mirrors control.UseOptionsInReport, the same flag the
                    // branches below test to decide whether to build format-specific rows.
                    this.UseOptionsInReportCheckBox.Checked = control.UseOptionsInReport;
                    cell.Controls.Add(this.UseOptionsInReportCheckBox);
                    TableCell cell1 = new TableCell();
                    optionsRow.Cells.Add(cell1);
                    Label label = new Label();
                    label.Text = control.GetLocalizedString("IDS_USE_OPTIONS_IN_REPORT");
                    cell1.Controls.Add(label);
                    break;
            }
            // At most one branch of this chain runs. MicrosoftWord always takes this first branch
            // because it has no use-options checkbox. For the other formats, setting
            // UseOptionsInReport skips their rows, except PlainText, whose branch never tests the
            // flag.
            if (((selectedType == ReportFormatType.MicrosoftWord)
                        || (((selectedType == ReportFormatType.AdobeAcrobat) && (control.UseOptionsInReport == false))
                        || ((selectedType == ReportFormatType.RichText) && (control.UseOptionsInReport == false))))) {
                // Each time, a new PageRange receives the label text, alignment and the
                // AllPages/FromPage/ToPage values copied from the control.
                if (control.ShowPageRange) {
                    this.FormatPageRange = new PageRange(control);
                    this.FormatPageRange.RangeLabelText = control.RangeText;
                    this.FormatPageRange.LabelAlignment = control.LabelAlignment;
                    this.FormatPageRange.AllPages = control.AllPages;
                    this.FormatPageRange.FromPage = control.FromPage;
                    this.FormatPageRange.ToPage = control.ToPage;
                    controlHierarchy.Add(this.FormatPageRange);
                }
                // MicrosoftWord and RichText share this branch, but only AdobeAcrobat adds the
                // bookmarks row below the page range.
                if (((selectedType == ReportFormatType.AdobeAcrobat) 
                            && control.ShowOptions)) {
                    TableRow optionsRow = new TableRow();
                    controlHierarchy.Add(optionsRow);
                    TableCell labelCell = new TableCell();
                    optionsRow.Cells.Add(labelCell);
                    this.GenerateLabelTableCell(control, labelCell, control.OptionsText);
                    TableCell optionsCell = new TableCell();
                    optionsRow.Cells.Add(optionsCell);
                    this.CreateBookmarksCheckBox = new CheckBox();
                    this.CreateBookmarksCheckBox.Text = control.GetLocalizedString("IDS_CREATE_BOOKMARKS");
                    this.CreateBookmarksCheckBox.Checked = control.CreateBookmarks;
                    optionsCell.Controls.Add(this.CreateBookmarksCheckBox);
                }
            }
            else if ((selectedType == ReportFormatType.PlainText)) {
                // PlainText shows only the characters-per-inch option, and shows it whatever value
                // UseOptionsInReport holds.
                if (control.ShowCharacters) {
                    this.CharactersOptionControl = new CharactersOption(control);
                    this.CharactersOptionControl.CharactersLabelText = control.CharactersText;
                    this.CharactersOptionControl.LabelAlignment = control.LabelAlignment;
                    this.CharactersOptionControl.Value = control.CharsPerInch;
                    controlHierarchy.Add(this.CharactersOptionControl);
                }
            }
            else if (((selectedType == ReportFormatType.PaginatedText) 
                        && (control.UseOptionsInReport == false))) {
                // The lines-per-page control is added before the characters-per-inch control, so
                // it renders first.
                if (control.PaginatedText.ShowLines) {
                    this.LinesOptionControl = new LinesOption(control);
                    this.LinesOptionControl.LinesLabelText = control.PaginatedText.LineText;
                    this.LinesOptionControl.LabelAlignment = control.LabelAlignment;
                    this.LinesOptionControl.Value = control.LinesPerPage;
                    controlHierarchy.Add(this.LinesOptionControl);
                }
                if (control.ShowCharacters) {
                    this.CharactersOptionControl = new CharactersOption(control);
                    this.CharactersOptionControl.CharactersLabelText = control.CharactersText;
                    this.CharactersOptionControl.LabelAlignment = control.LabelAlignment;
                    this.CharactersOptionControl.Value = control.CharsPerInch;
                    controlHierarchy.Add(this.CharactersOptionControl);
                }
            }
            else if (((selectedType == ReportFormatType.CharacterSeparated) 
                        && (control.UseOptionsInReport == false))) {
                // This call order fixes the layout: delimiter row, then separator row, then the
                // CSV mode and section rows.
                this.GenerateDelimiterUI(control, controlHierarchy);
                this.GenerateSeparatorUI(control, controlHierarchy);
                this.GenerateCSVOptions(control, controlHierarchy);
            }
            else if (((selectedType == ReportFormatType.MicrosoftExcel) 
                        && (control.UseOptionsInReport == false))) {
                // For MicrosoftExcel the column width comes first, then the options, then the page
                // range. In the MicrosoftWord branch the page range comes first instead.
                if (control.Excel.ShowColumns) {
                    this.FormatColumnsWidth = new ColumnsWidth(control);
                    this.FormatColumnsWidth.ColumnsLabelText = control.Excel.ColumnsText;
                    this.FormatColumnsWidth.LabelAlignment = control.LabelAlignment;
                    this.FormatColumnsWidth.AlwaysConstWidth = control.AlwaysConstWidth;
                    // ConstWidthSize is copied only when a constant width is used; otherwise the
                    // ColumnsWidth keeps its own value.
                    if (this.FormatColumnsWidth.AlwaysConstWidth) {
                        this.FormatColumnsWidth.ConstWidthSize = control.ConstWidthSize;
                    }
                    // Exactly one of AlwaysConstWidth, BasedOnGroupWidth and BasedOnSectionWidth
                    // ends up true. Example: AlwaysConstWidth false with SectionType ceGroupFooter
                    // gives BasedOnGroupWidth true and copies Group and Number. Any other
                    // non-group section type gives the section-based flag instead.
                    this.FormatColumnsWidth.BasedOnGroupWidth = (
                                (control.AlwaysConstWidth == false) 
                                && ((control.SectionType == AlraLios.Enterprise.Desktop.CeSectionType.ceGroupHeader) 
                                        || (control.SectionType == AlraLios.Enterprise.Desktop.CeSectionType.ceGroupFooter)));
                    if (this.FormatColumnsWidth.BasedOnGroupWidth) {
                        this.FormatColumnsWidth.Group = control.SectionType;
                        this.FormatColumnsWidth.Number = control.GroupNumber;
                    }
                    // This is the negation of the group test above, given a non-constant width, so
                    // the group and section flags are never both true.
                    this.FormatColumnsWidth.BasedOnSectionWidth = (
                                (control.AlwaysConstWidth == false) 
                                && ((control.SectionType != AlraLios.Enterprise.Desktop.CeSectionType.ceGroupHeader) 
                                        && (control.SectionType != AlraLios.Enterprise.Desktop.CeSectionType.ceGroupFooter)));
                    if (this.FormatColumnsWidth.BasedOnSectionWidth) {
                        this.FormatColumnsWidth.Section = control.SectionType;
                    }
                    controlHierarchy.Add(this.FormatColumnsWidth);
                }
                // With ShowOptions, this adds the header/footer list and three checkbox rows
                // through GenerateExcelOptionsUI.
                if (control.ShowOptions) {
                    this.GenerateExcelOptionsUI(control, controlHierarchy);
                }
                if (control.ShowPageRange) {
                    this.FormatPageRange = new PageRange(control);
                    this.FormatPageRange.RangeLabelText = control.RangeText;
                    this.FormatPageRange.LabelAlignment = control.LabelAlignment;
                    this.FormatPageRange.AllPages = control.AllPages;
                    this.FormatPageRange.FromPage = control.FromPage;
                    this.FormatPageRange.ToPage = control.ToPage;
                    controlHierarchy.Add(this.FormatPageRange);
                }
            }
            else if (((selectedType == ReportFormatType.MicrosoftExcelData) 
                        && (control.UseOptionsInReport == false))) {
                // Same width logic as the MicrosoftExcel branch, except that HasWholeReport is
                // turned off and no page range follows.
                if (control.Excel.ShowColumns) {
                    this.FormatColumnsWidth = new ColumnsWidth(control);
                    this.FormatColumnsWidth.ColumnsLabelText = control.Excel.ColumnsText;
                    this.FormatColumnsWidth.LabelAlignment = control.LabelAlignment;
                    this.FormatColumnsWidth.HasWholeReport = false;
                    this.FormatColumnsWidth.AlwaysConstWidth = control.AlwaysConstWidth;
                    if (this.FormatColumnsWidth.AlwaysConstWidth) {
                        this.FormatColumnsWidth.ConstWidthSize = control.ConstWidthSize;
                    }
                    this.FormatColumnsWidth.BasedOnGroupWidth = (
                                (control.AlwaysConstWidth == false) 
                                && ((control.SectionType == AlraLios.Enterprise.Desktop.CeSectionType.ceGroupHeader) 
                                        || (control.SectionType == AlraLios.Enterprise.Desktop.CeSectionType.ceGroupFooter)));
                    if (this.FormatColumnsWidth.BasedOnGroupWidth) {
                        this.FormatColumnsWidth.Group = control.SectionType;
                        this.FormatColumnsWidth.Number = control.GroupNumber;
                    }
                    this.FormatColumnsWidth.BasedOnSectionWidth = (
                                (control.AlwaysConstWidth == false) 
                                && ((control.SectionType != AlraLios.Enterprise.Desktop.CeSectionType.ceGroupHeader) 
                                        && (control.SectionType != AlraLios.Enterprise.Desktop.CeSectionType.ceGroupFooter)));
                    if (this.FormatColumnsWidth.BasedOnSectionWidth) {
                        this.FormatColumnsWidth.Section = control.SectionType;
                    }
                    controlHierarchy.Add(this.FormatColumnsWidth);
                }
                // With ShowOptions, this adds eight checkbox rows through
                // GenerateExcelDataOnlyOptionsUI.
                if (control.ShowOptions) {
                    this.GenerateExcelDataOnlyOptionsUI(control, controlHierarchy);
                }
            }
            else if (((selectedType == ReportFormatType.EditableRichText) 
                        && (control.UseOptionsInReport == false))) {
                // EditableRichText gets the page range first and then, with ShowOptions, the
                // insert-page-breaks row.
                if (control.ShowPageRange) {
                    this.FormatPageRange = new PageRange(control);
                    this.FormatPageRange.RangeLabelText = control.RangeText;
                    this.FormatPageRange.LabelAlignment = control.LabelAlignment;
                    this.FormatPageRange.AllPages = control.AllPages;
                    this.FormatPageRange.FromPage = control.FromPage;
                    this.FormatPageRange.ToPage = control.ToPage;
                    controlHierarchy.Add(this.FormatPageRange);
                }
                if (control.ShowOptions) {
                    this.GenerateInsertPageBreaksUI(control, controlHierarchy);
                }
            }
            // Page layout is added for these seven formats even when UseOptionsInReport is on.
            // CharacterSeparated, PlainText, PaginatedText and TabSeparatedText never get it.
            switch (selectedType) {
                case ReportFormatType.RaltaNix:
                case ReportFormatType.MicrosoftWord:
                case ReportFormatType.AdobeAcrobat:
                case ReportFormatType.RichText:
                case ReportFormatType.MicrosoftExcel:
                case ReportFormatType.MicrosoftExcelData:
                case ReportFormatType.EditableRichText:
                    // Page Layout
                    this.PageLayoutControl = new PageLayout(control);
                    // The label texts come from control.PageLayout, while the printer, size,
                    // height, width and orientation values come from the control itself.
                    this.PageLayoutControl.DefaultPageLayoutType = control.SelectedPageLayout;
                    this.PageLayoutControl.LabelAlignment = control.LabelAlignment;
                    this.PageLayoutControl.PageLayoutLabelText = control.PageLayout.LayoutText;
                    this.PageLayoutControl.PrinterLabelText = control.PageLayout.PrinterText;
                    this.PageLayoutControl.PageSizeLabelText = control.PageLayout.PageSizeText;
                    this.PageLayoutControl.OrientationLabelText = control.PageLayout.OrientationText;
                    this.PageLayoutControl.PrinterName = control.PrinterName;
                    this.PageLayoutControl.PageSize = control.PageSize;
                    this.PageLayoutControl.PageHeight = control.PageHeight;
                    this.PageLayoutControl.PageWidth = control.PageWidth;
                    this.PageLayoutControl.LandscapeMode = control.LandscapeMode;
                    controlHierarchy.Add(this.PageLayoutControl);
                    break;
            }
            // Generate the submit button only when it is visible.
            if (control.SubmitButton.Visible) {
                // The empty first cell keeps the button under the input column of the rows above.
                TableRow row = new TableRow();
                TableCell cell = new TableCell();
                TableCell cell1 = new TableCell();
                row.Cells.Add(cell);
                row.Cells.Add(cell1);
                controlHierarchy.Add(row);
                ActionUIGenerator.GenerateActionUI(control.SubmitButton, cell1);
            }
            // Runs last so it receives the complete list, including the page layout control and
            // the submit row.
            AlraLios.Enterprise.WebControls.Utils.WebUtils.CascadeControlProperties(control, controlHierarchy);
        }
        
        /// <summary>
        /// Fills a label cell. The text is HTML-encoded before the non-breaking space is appended,
        /// because Label renders Text as raw markup. Encoding afterwards would turn the entity into
        /// visible text, and skipping the encoding would let markup in labelText reach the page.
        /// The cell takes the control's LabelAlignment.
        /// </summary>
        private void GenerateLabelTableCell(ReportFormat control, TableCell cell, string labelText) {
            Label label = new Label();
            label.Text = (System.Web.HttpUtility.HtmlEncode(labelText) + "&nbsp;");
            cell.HorizontalAlign = control.LabelAlignment;
            cell.Controls.Add(label);
        }
        
        /// <summary>
        /// Builds the format selector with one item per entry of SelectedDropDownListOptions, in
        /// that order. Each item's text is the localized name and its value is the enum name from
        /// ToString, so the value does not change with the UI language. AutoPostBack submits the
        /// page as soon as a different format is picked. The caller sets the selection after this
        /// method returns.
        /// </summary>
        private void GenerateFormatSelectionUI(ReportFormat control, TableCell cell) {
            this.FormatDropDownList = new DropDownList();
            this.FormatDropDownList.AutoPostBack = true;
            // Fill in the available Export Formats
            string formatString;
            foreach (ReportFormatType format in ((IHasEditableDropDownList)(control)).SelectedDropDownListOptions) {
                switch (format) {
                    case ReportFormatType.AdobeAcrobat:
                        formatString = "IDS_ACROBAT_FORMAT";
                        break;
                    case ReportFormatType.CharacterSeparated:
                        formatString = "IDS_CHAR_SEPARATED_TEXT_FORMAT";
                        break;
                    case ReportFormatType.MicrosoftExcel:
                        formatString = "IDS_EXCEL_FORMAT";
                        break;
                    case ReportFormatType.MicrosoftExcelData:
                        formatString = "IDS_EXCEL_DATAONLY_FORMAT";
                        break;
                    case ReportFormatType.MicrosoftWord:
                        formatString = "IDS_WORD_FORMAT";
                        break;
                    case ReportFormatType.PaginatedText:
                        formatString = "IDS_PAGINATED_TEXT_FORMAT";
                        break;
                    case ReportFormatType.PlainText:
                        formatString = "IDS_PLAIN_TEXT_FORMAT";
                        break;
                    case ReportFormatType.RichText:
                        formatString = "IDS_RICH_TEXT_FORMAT";
                        break;
                    case ReportFormatType.TabSeparatedText:
                        formatString = "IDS_TAB_SEPARATED_TEXT_FORMAT";
                        break;
                    case ReportFormatType.EditableRichText:
                        formatString = "IDS_EDITABLE_RICH_TEXT_FORMAT";
                        break;
                    // Any format without its own entry, including ones added to the enum later, is
                    // labelled as the RaltaNix format. Its value still carries the real
                    // format name.
                    case ReportFormatType.RaltaNix:
                    default:
                        formatString = "IDS_RALTANIX_FORMAT";
                        break;
                }
                // Duplicate entries in the option list produce duplicate items, and IndexOf in
                // CreateControlHierarchy then selects the first of them.
                this.FormatDropDownList.Items.Add(new ListItem(control.GetLocalizedString(formatString), format.ToString()));
            }
            cell.Controls.Add(this.FormatDropDownList);
        }
        
        /// <summary>
        /// Adds the MicrosoftExcel option rows: a labelled row holding the header/footer list, then
        /// one row each for page break, date conversion and gridlines. Each of those rows has an
        /// empty first cell, so its checkbox lines up under the list. Each checkbox starts from the
        /// matching ReportFormat flag.
        /// </summary>
        private void GenerateExcelOptionsUI(ReportFormat control, IList controlHierarchy) {
            TableRow optionsRow = new TableRow();
            controlHierarchy.Add(optionsRow);
            TableCell labelCell = new TableCell();
            optionsRow.Cells.Add(labelCell);
            this.GenerateLabelTableCell(control, labelCell, control.OptionsText);
            TableCell optionsCell = new TableCell();
            optionsRow.Cells.Add(optionsCell);
            // The three items are added before the selection is set, so indexes 0 to 2 exist when
            // the switch below runs.
            this.ExportPageHeaderFooter = new DropDownList();
            this.ExportPageHeaderFooter.Items.Add(new ListItem(control.GetLocalizedString("IDS_NO_HEADERS_NO_FOOTERS"), "0"));
            this.ExportPageHeaderFooter.Items.Add(new ListItem(control.GetLocalizedString("IDS_FIRST_HEADER_LAST_FOOTER"), "1"));
            this.ExportPageHeaderFooter.Items.Add(new ListItem(control.GetLocalizedString("IDS_ALL_HEADERS_AND_FOOTERS"), "2"));
            optionsCell.Controls.Add(this.ExportPageHeaderFooter);
            // Maps the three enum cases to the item indexes added above. Any other value leaves
            // SelectedIndex untouched.
            switch (control.ExcelReportHeaderFooterOption) {
                case AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterNone:
                    this.ExportPageHeaderFooter.SelectedIndex = 0;
                    break;
                case AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterOnce:
                    this.ExportPageHeaderFooter.SelectedIndex = 1;
                    break;
                case AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption.ceReportHeaderFooterForEachPage:
                    this.ExportPageHeaderFooter.SelectedIndex = 2;
                    break;
            }
            TableRow insertRow = new TableRow();
            controlHierarchy.Add(insertRow);
            insertRow.Cells.Add(new TableCell());
            TableCell insertCell = new TableCell();
            insertRow.Cells.Add(insertCell);
            this.CreatePageBreakCheckBox = new CheckBox();
            this.CreatePageBreakCheckBox.Text = control.GetLocalizedString("IDS_CREATE_PAGE_BREAK");
            this.CreatePageBreakCheckBox.Checked = control.CreatePageBreak;
            insertCell.Controls.Add(this.CreatePageBreakCheckBox);
            TableRow convertRow = new TableRow();
            controlHierarchy.Add(convertRow);
            convertRow.Cells.Add(new TableCell());
            TableCell convertCell = new TableCell();
            convertRow.Cells.Add(convertCell);
            this.ConvertDateStringCheckBox = new CheckBox();
            this.ConvertDateStringCheckBox.Text = control.GetLocalizedString("IDS_CONVERT_DATE_STRING");
            this.ConvertDateStringCheckBox.Checked = control.ConvertDateToString;
            convertCell.Controls.Add(this.ConvertDateStringCheckBox);
            TableRow gridlinesRow = new TableRow();
            controlHierarchy.Add(gridlinesRow);
            gridlinesRow.Cells.Add(new TableCell());
            TableCell gridlinesCell = new TableCell();
            gridlinesRow.Cells.Add(gridlinesCell);
            this.IncludeGridlinesCheckBox = new CheckBox();
            this.IncludeGridlinesCheckBox.Text = control.GetLocalizedString("IDS_INCLUDE_GRIDLINES");
            this.IncludeGridlinesCheckBox.Checked = control.IncludeGridlines;
            gridlinesCell.Controls.Add(this.IncludeGridlinesCheckBox);
        }
        
        /// <summary>
        /// Adds the MicrosoftExcelData option rows. The worksheet checkbox goes next to the options
        /// label. Seven more rows follow, each with a blank first cell and one checkbox, in this
        /// order: use format, maintain alignment, preserve record position, export images, simplify
        /// headers, export page headers/footers and show group outlines. Each checkbox starts from
        /// the matching ReportFormat property.
        /// </summary>
        private void GenerateExcelDataOnlyOptionsUI(ReportFormat control, IList controlHierarchy) {
            TableRow optionsRow = new TableRow();
            controlHierarchy.Add(optionsRow);
            TableCell labelCell = new TableCell();
            optionsRow.Cells.Add(labelCell);
            this.GenerateLabelTableCell(control, labelCell, control.OptionsText);
            TableCell optionsCell = new TableCell();
            optionsRow.Cells.Add(optionsCell);
            this.UseWorksheetCheckBox = new CheckBox();
            this.UseWorksheetCheckBox.Text = control.GetLocalizedString("IDS_USE_WORKSHEET");
            this.UseWorksheetCheckBox.Checked = control.UseWorksheet;
            optionsCell.Controls.Add(this.UseWorksheetCheckBox);
            TableRow useFormatRow = new TableRow();
            controlHierarchy.Add(useFormatRow);
            useFormatRow.Cells.Add(new TableCell());
            TableCell useFormatCell = new TableCell();
            useFormatRow.Cells.Add(useFormatCell);
            this.UseFormatCheckBox = new CheckBox();
            this.UseFormatCheckBox.Text = control.GetLocalizedString("IDS_USE_FORMAT");
            this.UseFormatCheckBox.Checked = control.UseFormat;
            useFormatCell.Controls.Add(this.UseFormatCheckBox);
            TableRow maintainRow = new TableRow();
            controlHierarchy.Add(maintainRow);
            maintainRow.Cells.Add(new TableCell());
            TableCell maintainCell = new TableCell();
            maintainRow.Cells.Add(maintainCell);
            this.MaintainAlignmentCheckBox = new CheckBox();
            this.MaintainAlignmentCheckBox.Text = control.GetLocalizedString("IDS_MAINTAIN_ALIGNMENT");
            this.MaintainAlignmentCheckBox.Checked = control.MaintainAlignment;
            maintainCell.Controls.Add(this.MaintainAlignmentCheckBox);
            TableRow recordRow = new TableRow();
            controlHierarchy.Add(recordRow);
            recordRow.Cells.Add(new TableCell());
            TableCell recordCell = new TableCell();
            recordRow.Cells.Add(recordCell);
            this.PreserveRecordPositionCheckBox = new CheckBox();
            this.PreserveRecordPositionCheckBox.Text = control.GetLocalizedString("IDS_PRESERVE_RECORD_POSITION");
            this.PreserveRecordPositionCheckBox.Checked = control.PreserveRecordPosition;
            recordCell.Controls.Add(this.PreserveRecordPositionCheckBox);
            TableRow exportRow = new TableRow();
            controlHierarchy.Add(exportRow);
            exportRow.Cells.Add(new TableCell());
            TableCell exportCell = new TableCell();
            exportRow.Cells.Add(exportCell);
            this.ExportImagesCheckBox = new CheckBox();
            this.ExportImagesCheckBox.Text = control.GetLocalizedString("IDS_EXPORT_IMAGES");
            this.ExportImagesCheckBox.Checked = control.ExportImages;
            exportCell.Controls.Add(this.ExportImagesCheckBox);
            TableRow simplifyRow = new TableRow();
            controlHierarchy.Add(simplifyRow);
            simplifyRow.Cells.Add(new TableCell());
            TableCell simplifyCell = new TableCell();
            simplifyRow.Cells.Add(simplifyCell);
            this.SimplifyHeaderCheckBox = new CheckBox();
            this.SimplifyHeaderCheckBox.Text = control.GetLocalizedString("IDS_SIMPLIFY_PAGE_HEADERS");
            this.SimplifyHeaderCheckBox.Checked = control.SimplifyHeader;
            simplifyCell.Controls.Add(this.SimplifyHeaderCheckBox);
            TableRow exportHFRow = new TableRow();
            controlHierarchy.Add(exportHFRow);
            exportHFRow.Cells.Add(new TableCell());
            TableCell exportHFCell = new TableCell();
            exportHFRow.Cells.Add(exportHFCell);
            this.ExportPageHeaderPageFooterCheckBox = new CheckBox();
            this.ExportPageHeaderPageFooterCheckBox.Text = control.GetLocalizedString("IDS_EXCEL_DATAONLY_EXPORT_PAGE_HEADERS_FOOTERS");
            this.ExportPageHeaderPageFooterCheckBox.Checked = control.ExcelDataOnlyExportPageHeaderPageFooter;
            exportHFCell.Controls.Add(this.ExportPageHeaderPageFooterCheckBox);
            TableRow outlineRow = new TableRow();
            controlHierarchy.Add(outlineRow);
            outlineRow.Cells.Add(new TableCell());
            TableCell outlineCell = new TableCell();
            outlineRow.Cells.Add(outlineCell);
            this.ShowGroupOutlinesCheckBox = new CheckBox();
            this.ShowGroupOutlinesCheckBox.Text = control.GetLocalizedString("IDS_SHOW_GROUP_OUTLINES");
            this.ShowGroupOutlinesCheckBox.Checked = control.ShowGroupOutlines;
            outlineCell.Controls.Add(this.ShowGroupOutlinesCheckBox);
        }
        
        /// <summary>
        /// Builds the CSV mode list and two radio blocks, one for report sections and one for group
        /// sections. Each block is two rows: a labelled row with the Export radio and its isolate
        /// checkbox, then a row with a blank first cell holding the No export radio. The mode list
        /// and all four radios post back on change.
        /// </summary>
        private void GenerateCSVOptions(ReportFormat control, IList controlHierarchy) {
            TableRow moderow = new TableRow();
            controlHierarchy.Add(moderow);
            TableCell modelabelcell = new TableCell();
            moderow.Cells.Add(modelabelcell);
            this.GenerateLabelTableCell(control, modelabelcell, control.GetLocalizedString("IDS_CSV_MODE"));
            TableCell modecell = new TableCell();
            moderow.Cells.Add(modecell);
            this.ModeDropDownList = new DropDownList();
            this.ModeDropDownList.AutoPostBack = true;
            this.ModeDropDownList.Items.Add(new ListItem(control.GetLocalizedString("IDS_CSV_STANDARD_MODE"), CsvExportModeType.Standard.ToString()));
            this.ModeDropDownList.Items.Add(new ListItem(control.GetLocalizedString("IDS_CSV_LEGACY_MODE"), CsvExportModeType.Legacy.ToString()));
            // Legacy selects the second item and any other mode selects the first, matching the
            // order the items were added. The names from ToString are compared, not the enum
            // values.
            if ((control.CsvExportMode.ToString() == CsvExportModeType.Legacy.ToString())) {
                this.ModeDropDownList.SelectedIndex = 1;
            }
            else {
                this.ModeDropDownList.SelectedIndex = 0;
            }
            modecell.Controls.Add(this.ModeDropDownList);
            bool legacyMode = (control.CsvExportMode == CsvExportModeType.Standard);
            TableRow reportsectionsrow = new TableRow();
            controlHierarchy.Add(reportsectionsrow);
            TableCell reportsectionslabelcell = new TableCell();
            reportsectionsrow.Cells.Add(reportsectionslabelcell);
            this.GenerateLabelTableCell(control, reportsectionslabelcell, control.GetLocalizedString("IDS_CSV_REPORT_SECTIONS"));
            TableCell reportsectionscell = new TableCell();
            reportsectionsrow.Cells.Add(reportsectionscell);
            this.ReportSectionExportRadioButton = new RadioButton();
            this.ReportSectionExportRadioButton.AutoPostBack = true;
            this.ReportSectionExportRadioButton.Text = control.GetLocalizedString("IDS_CSV_EXPORT");
            this.ReportSectionExportRadioButton.GroupName = this.ReportSectionRadioGroupName;
            // Export is checked for any option other than DoNotExport, while isolate is checked
            // only for ExportIsolated. Example: ExportIsolated checks both Export and isolate.
            // DoNotExport checks No export and leaves isolate unchecked and disabled.
            this.ReportSectionExportRadioButton.Checked = (control.CsvReportSectionsOption != CsvSectionsOptionType.DoNotExport);
            // Enabled follows legacyMode, computed once above from CsvExportMode, so both radios
            // and the isolate checkbox change together.
            this.ReportSectionExportRadioButton.Enabled = legacyMode;
            reportsectionscell.Controls.Add(this.ReportSectionExportRadioButton);
            this.ReportSectionExportIsolateCheckBox = new CheckBox();
            this.ReportSectionExportIsolateCheckBox.Text = control.GetLocalizedString("IDS_CSV_ISOLATE_REPORT_SECTION");
            this.ReportSectionExportIsolateCheckBox.Checked = control.CsvReportSectionsOption == CsvSectionsOptionType.ExportIsolated;
            // The isolate checkbox is usable only while this section is exported and legacyMode is
            // true.
            this.ReportSectionExportIsolateCheckBox.Enabled = (legacyMode && (control.CsvReportSectionsOption != CsvSectionsOptionType.DoNotExport));
            reportsectionscell.Controls.Add(this.ReportSectionExportIsolateCheckBox);
            TableRow reportsectionsoptionsrow = new TableRow();
            controlHierarchy.Add(reportsectionsoptionsrow);
            reportsectionsoptionsrow.Cells.Add(new TableCell());
            TableCell reportsectionsoptionscell = new TableCell();
            reportsectionsoptionsrow.Cells.Add(reportsectionsoptionscell);
            this.ReportSectionNoExportRadioButton = new RadioButton();
            this.ReportSectionNoExportRadioButton.AutoPostBack = true;
            this.ReportSectionNoExportRadioButton.Text = control.GetLocalizedString("IDS_CSV_NO_EXPORT");
            this.ReportSectionNoExportRadioButton.GroupName = this.ReportSectionRadioGroupName;
            this.ReportSectionNoExportRadioButton.Checked = (control.CsvReportSectionsOption == CsvSectionsOptionType.DoNotExport);
            this.ReportSectionNoExportRadioButton.Enabled = legacyMode;
            reportsectionsoptionscell.Controls.Add(this.ReportSectionNoExportRadioButton);
            TableRow groupsectionsrow = new TableRow();
            controlHierarchy.Add(groupsectionsrow);
            TableCell groupsectionslabelcell = new TableCell();
            groupsectionsrow.Cells.Add(groupsectionslabelcell);
            this.GenerateLabelTableCell(control, groupsectionslabelcell, control.GetLocalizedString("IDS_CSV_GROUP_SECTIONS"));
            TableCell groupsectionscell = new TableCell();
            groupsectionsrow.Cells.Add(groupsectionscell);
            // Group sections repeat the report-section logic, using CsvGroupSectionsOption and
            // their own radio group name.
            this.GroupSectionExportRadioButton = new RadioButton();
            this.GroupSectionExportRadioButton.AutoPostBack = true;
            this.GroupSectionExportRadioButton.Text = control.GetLocalizedString("IDS_CSV_EXPORT");
            this.GroupSectionExportRadioButton.GroupName = this.GroupSectionRadioGroupName;
            this.GroupSectionExportRadioButton.Checked = (control.CsvGroupSectionsOption != CsvSectionsOptionType.DoNotExport);
            this.GroupSectionExportRadioButton.Enabled = legacyMode;
            groupsectionscell.Controls.Add(this.GroupSectionExportRadioButton);
            this.GroupSectionExportIsolateCheckBox = new CheckBox();
            this.GroupSectionExportIsolateCheckBox.Text = control.GetLocalizedString("IDS_CSV_ISOLATE_GROUP_SECTIONS");
            this.GroupSectionExportIsolateCheckBox.Checked = control.CsvGroupSectionsOption == CsvSectionsOptionType.ExportIsolated;
            this.GroupSectionExportIsolateCheckBox.Enabled = (legacyMode && (control.CsvGroupSectionsOption != CsvSectionsOptionType.DoNotExport));
            groupsectionscell.Controls.Add(this.GroupSectionExportIsolateCheckBox);
            TableRow groupsectionsoptionsrow = new TableRow();
            controlHierarchy.Add(groupsectionsoptionsrow);
            groupsectionsoptionsrow.Cells.Add(new TableCell());
            TableCell groupsectionsoptionscell = new TableCell();
            groupsectionsoptionsrow.Cells.Add(groupsectionsoptionscell);
            this.GroupSectionNoExportRadioButton = new RadioButton();
            this.GroupSectionNoExportRadioButton.AutoPostBack = true;
            this.GroupSectionNoExportRadioButton.Text = control.GetLocalizedString("IDS_CSV_NO_EXPORT");
            this.GroupSectionNoExportRadioButton.GroupName = this.GroupSectionRadioGroupName;
            this.GroupSectionNoExportRadioButton.Checked = (control.CsvGroupSectionsOption == CsvSectionsOptionType.DoNotExport);
            this.GroupSectionNoExportRadioButton.Enabled = legacyMode;
            groupsectionsoptionscell.Controls.Add(this.GroupSectionNoExportRadioButton);
        }
        
        /// <summary>
        /// Adds the delimiter row. It holds a text box with a fixed ID, filled from
        /// control.Delimiter, and beside it a validator that shows an asterisk when the text fails
        /// its pattern.
        /// </summary>
        private void GenerateDelimiterUI(ReportFormat control, IList controlHierarchy) {
            TableRow row = new TableRow();
            controlHierarchy.Add(row);
            TableCell cell = new TableCell();
            row.Cells.Add(cell);
            this.GenerateLabelTableCell(control, cell, control.CharacterSeparated.DelimiterText);
            TableCell tablecell = new TableCell();
            row.Cells.Add(tablecell);
            this.DelimiterTextBox = new TextBox();
            // The ID must be set for the validator's ControlToValidate below to find this box.
            this.DelimiterTextBox.ID = DelimiterTextBoxID;
            this.DelimiterTextBox.Width = this._inputControlWidth;
            this.DelimiterTextBox.Text = control.Delimiter;
            tablecell.Controls.Add(this.DelimiterTextBox);
            RegularExpressionValidator rev = new RegularExpressionValidator();
            rev.Text = "*";
            rev.ControlToValidate = DelimiterTextBoxID;
            rev.Display = ValidatorDisplay.Dynamic;
            // Matches one word or non-word character. The validator requires the match to cover
            // the whole entry, so "," passes and ",," fails, and an empty box is not checked by
            // this validator type.
            rev.ValidationExpression = "\\w|\\W";
            rev.ErrorMessage = control.GetLocalizedString("IDS_ERROR_INVALID_DELIMITER");
            tablecell.Controls.Add(rev);
        }
        
        /// <summary>
        /// Adds the separator row: a text box, plus a tab checkbox and its label in the same cell.
        /// </summary>
        private void GenerateSeparatorUI(ReportFormat control, IList controlHierarchy) {
            TableRow row = new TableRow();
            controlHierarchy.Add(row);
            TableCell cell = new TableCell();
            row.Cells.Add(cell);
            this.GenerateLabelTableCell(control, cell, control.CharacterSeparated.SeparatorText);
            TableCell tablecell = new TableCell();
            row.Cells.Add(tablecell);
            // A separator of exactly one tab character switches to tab mode: the box is emptied
            // and disabled, and the checkbox is checked. Any other value is shown as typed, with
            // the box enabled.
            bool flag = (control.Separator == "\t");
            this.SeparatorTextBox = new TextBox();
            this.SeparatorTextBox.Width = this._inputControlWidth;
            this.SeparatorTextBox.Text = (flag ? "" : control.Separator);
            this.SeparatorTextBox.Enabled = !flag;
            tablecell.Controls.Add(this.SeparatorTextBox);
            this.TabSeparatorCheckBox = new CheckBox();
            // Toggling tab mode posts the page back at once.
            this.TabSeparatorCheckBox.AutoPostBack = true;
            this.TabSeparatorCheckBox.Checked = flag;
            tablecell.Controls.Add(this.TabSeparatorCheckBox);
            Label label = new Label();
            label.Text = control.GetLocalizedString("IDS_TAB");
            tablecell.Controls.Add(label);
        }
        
        /// <summary>
        /// Adds one row with the insert-page-breaks checkbox in a right-aligned first cell and its
        /// localized label in the second, the same layout as the use-options row.
        /// </summary>
        private void GenerateInsertPageBreaksUI(ReportFormat control, IList controlHierarchy) {
            TableRow row = new TableRow();
            controlHierarchy.Add(row);
            TableCell cell = new TableCell();
            cell.HorizontalAlign = HorizontalAlign.Right;
            row.Cells.Add(cell);
            this.InsertPageBreaksCheckBox = new CheckBox();
            this.InsertPageBreaksCheckBox.Checked = control.InsertPageBreaks;
            cell.Controls.Add(this.InsertPageBreaksCheckBox);
            TableCell cell1 = new TableCell();
            row.Cells.Add(cell1);
            Label label = new Label();
            label.Text = control.GetLocalizedString("IDS_INSERT_PAGE_BREAKS");
            cell1.Controls.Add(label);
        }
    }
}
