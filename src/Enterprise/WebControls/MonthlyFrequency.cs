/*
 * Builds and reads back the monthly part of a schedule editor: four mutually exclusive options,
 * each with its own inputs. The options are every n months, a numbered day of the month, the last
 * day of the month, or a chosen week and weekday. CreateControlHierarchyFromDataModel builds one
 * table row per option whose Show flag is set, then calls InitializeChildControls to check one
 * radio button and fill the inputs from the value properties. On postback,
 * PopulateDataModelFromPostData reads the single posted radio group value, sets the matching
 * selection flag and copies that option's inputs back into the value properties. All four radio
 * buttons post back automatically, and MonthlyRadioButtons_OnCheckedChanged then enables only the
 * inputs of the checked option.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Enterprise;
using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{
    // MonthlyFrequency
    //
    // defines the user interface for the monthly repeating options of a schedule:
    // every n months, on the nth day of the month, on the last day of the month,
    // or on a given weekday of a given week
    //
    [ToolboxItem(false)]
    internal class MonthlyFrequency : BaseControl
    {
        /// <summary>
        /// The months text box gets this fixed ID so the range validator built next to it can name
        /// it in ControlToValidate.
        /// </summary>
        private const string MonthsTextBoxID = "MonthsTB";

        /// <summary>
        /// These defaults seed the value fields in the constructor, and DEFAULT_MONTHS is written
        /// back into the text box again whenever the radio selection changes.
        /// </summary>
        private const int        DEFAULT_MONTHS = 1;
        private const short      DEFAULT_NTHDAY = 1; 
        private const int        DEFAULT_WEEK = 1;
        /// <summary>
        /// Monday is also the first item of the weekday drop-down and the fallback in both weekday
        /// switches, so all three agree.
        /// </summary>
        private const CeDayOfWeek DEFAULT_WEEKDAY = CeDayOfWeek.ceDayMonday;
        /// <summary>
        /// All four radio buttons share this group name, so the browser posts a single value for
        /// the group under UniqueID + IdSeparator + this name.
        /// </summary>
        private const string MONTHLY_RADIOBUTTON_GROUPNAME = "MonthlyRadioButtons";

        /// <summary>
        /// Each radio button stays null when its row is hidden by the matching Show flag, and every
        /// later method tests for null before touching a button or its inputs.
        /// </summary>
        private RadioButton     _monthsRadioButton;
        private RadioButton     _nthDayRadioButton;
        private RadioButton     _lastDayRadioButton;
        private RadioButton     _weekDayRadioButton;

        /// <summary>
        /// Each input is created only when its row is shown and the localized label contains the
        /// matching placeholder.
        /// </summary>
        private TextBox         _monthsTextBox;
        private DropDownList    _nthDayDropDownList;
        private DropDownList    _weekDropDownList;
        private DropDownList    _weekDayDropDownList;

        /// <summary>
        /// Values are kept as posted text, for example "3" for every three months; only NthDay and
        /// Week are parsed, when InitializeChildControls turns them into drop-down indexes.
        /// </summary>
        private string          _months;
        private string          _nthday;
        private string          _week;
        /// <summary>
        /// The weekday is held as the enum and mapped to and from the drop-down values "1" (Monday)
        /// through "7" (Sunday).
        /// </summary>
        private CeDayOfWeek     _weekday;


        //Member variables used to determine whether to hide frequency options
        private bool                _showMonthlyLastDayOfMonth;
        /// <summary>
        /// The Show flags decide which of the four rows CreateControlHierarchyFromDataModel builds;
        /// all start as true.
        /// </summary>
        private bool                _showMonthlyDayOfWeek;
        private bool                _showMonthlyMonthOfYear;
        private bool                _showMonthlyDayOfMonth;

        /// <summary>
        /// PopulateDataModelFromPostData sets at most one of these to true, because it compares
        /// every button with the same single posted group value.
        /// </summary>
        private bool _monthlyMonthOfYear;
        private bool _monthlyDayOfMonth;
        private bool _monthlyLastDayOfMonth;
        private bool _monthlyDayOfWeek;

        /// <summary>
        /// This width is applied to the months text box only.
        /// </summary>
        private Unit _inputControlWidth;

        /// <summary>
        /// Null means the label falls back to the localized frequency text on every read.
        /// </summary>
        private string _monthlyLabelText;
        /// <summary>
        /// Applied to the cell holding the frequency label, which sits in the first shown row.
        /// </summary>
        private HorizontalAlign _labelAlignment;


        /// <summary>
        /// Sets only defaults; no child controls exist until CreateControlHierarchyFromDataModel
        /// runs, so the radio buttons and inputs stay null until then.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal MonthlyFrequency(BaseControl ownerControl)
            : base(ownerControl)
        {
            _monthsRadioButton     = null;
            _nthDayRadioButton     = null;
            _lastDayRadioButton    = null;
            _weekDayRadioButton    = null;

            _monthsTextBox         = null;
            _nthDayDropDownList    = null;
            _weekDropDownList      = null;
            _weekDayDropDownList   = null;

            _months  = DEFAULT_MONTHS.ToString();
            _nthday  = DEFAULT_NTHDAY.ToString();
            _week    = DEFAULT_WEEK.ToString();
            _weekday = DEFAULT_WEEKDAY;

            _showMonthlyLastDayOfMonth  = true;
            _showMonthlyDayOfWeek       = true;
            _showMonthlyMonthOfYear     = true;
            _showMonthlyDayOfMonth      = true;
            _monthlyMonthOfYear         = false;
            _monthlyDayOfMonth          = false;
            _monthlyLastDayOfMonth      = false;
            _monthlyDayOfWeek           = false;
            _inputControlWidth = Unit.Pixel(50);            
            _monthlyLabelText = null;
            _labelAlignment = HorizontalAlign.Right;
        }

        /// <summary>
        /// When the months option is posted, this is overwritten with the raw text box value,
        /// unparsed.
        /// </summary>
        internal string Months
        {
            get { return _months; }
            set { _months = value; }
        }

        /// <summary>
        /// Expected to hold a day from "1" to "31", because InitializeChildControls subtracts one
        /// to pick the drop-down index, for example "31" selects index 30.
        /// </summary>
        internal string NthDay
        {
            get { return _nthday; }
            set { _nthday = value; }
        }

        /// <summary>
        /// Expected to hold "1" to "5"; InitializeChildControls maps it to drop-down indexes 0 to
        /// 4.
        /// </summary>
        internal string Week
        {
            get { return _week; }
            set { _week = value; }
        }

        internal CeDayOfWeek WeekDay
        {
            get { return _weekday; }
            set { _weekday = value; }
        }


        //Server-side logic to determine which frequency option is selected
        internal bool MonthlyMonthOfYear
        {
            get { return _monthlyMonthOfYear; }
            set { _monthlyMonthOfYear = value; }
        }

        internal bool MonthlyDayOfMonth
        {
            get { return _monthlyDayOfMonth; }
            set { _monthlyDayOfMonth = value; }
        }

        internal bool MonthlyLastDayOfMonth
        {
            get { return _monthlyLastDayOfMonth; }
            set { _monthlyLastDayOfMonth = value; }
        }

        internal bool MonthlyDayOfWeek
        {
            get { return _monthlyDayOfWeek; }
            set { _monthlyDayOfWeek = value; }
        }


        //End server-side logic to determine which frequency option is selected


        //Server-side logic to determine which frequency options should be shown
        internal bool ShowMonthlyLastDayOfMonth
        {
            get { return _showMonthlyLastDayOfMonth; }
            set { _showMonthlyLastDayOfMonth = value; }
        }

        internal bool ShowMonthlyDayOfWeek
        {
            get { return _showMonthlyDayOfWeek; }
            set { _showMonthlyDayOfWeek = value; }
        }

        internal bool ShowMonthlyMonthOfYear
        {
            get { return _showMonthlyMonthOfYear; }
            set { _showMonthlyMonthOfYear = value; }
        }

        internal bool ShowMonthlyDayOfMonth
        {
            get { return _showMonthlyDayOfMonth; }
            set { _showMonthlyDayOfMonth = value; }
        }
        //End server-side logic to determine which frequency options should be shown


        internal string MonthlyLabelText
        {
            // The fallback is applied on each read, so assigning null brings back the localized
            // default.
            get { return (_monthlyLabelText != null ? _monthlyLabelText : GetLocalizedString("IDS_FREQUENCY")); }
            set { _monthlyLabelText = value; }
        }

        internal HorizontalAlign LabelAlignment
        {
            get { return _labelAlignment; }
            set { _labelAlignment = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]

        protected override bool NeedPostData
        {
            get { return true; }
        }


        /// <summary>
        /// Returns false straight away when the data model holds only post data. Otherwise it lets
        /// the base update first, then works out which radio button was chosen and copies only that
        /// option's inputs. The other options keep their earlier values, and their flags are set to
        /// false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
        {

            // no point in updating the DataModel since it is only for postdata
            if (this.DataModelMode == DataModelMode.PostData)
                return false;

            // update the DataModel
            bool flag = base.PopulateDataModelFromPostData(postData);

            // the form returns the post data with the Id of the underlying 
            // control.  we need to prepend it with the uniqueID of this control.
            StringBuilder buff = new StringBuilder();
            // Child controls post under "<this UniqueID>$<child ID>", so this prefix is needed to
            // rebuild their keys.
            buff.Append(this.UniqueID); buff.Append(IdSeparator);
            
            // Key of the radio group in the posted form, for example
            // "<UniqueID>$MonthlyRadioButtons" when the separator is "$".
            StringBuilder buff2 = new StringBuilder();
            buff2.Append(buff.ToString());
            buff2.Append(MONTHLY_RADIOBUTTON_GROUPNAME);

            // The posted group value identifies the checked button, either bare or already
            // carrying the control's prefix.
            string which = postData[buff2.ToString()];

            // check if it is prepended with the unique ID of the control
            // if not, prepend it
            //RadioButtonGroup appends the unique ID of the button to the group
            if (which.IndexOf(IdSeparator) == -1)
                which = buff.ToString() + which;

            // A hidden option has no button, so its flag is forced false instead of compared.
            if (_monthsRadioButton == null)         MonthlyMonthOfYear  = false;
            else if (which == _monthsRadioButton.UniqueID)
            {
                MonthlyMonthOfYear = true;
                // Read only for the chosen option, so a disabled text box from another option
                // never overwrites Months.
                Months = postData[_monthsTextBox.UniqueID];
            }
            else MonthlyMonthOfYear = false;

            if (_nthDayRadioButton == null)         MonthlyDayOfMonth   = false;
            else if (which == _nthDayRadioButton.UniqueID)
            {
                MonthlyDayOfMonth = true;
                // The drop-down value equals its text, so NthDay receives "1" to "31" directly.
                NthDay = postData[_nthDayDropDownList.UniqueID];
            }
            else MonthlyDayOfMonth = false;

            if (_lastDayRadioButton == null)        MonthlyLastDayOfMonth  = false;
            else if (which == _lastDayRadioButton.UniqueID)
            {
                // The last-day option has no inputs, so only its flag changes.
                MonthlyLastDayOfMonth = true;
            }
            else MonthlyLastDayOfMonth = false;

            if (_weekDayRadioButton == null)         MonthlyDayOfWeek   = false;
            else if (which == _weekDayRadioButton.UniqueID)
            {
                MonthlyDayOfWeek = true;
                // Week receives the drop-down value "1" to "5", not the localized ordinal text.
                Week = postData[_weekDropDownList.UniqueID];
                // Maps the posted drop-down value back to the enum, for example "7" gives Sunday;
                // anything unrecognised falls back to Monday.
                switch (postData[_weekDayDropDownList.UniqueID])
                {
                    case "1":
                        WeekDay = CeDayOfWeek.ceDayMonday;
                        break;
                    case "2":
                        WeekDay = CeDayOfWeek.ceDayTuesday;
                        break;
                    case "3":
                        WeekDay = CeDayOfWeek.ceDayWednesday;
                        break;
                    case "4":
                        WeekDay = CeDayOfWeek.ceDayThursday;
                        break;
                    case "5":
                        WeekDay = CeDayOfWeek.ceDayFriday;
                        break;
                    case "6":
                        WeekDay = CeDayOfWeek.ceDaySaturday;
                        break;
                    case "7":
                        WeekDay = CeDayOfWeek.ceDaySunday;
                        break;
                    default:
                        WeekDay = CeDayOfWeek.ceDayMonday;
                        break;
                }
                
            }
            else MonthlyDayOfWeek = false;

            // The base result is returned unchanged; the selection updates above do not affect it.
            return flag;
        }


        /// <summary>
        /// Calls the base first, then appends one TableRow per shown option in fixed order: months,
        /// numbered day, last day, weekday. Each row has two cells, the frequency label or an empty
        /// spacer, then the radio button and its inputs. After that it cascades presentation
        /// settings and initializes checked and enabled state, so the returned list is ready to
        /// render.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IList CreateControlHierarchyFromDataModel()
        {
            // always must call this first to ensure the default
            // unique ID and child controls are created
            IList parentControlList = base.CreateControlHierarchyFromDataModel();

            // Tracks whether the single shared label cell has been placed, so that only the first
            // shown row receives it.
            bool firstRow = false; 


            // Create Frequency Label
            TableCell labelCell = new TableCell();
            // One cell instance is built here and added to exactly one row below, whichever option
            // is shown first.
            labelCell.HorizontalAlign = this._labelAlignment;
            Label freqLabel = new Label();

            // The label text may come from a caller, so it is HTML-encoded. The trailing &nbsp;
            // keeps a gap before the radio buttons.
            freqLabel.Text = HttpUtility.HtmlEncode(MonthlyLabelText) + 
                "&nbsp;";
            labelCell.Controls.Add( freqLabel );

            // If every Show flag is false, no rows are added and the label cell is never used.
            if (ShowMonthlyMonthOfYear)
            {
                // Create a table row to contain this element
                TableRow monthTableRow = new TableRow();
                parentControlList.Add(monthTableRow);
                // nest the tableRow inside the controlList so it can be rendered
                monthTableRow.Cells.Add(labelCell);
                // Later rows see this and get an empty spacer cell, keeping every radio button in
                // the second column.
                firstRow = true;

                TableCell monthCell = new TableCell();
                monthTableRow.Cells.Add(monthCell);

                _monthsRadioButton = new RadioButton();
                // Choosing the button posts the page back, which raises CheckedChanged on the
                // server and runs MonthlyRadioButtons_OnCheckedChanged.
                _monthsRadioButton.AutoPostBack = true;
                _monthsRadioButton.GroupName = MONTHLY_RADIOBUTTON_GROUPNAME;
                _monthsRadioButton.CheckedChanged += new EventHandler(this.MonthlyRadioButtons_OnCheckedChanged);
                monthCell.Controls.Add( _monthsRadioButton );

                // The localized sentence is split so the input can sit anywhere in it: a part that
                // is exactly "{0}" becomes the text box, and every other part becomes a Label.
                IList monthParts = InternalUtils.SplitLocalizedResourceString(
                                         GetLocalizedString("IDS_MONTH_LABEL") );

                foreach (string mPart in monthParts)
                {
                    if (mPart == "{0}")
                    {
                        _monthsTextBox = new TextBox();
                        _monthsTextBox.ID = MonthsTextBoxID;
                        _monthsTextBox.Width = _inputControlWidth;
                        monthCell.Controls.Add( _monthsTextBox );
                    }
                    else
                    {
                        Label text = new Label();
                        text.Text = mPart;
                        monthCell.Controls.Add( text );
                    }
                }
                // build validator
                int range_min = 0;
                int range_max = 60;
               
                // Checks the months text box as an integer; its error text comes from resources,
                // and "*" is what appears beside the box.
                SpecificRangeValidator monthsValidator = new SpecificRangeValidator();
                monthsValidator.ControlToValidate = MonthsTextBoxID;
                monthsValidator.Display = ValidatorDisplay.Dynamic;
                monthsValidator.Text = "*";
                monthsValidator.ErrorMessage = GetLocalizedString("IDS_ERROR_MONTHS_MUST_BE_INTEGER");
                monthsValidator.MinimumValue = range_min.ToString();
                // The lower bound 0 is set as excluded and the upper bound 60 as included.
                monthsValidator.IncludeMinimumValue = false;
                monthsValidator.HasMinimumValue = true;
                monthsValidator.MaximumValue = range_max.ToString();
                monthsValidator.IncludeMaximumValue = true;
                monthsValidator.HasMaximumValue = true;
                monthsValidator.Type = ValidationDataType.Integer;
                monthCell.Controls.Add(monthsValidator);
            }
            if (ShowMonthlyDayOfMonth)
            {            
                TableRow daynTableRow = new TableRow();
                // nest the tableRow inside the controlList so it can be rendered
                parentControlList.Add(daynTableRow);

                // This row gets the label only when the months row was hidden; otherwise it gets
                // an empty spacer cell.
                if (firstRow == false)
                {
                    daynTableRow.Cells.Add(labelCell);

                    firstRow = true;
                }
                else
                {
                    // provide a dummy TableCell in the TableRow
                    daynTableRow.Cells.Add(new TableCell());
                } 

                TableCell daynCell = new TableCell();
                daynTableRow.Cells.Add(daynCell);

                _nthDayRadioButton = new RadioButton();
                _nthDayRadioButton.AutoPostBack = true;
                _nthDayRadioButton.GroupName = MONTHLY_RADIOBUTTON_GROUPNAME;
                _nthDayRadioButton.CheckedChanged += new EventHandler(this.MonthlyRadioButtons_OnCheckedChanged);
                daynCell.Controls.Add( _nthDayRadioButton );

                IList daynParts = InternalUtils.SplitLocalizedResourceString(
                                        GetLocalizedString("IDS_DAY_N_LABEL") );

                foreach (string dPart in daynParts)
                {
                    if (dPart == "{0}")
                    {
                        _nthDayDropDownList = new DropDownList();
                        // Items 1 to 31 use the same string as text and value, so the index is
                        // always the value minus one.
                        for (int mi = 1; mi <= 31; mi++)
                            _nthDayDropDownList.Items.Add(new ListItem(mi.ToString(), mi.ToString()));
                        daynCell.Controls.Add( _nthDayDropDownList  );
                    }
                    else
                    {
                        Label text = new Label();
                        text.Text = dPart;
                        daynCell.Controls.Add( text );
                    }
                }
            }
            if (ShowMonthlyLastDayOfMonth)
            {
                TableRow lastdayTableRow = new TableRow();
                // nest the tableRow inside the controlList so it can be rendered
                parentControlList.Add(lastdayTableRow);

                if (firstRow == false)
                {
                    lastdayTableRow.Cells.Add(labelCell);

                    firstRow = true;
                }
                else
                {
                    // provide a dummy TableCell in the TableRow
                    lastdayTableRow.Cells.Add(new TableCell());
                } 

                TableCell lastdayCell = new TableCell();
                lastdayTableRow.Cells.Add(lastdayCell);

                _lastDayRadioButton = new RadioButton();
                _lastDayRadioButton.AutoPostBack = true;
                _lastDayRadioButton.GroupName = MONTHLY_RADIOBUTTON_GROUPNAME;
                _lastDayRadioButton.CheckedChanged += new EventHandler(this.MonthlyRadioButtons_OnCheckedChanged);
                lastdayCell.Controls.Add( _lastDayRadioButton );

                Label text = new Label();
                // No placeholder here, because the last-day option has nothing to enter.
                text.Text = GetLocalizedString("IDS_LAST_DAY");
                lastdayCell.Controls.Add( text );
            }
            if ( ShowMonthlyDayOfWeek )
            {
                // Create dayOfWeek
                TableRow weektableRow = new TableRow();
                // nest the tableRow inside the controlList so it can be rendered
                parentControlList.Add(weektableRow);

                if (firstRow == false)
                {
                    weektableRow.Cells.Add(labelCell);

                    firstRow = true;
                }
                else
                {
                    // provide a dummy TableCell in the TableRow 
                    weektableRow.Cells.Add(new TableCell());
                } 

                TableCell weekCell = new TableCell();
                weektableRow.Cells.Add(weekCell);

                _weekDayRadioButton = new RadioButton();
                _weekDayRadioButton.AutoPostBack = true;
                _weekDayRadioButton.GroupName = MONTHLY_RADIOBUTTON_GROUPNAME;
                _weekDayRadioButton.CheckedChanged += new EventHandler(this.MonthlyRadioButtons_OnCheckedChanged);
                weekCell.Controls.Add( _weekDayRadioButton );


                // This sentence has two placeholders: "{0}" for the week drop-down and "{1}" for
                // the weekday drop-down, in whatever order the translation puts them.
                IList weekParts = InternalUtils.SplitLocalizedResourceString(
                                        GetLocalizedString("IDS_WEEKDAY_LABEL") );
                foreach (string wPart in weekParts)
                {
                    if (wPart == "{0}")
                    {
                        _weekDropDownList = new DropDownList();
                        // Values "1" to "5" are what Week stores; the localized ordinals are
                        // display text only.
                        _weekDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_FIRST"), "1"));
                        _weekDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_SECOND"), "2"));
                        _weekDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_THIRD"), "3"));
                        _weekDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_FOURTH"), "4"));
                        _weekDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_FIFTH"), "5"));
                        weekCell.Controls.Add( _weekDropDownList );
                    }
                    else if (wPart == "{1}")
                    {
                        _weekDayDropDownList = new DropDownList();
                        // These values "1" to "7" match the switch in
                        // PopulateDataModelFromPostData, and the item order matches the indexes in
                        // InitializeChildControls.
                        _weekDayDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_MONDAY"), "1"));
                        _weekDayDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_TUESDAY"), "2"));
                        _weekDayDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_WEDNESDAY"), "3"));
                        _weekDayDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_THURSDAY"), "4"));
                        _weekDayDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_FRIDAY"), "5"));
                        _weekDayDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_SATURDAY"), "6"));
                        _weekDayDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_SUNDAY"), "7"));
                        weekCell.Controls.Add( _weekDayDropDownList );
                    }
                    else
                    {
                        Label text = new Label();
                        text.Text = wPart;
                        weekCell.Controls.Add( text );
                    }
                }
            }
            

            // these are HTML presentation properties
            // if someone specified something here, we will cascade the setting to the underlying controls
            CascadeProperties(parentControlList);

            // initialize checked state and textbox contents
            InitializeChildControls();
            

            // need to return the list of contols that should be rendered
            // during Render()
            return parentControlList;
        }

        
        /// <summary>
        /// Writes only the child controls, with no wrapping element of its own.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            // loop through the contained controls and render them
            foreach (Control control in Controls)
                control.RenderControl(output);
        }

    
        /// <summary>
        /// Runs for each grouped button whose checked state changed. It enables only the checked
        /// option's inputs and resets every shown option's inputs to defaults, so any value typed
        /// before switching options is discarded.
        /// </summary>
        private void MonthlyRadioButtons_OnCheckedChanged(object source, EventArgs e)
        {
            if (_monthsRadioButton != null)
            {
                _monthsTextBox.Enabled = _monthsRadioButton.Checked;
                // Resets to "1" even when this option is the newly checked one.
                _monthsTextBox.Text = DEFAULT_MONTHS.ToString();
            }
            if (_nthDayRadioButton != null)
            {
                _nthDayDropDownList.Enabled = _nthDayRadioButton.Checked;
                // Index 0 is day 1.
                _nthDayDropDownList.SelectedIndex = 0;
            }
            if (_weekDayRadioButton != null)
            {
                _weekDropDownList.Enabled = _weekDayRadioButton.Checked;
                _weekDayDropDownList.Enabled = _weekDayRadioButton.Checked;
                // Index 0 of each list is the first week and Monday.
                _weekDropDownList.SelectedIndex = 0;
                _weekDayDropDownList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Must run after all rows are built, because it relies on null buttons to tell shown
        /// options from hidden ones. The first shown option whose flag is set gets checked; if none
        /// is set, the first shown option is checked. Then the inputs are filled from the value
        /// properties, and only the checked option's inputs are enabled.
        /// </summary>
        private void InitializeChildControls()
        {
            // initialize checked state
            if (_monthsRadioButton != null && MonthlyMonthOfYear)
                _monthsRadioButton.Checked = true;
            else if (_nthDayRadioButton != null && MonthlyDayOfMonth)
                _nthDayRadioButton.Checked = true;
            else if (_lastDayRadioButton != null && MonthlyLastDayOfMonth)
                _lastDayRadioButton.Checked = true;
            else if (_weekDayRadioButton != null && MonthlyDayOfWeek)
                _weekDayRadioButton.Checked = true;
            else if (_monthsRadioButton != null)
                _monthsRadioButton.Checked = true;
            else if (_nthDayRadioButton != null)
                _nthDayRadioButton.Checked = true;
            else if (_lastDayRadioButton != null)
                _lastDayRadioButton.Checked = true;
            else if (_weekDayRadioButton != null)
                _weekDayRadioButton.Checked = true;

            
            // set default values for the drop downs
            if (_monthsTextBox != null) 
                _monthsTextBox.Text = Months;

            // For example, NthDay "15" gives index 14.
            if (_nthDayDropDownList != null)
                _nthDayDropDownList.SelectedIndex = Convert.ToInt16(NthDay) - 1;
            
            if (_weekDropDownList != null)
                _weekDropDownList.SelectedIndex = Convert.ToInt16(Week) - 1;
            
            if (_weekDayDropDownList != null)
            {
                // Mirrors the posted mapping: Monday is index 0 through Sunday at index 6, and any
                // other value selects Monday.
                switch (WeekDay)
                {
                    case CeDayOfWeek.ceDayMonday:
                        _weekDayDropDownList.SelectedIndex = 0;
                        break;
                    case CeDayOfWeek.ceDayTuesday:
                        _weekDayDropDownList.SelectedIndex = 1;
                        break;
                    case CeDayOfWeek.ceDayWednesday:
                        _weekDayDropDownList.SelectedIndex = 2;
                        break;
                    case CeDayOfWeek.ceDayThursday:
                        _weekDayDropDownList.SelectedIndex = 3;
                        break;
                    case CeDayOfWeek.ceDayFriday:
                        _weekDayDropDownList.SelectedIndex = 4;
                        break;
                    case CeDayOfWeek.ceDaySaturday:
                        _weekDayDropDownList.SelectedIndex = 5;
                        break;
                    case CeDayOfWeek.ceDaySunday:
                        _weekDayDropDownList.SelectedIndex = 6;
                        break;
                    default:
                        _weekDayDropDownList.SelectedIndex = 0;
                        break;
                }
            }

            // set the values of the enabled/disabled statuses depending on what is selected
            if (_monthsRadioButton != null)
                _monthsTextBox.Enabled = _monthsRadioButton.Checked;

            // The last-day option has no inputs, so it has no enabled state to set.
            if (_nthDayRadioButton != null)
                _nthDayDropDownList.Enabled = _nthDayRadioButton.Checked;

            if (_weekDayRadioButton != null)
            {
                _weekDropDownList.Enabled = _weekDayRadioButton.Checked;
                _weekDayDropDownList.Enabled = _weekDayRadioButton.Checked;
            }
        }
    }
}
