/*
 * Builds the ASP.NET controls that let a user pick a schedule type and its settings for a Schedule
 * control, appending table rows and composite controls to a caller-supplied list in display order.
 * CreateControlHierarchy is the entry point: it may add a schedule-type drop-down, then a section
 * for the chosen type (hourly, daily, weekly checkboxes, monthly, or a calendar view), then start
 * and end date controls, then a submit row. Each input it creates is kept in a property so other
 * code can read the user's choices back. The calendar section queries the schedule's info store to
 * list calendars and to draw twelve month grids with run days highlighted. It rebuilds itself when
 * the calendar availability flag has to change.
 */
namespace AlraLios.Enterprise.WebControls
{   using System;
    using System.Collections;
    using System.Web.UI.WebControls;
    using System.Web.UI;
    using System.Drawing;
    using System.Globalization;
    using System.Web;

    using AlraLios.Enterprise.Desktop;
    using AlraLios.Enterprise;
    using AlraLios.Enterprise.WebControls.Utils;

	/// <summary>
	/// The class keeps references only to the controls it last built. Each build overwrites the
	/// references for the sections it creates and leaves the others as they were.
	/// </summary>
	internal class RecurringUIGenerator
	{
        #region Properties
		/// <summary>
		/// Each property below returns the control made for that section by this instance's last
		/// build, or null if that section was never built. The drop-down is only created when more
		/// than one schedule option is offered.
		/// </summary>
		internal DropDownList WhenDropDownList
		{
			get{return this._whenDropDownList;}
			set{this._whenDropDownList = value;}
		}

		internal CheckBox MondayCheckBox
		{
			get{return this._mondayCheckBox;}
			set{this._mondayCheckBox = value;}
		}

		internal CheckBox TuesdayCheckBox
		{
			get{return this._tuesdayCheckBox;}
			set{this._tuesdayCheckBox = value;}
		}


		internal CheckBox WednesdayCheckBox
		{
			get{return this._wednesdayCheckBox;}
			set{this._wednesdayCheckBox = value;}
		}


		internal CheckBox ThursdayCheckBox
		{
			get{return this._thursdayCheckBox;}
			set{this._thursdayCheckBox = value;}
		}


		internal CheckBox FridayCheckBox
		{
			get{return this._fridayCheckBox;}
			set{this._fridayCheckBox = value;}
		}


		internal CheckBox SaturdayCheckBox
		{
			get{return this._saturdayCheckBox;}
			set{this._saturdayCheckBox = value;}
		}


		internal CheckBox SundayCheckBox
		{
			get{return this._sundayCheckBox;}
			set{this._sundayCheckBox = value;}
		}


		internal DateTimeControl StartDateTimeControl
		{
			get{return this._startDateTimeControl;}
			set{this._startDateTimeControl = value;}
		}


		internal DateTimeControl ExpiryDateTimeControl
		{
			get{return this._expiryDateTimeControl;}
			set{this._expiryDateTimeControl = value;}
		}


		internal HourlyFrequency HourlyFrequencyControl
		{
			get { return this._hourlyFrequencyControl; }
			set { this._hourlyFrequencyControl = value; }
		}


		internal DailyFrequency DailyFrequencyControl
		{
			get { return this._dailyFrequencyControl; }
			set { this._dailyFrequencyControl = value; }
		}


		internal MonthlyFrequency MonthlyFrequencyControl
		{
			get { return this._monthlyFrequencyControl; }
			set { this._monthlyFrequencyControl = value; }
		}

		internal ListBox CalendarListBox
		{
			get{return this._calendarListBox;}
			set{this._calendarListBox = value;}
		}
        #endregion

        /// <summary>
        /// These are set only when the calendar grid is drawn, which needs exactly one matching
        /// calendar template. They show the PREV_YEAR and NEXT_YEAR text with localized tooltips.
        /// </summary>
        internal LinkButton PrevYearLinkButton
        {
          get{return this._prevYearLinkButton;}
          set{this._prevYearLinkButton = value;}
        }
        internal LinkButton NextYearLinkButton
        {
          get{return this._nextYearLinkButton;}
          set{this._nextYearLinkButton = value;}
        }

		#region Fields objects
		private DropDownList _whenDropDownList = null;
		private CheckBox _mondayCheckBox = null;
		private CheckBox _tuesdayCheckBox = null;
		private CheckBox _wednesdayCheckBox = null;
		private CheckBox _thursdayCheckBox = null;
		private CheckBox _fridayCheckBox = null;
		private CheckBox _saturdayCheckBox = null;
		private CheckBox _sundayCheckBox = null;
		private HourlyFrequency _hourlyFrequencyControl = null;
		private DailyFrequency _dailyFrequencyControl = null;
		private MonthlyFrequency _monthlyFrequencyControl = null;
		private ListBox _calendarListBox =  null;
        private LinkButton _prevYearLinkButton = null;
        private LinkButton _nextYearLinkButton = null;
		private DateTimeControl _startDateTimeControl = null;
		private DateTimeControl _expiryDateTimeControl = null;
        #endregion

		/// <summary>
		/// The weekly CustomValidator refers to its client-side function only by this name, so
		/// whatever script defines the function must use the same name.
		/// </summary>
		internal static string 
			WEEKLY_CLIENT_VALIDATION_FUNCTION = "WeeklyClientValidationFunction";

		internal static string
			WEEKLY_CLIENT_VALIDATION_SCRIPT_KEY = "WEEKLY_VALIDATOR";

		/// <summary>
		/// Fixed IDs give the day checkboxes stable names across postbacks, so their posted state
		/// maps back to the same controls.
		/// </summary>
		internal static string
			MONDAY_CHECKBOX_ID = "MONDAY_CB";
		internal static string 
			TUESDAY_CHECKBOX_ID = "TUESDAY_CB";
		internal static string 
			WEDNESDAY_CHECKBOX_ID = "WEDNESDAY_CB";
		internal static string
			THURSDAY_CHECKBOX_ID = "THURSDAY_CB";
		internal static string
			FRIDAY_CHECKBOX_ID = "FRIDAY_CB";
		internal static string
			SATURDAY_CHECKBOX_ID = "SATURDAY_CB";
		internal static string
			SUNDAY_CHECKBOX_ID = "SUNDAY_CB";

		internal static string
			CALENDAR_LIST_ID = "CalendarListID";

		/// <summary>
		/// The normal layout and the calendar layout use the same start and end IDs, so only one of
		/// each may be in the hierarchy at a time. CreateCalendarChildControls removes the old ones
		/// before adding new ones.
		/// </summary>
		private static string 
			START_DATETIME_CONTROL_ID = "StartDTID";

		private static string
			END_DATETIME_CONTROL_ID = "EndDTID";

        private static string
            PREV_YEAR = "<<";
        private static string
            NEXT_YEAR = ">>";

		public RecurringUIGenerator()
		{
		}

		/// <summary>
		/// Appends rows and controls to controlHierarchy in render order, driven by
		/// control.SelectedType. For Weekly the list gets the type row (if offered), the weekday
		/// row, the start date, an optional end date, then the submit row if shown. For Now it gets
		/// only the type row and the submit row.
		/// </summary>
		internal void CreateControlHierarchy(Schedule control, IList controlHierarchy)
		{
			// now, create the sub-controls that will make up the recurring checkbox
			ScheduleType recurringType = control.SelectedType;

			// The type picker appears only when there is a real choice. With one option the row is
			// left out and WhenDropDownList keeps whatever it held before.
			if(((IHasEditableDropDownList)control).SelectedDropDownListOptions.Count > 1)
			{
				TableRow rr = new TableRow();
				controlHierarchy.Add(rr);

				TableCell cc = new TableCell();
				rr.Cells.Add(cc);
				GenerateLabelTableCell(control, cc, control.ScheduleOptionText);

				TableCell tc = new TableCell();
				rr.Cells.Add(tc);
				GenerateRecurringSelectionUI(control, tc);
				// The current type is selected by its position in the options list. If that type
				// is not offered, IndexOf gives -1, so the first option is selected instead.
				WhenDropDownList.SelectedIndex = ((IHasEditableDropDownList)control).SelectedDropDownListOptions.IndexOf(recurringType);
				if(WhenDropDownList.SelectedIndex<0) WhenDropDownList.SelectedIndex=0;
			}

			// Now and Once have no frequency settings. Every other type, Calendar included, gets
			// its section here.
			switch(recurringType)
			{
				case ScheduleType.Now:
				//Now
					break;
				case ScheduleType.Once:
				//Once
					break;
				default:
					GenerateRecurringFrequencyUI(control, controlHierarchy, recurringType);
					break;
			}

			// Calendar is skipped because GenerateCalendarUI already made its own start and end
			// controls, and adding them again would duplicate the IDs. Now has no start time,
			// while Once and the recurring types get one.
			switch(recurringType)
			{
				case ScheduleType.Now:
				//Now
					break;
				case ScheduleType.Calendar:
					break;
				default:
                    //Start Date
					{
						StartDateTimeControl = new DateTimeControl(control);
						StartDateTimeControl.ID = START_DATETIME_CONTROL_ID;
						controlHierarchy.Add(StartDateTimeControl);
						StartDateTimeControl.DateTimeLabelText = control.StartText;
                        StartDateTimeControl.LabelAlignment = control.LabelAlignment;
						StartDateTimeControl.Value = control.StartDateTime;

						// The end date is optional and only built when the schedule asks for it;
						// otherwise ExpiryDateTimeControl is left as it was.
						if(control.ShowEndTime)
						{
							ExpiryDateTimeControl = new DateTimeControl(control);
							ExpiryDateTimeControl.ID = END_DATETIME_CONTROL_ID;
							controlHierarchy.Add(ExpiryDateTimeControl);
							ExpiryDateTimeControl.DateTimeLabelText = control.EndText;
                            ExpiryDateTimeControl.LabelAlignment = control.LabelAlignment;
							ExpiryDateTimeControl.Value = control.EndDateTime;
						} // if(control.ShowEndTime)
					}
					break;
			} // switch(recurringType)

			// Submit
			if(control.SubmitButton.Visible)
			{
				// extra row for submit button
				TableRow r = new TableRow();
				// The empty first cell keeps the button under the input column of the two-column
				// label/field layout.
				TableCell l = new TableCell();
				TableCell c = new TableCell();
				r.Cells.Add(l);
				r.Cells.Add(c);
				controlHierarchy.Add(r);
				ActionUIGenerator.GenerateActionUI(control.SubmitButton, c);
			}
			
			// This runs last so it applies to every control appended above.
			WebUtils.CascadeControlProperties(control, controlHierarchy);
		}
		
		/// <summary>
		/// Fills the drop-down in the order of SelectedDropDownListOptions. Each item's text is the
		/// localized name and its value the enum name, so the selected value can be parsed back to
		/// a ScheduleType. AutoPostBack makes a change of type post the page so the hierarchy can
		/// be rebuilt for it.
		/// </summary>
		private void GenerateRecurringSelectionUI(Schedule control, TableCell cell)
		{
			// Generate the drop down list of schedule options
			WhenDropDownList = new DropDownList();
			WhenDropDownList.AutoPostBack = true;

			string sLocText;

            
            foreach (ScheduleType option in ((IHasEditableDropDownList) control).SelectedDropDownListOptions)
            {
                switch(option)
                {
                    case ScheduleType.Once:
                        sLocText = "IDS_ONCE";
                        break;
                    case ScheduleType.Hourly:
						sLocText = "IDS_HOURLY";
						break;
                    case ScheduleType.Daily:
                        sLocText = "IDS_DAILY";
                        break;
                    case ScheduleType.Weekly:
                        sLocText = "IDS_WEEKLY";
                        break;
                    case ScheduleType.Monthly:
                        sLocText = "IDS_MONTHLY";
                        break;
                    case ScheduleType.Calendar:
                        sLocText = "IDS_CALENDAR";
                        break;
                    // Now and any type not listed share the IDS_NOW text.
                    case ScheduleType.Now:
                    default:
                        sLocText = "IDS_NOW";
                        break;
                }
                WhenDropDownList.Items.Add(new ListItem(control.GetLocalizedString(sLocText), option.ToString()));
            }
			cell.Controls.Add(WhenDropDownList);
		}

		/// <summary>
		/// Builds the settings section for one type from the schedule's current values; a type with
		/// no case here adds nothing.
		/// </summary>
		private void GenerateRecurringFrequencyUI(Schedule control, IList controlHierarchy, ScheduleType recurringType)
		{
			switch(recurringType)
			{
				case ScheduleType.Hourly:
				{
					HourlyFrequencyControl = new HourlyFrequency(control);
					HourlyFrequencyControl.HourlyLabelText = control.FrequencyText;
                    HourlyFrequencyControl.LabelAlignment = control.LabelAlignment;
					HourlyFrequencyControl.Hours = control.Hours;
					HourlyFrequencyControl.Minutes = control.Minutes;
					controlHierarchy.Add(HourlyFrequencyControl);
					break;
				}
				case ScheduleType.Daily:
				{
					DailyFrequencyControl = new DailyFrequency(control);
					DailyFrequencyControl.DailyLabelText = control.FrequencyText;
                    DailyFrequencyControl.LabelAlignment = control.LabelAlignment;
					DailyFrequencyControl.Days = control.Days;
					controlHierarchy.Add(DailyFrequencyControl);
					break;
				}
				case ScheduleType.Weekly:
				{
					// Weekly is laid out inline, as a label cell plus a cell holding a checkbox
					// grid, instead of a separate composite control.
					TableRow r = new TableRow();
					controlHierarchy.Add(r);

					TableCell l = new TableCell();
					// Top alignment and a small top padding keep the label level with the first
					// row of checkboxes.
					l.Style.Add("padding-top", "4px");
					l.HorizontalAlign = control.LabelAlignment;
					l.VerticalAlign = VerticalAlign.Top;
					r.Cells.Add(l);
					Label lbl = new Label();
					// The text is HTML-encoded first and the non-breaking space appended
					// afterwards, so the entity itself is not escaped.
					lbl.Text = HttpUtility.HtmlEncode(control.FrequencyText) + "&nbsp;";
					l.Controls.Add(lbl);
					
					TableCell c = new TableCell();
					r.Cells.Add(c);
					// 2x4 table for weeks
					TableFactory tCheckboxes = new TableFactory(2, 4);
					c.Controls.Add(tCheckboxes.GetTable());

					MondayCheckBox = new CheckBox();
					MondayCheckBox.ID = MONDAY_CHECKBOX_ID;
					MondayCheckBox.Text = control.GetLocalizedString("IDS_MONDAY");
					// Each checkbox starts from the matching entry of WeeklyWeekDays, looked up by
					// the day index constants on Schedule.
					MondayCheckBox.Checked = control.WeeklyWeekDays.Get(Schedule.MONDAY_INDEX);
					tCheckboxes.GetTableCell(0, 0).Controls.Add(MondayCheckBox);

					TuesdayCheckBox = new CheckBox();
					TuesdayCheckBox.ID = TUESDAY_CHECKBOX_ID;
					TuesdayCheckBox.Text = control.GetLocalizedString("IDS_TUESDAY");
					TuesdayCheckBox.Checked = control.WeeklyWeekDays.Get(Schedule.TUESDAY_INDEX);
					tCheckboxes.GetTableCell(0, 1).Controls.Add(TuesdayCheckBox);

					WednesdayCheckBox = new CheckBox();
					WednesdayCheckBox.ID = WEDNESDAY_CHECKBOX_ID;
					WednesdayCheckBox.Text = control.GetLocalizedString("IDS_WEDNESDAY");
					WednesdayCheckBox.Checked = control.WeeklyWeekDays.Get(Schedule.WEDNESDAY_INDEX);
					tCheckboxes.GetTableCell(0, 2).Controls.Add(WednesdayCheckBox);

					ThursdayCheckBox = new CheckBox();
					ThursdayCheckBox.ID = THURSDAY_CHECKBOX_ID;
					ThursdayCheckBox.Text = control.GetLocalizedString("IDS_THURSDAY");
					ThursdayCheckBox.Checked = control.WeeklyWeekDays.Get(Schedule.THURSDAY_INDEX);
					tCheckboxes.GetTableCell(0, 3).Controls.Add(ThursdayCheckBox);

					// No ControlToValidate is set, so validation relies on the client function
					// named above. Its asterisk appears in Thursday's cell, at the end of the
					// first row.
					CustomValidator cvWeekly = new CustomValidator();
					cvWeekly.Display = ValidatorDisplay.Dynamic;
					cvWeekly.Text = "*";
					cvWeekly.ClientValidationFunction = WEEKLY_CLIENT_VALIDATION_FUNCTION;
					cvWeekly.ErrorMessage = control.GetLocalizedString("IDS_ERROR_WEEKLY_NONE_SELECTED");
					tCheckboxes.GetTableCell(0, 3).Controls.Add(cvWeekly);

					FridayCheckBox = new CheckBox();
					FridayCheckBox.ID = FRIDAY_CHECKBOX_ID;
					FridayCheckBox.Text = control.GetLocalizedString("IDS_FRIDAY");
					FridayCheckBox.Checked = control.WeeklyWeekDays.Get(Schedule.FRIDAY_INDEX);
					tCheckboxes.GetTableCell(1, 0).Controls.Add(FridayCheckBox);

					SaturdayCheckBox = new CheckBox();
					SaturdayCheckBox.ID = SATURDAY_CHECKBOX_ID;
					SaturdayCheckBox.Text = control.GetLocalizedString("IDS_SATURDAY");
					SaturdayCheckBox.Checked = control.WeeklyWeekDays.Get(Schedule.SATURDAY_INDEX);
					tCheckboxes.GetTableCell(1, 1).Controls.Add(SaturdayCheckBox);

					SundayCheckBox = new CheckBox();
					SundayCheckBox.ID = SUNDAY_CHECKBOX_ID;
					SundayCheckBox.Text = control.GetLocalizedString("IDS_SUNDAY");
					SundayCheckBox.Checked = control.WeeklyWeekDays.Get(Schedule.SUNDAY_INDEX);
					tCheckboxes.GetTableCell(1, 2).Controls.Add(SundayCheckBox);
					break;
				}
				case ScheduleType.Monthly:
				{
					// The four Show flags choose which monthly options are visible. The four Get
					// calls read from MonthlyType by index which option is currently chosen, and
					// the last four copy the values those options use.
					MonthlyFrequencyControl = new MonthlyFrequency(control);
					MonthlyFrequencyControl.MonthlyLabelText = control.FrequencyText;
                    MonthlyFrequencyControl.LabelAlignment = control.LabelAlignment;
					MonthlyFrequencyControl.ShowMonthlyDayOfMonth = control.ShowMonthlyOptions.ShowDayOfMonth;
					MonthlyFrequencyControl.ShowMonthlyDayOfWeek = control.ShowMonthlyOptions.ShowDayOfWeek;
					MonthlyFrequencyControl.ShowMonthlyLastDayOfMonth = control.ShowMonthlyOptions.ShowLastDayOfMonth;
					MonthlyFrequencyControl.ShowMonthlyMonthOfYear = control.ShowMonthlyOptions.ShowMonthlyInterval;
					
					MonthlyFrequencyControl.MonthlyMonthOfYear = control.MonthlyType.Get(Schedule.MONTHLY_MONTHS_INDEX);
					MonthlyFrequencyControl.MonthlyDayOfMonth = control.MonthlyType.Get(Schedule.MONTHLY_NTHDAY_INDEX);
					MonthlyFrequencyControl.MonthlyLastDayOfMonth = control.MonthlyType.Get(Schedule.MONTHLY_LASTDAY_INDEX);
					MonthlyFrequencyControl.MonthlyDayOfWeek = control.MonthlyType.Get(Schedule.MONTHLY_WEEKDAY_INDEX);

					MonthlyFrequencyControl.Months = control.Months;
					MonthlyFrequencyControl.NthDay = control.NthDay;
					MonthlyFrequencyControl.Week = control.Week;
					MonthlyFrequencyControl.WeekDay = control.WeekDay;
					
					controlHierarchy.Add(MonthlyFrequencyControl);
					break;
				}
				// Calendar builds its own rows, start and end date controls included.
				case ScheduleType.Calendar:
				{
					GenerateCalendarUI(control, controlHierarchy);
					break;
				}
			}
		}
		/// <summary>
		/// Builds the type picker's label cell. Its alignment comes from the schedule so it lines
		/// up with the other labels.
		/// </summary>
		private void GenerateLabelTableCell(Schedule control, TableCell cell, string labelText)
		{
			Label l = new Label();
			l.Text = HttpUtility.HtmlEncode(labelText) + "&nbsp;";
			cell.HorizontalAlign = control.LabelAlignment;
			cell.Controls.Add(l);
		}


		/// <summary>
		/// Rebuilds the calendar section inside cell and can run twice in one build. It first
		/// empties the cell, takes out any start and end controls added earlier, then nulls the
		/// stored references. When HasCalendars is false it adds only a no-calendar message, and
		/// all three references stay null.
		/// </summary>
		private void CreateCalendarChildControls(Schedule control, IList controlHierarchy, TableCell cell)
		{
			cell.Controls.Clear();

			// The controls were appended to the shared list on an earlier call. Leaving them would
			// put two controls with the same ID in the hierarchy.
			controlHierarchy.Remove(StartDateTimeControl);
			controlHierarchy.Remove(ExpiryDateTimeControl);

			CalendarListBox = null;
			StartDateTimeControl = null;
			ExpiryDateTimeControl = null;
			
			if(control.HasCalendars)
			{
				CalendarListBox = new ListBox();
				CalendarListBox.ID = CALENDAR_LIST_ID;
				CalendarListBox.AutoPostBack = true;
				cell.Controls.Add(CalendarListBox);
				CalendarListBox.Items.Clear();

				// No values are set here; GenerateCalendarUI assigns them once the calendar list
				// is loaded.
				StartDateTimeControl = new DateTimeControl(control);
				StartDateTimeControl.ID = START_DATETIME_CONTROL_ID;
				StartDateTimeControl.DateTimeLabelText = control.StartText;
				controlHierarchy.Add(StartDateTimeControl);

				if(control.ShowEndTime)
				{
					ExpiryDateTimeControl = new DateTimeControl(control);
					ExpiryDateTimeControl.ID = END_DATETIME_CONTROL_ID;
					// In calendar mode the end is a date only.
					ExpiryDateTimeControl.ShowTime = false;
					ExpiryDateTimeControl.DateTimeLabelText = control.EndText;
					controlHierarchy.Add(ExpiryDateTimeControl);
				}

				// The grid needs a live info store. Without one, the start and end controls remain
				// but no calendar view is drawn.
				if(control.ShowCalendars && control.ItemSource != null && control.ItemSource.Identity != null && control.ItemSource.Identity.InfoStore != null)
				{
					TableRow r1 = new TableRow();
					controlHierarchy.Add(r1);
					r1.Cells.Add(new TableCell());
					TableCell c1 = new TableCell();
					r1.Cells.Add(c1);

					// The query asks for the system object whose SI_ID equals the chosen
					// CalendarTemplate, ordered by SI_NAME.
					string constraint = EnterpriseQuery.ValueConstraint("SI_ID", control.CalendarTemplate.ToString(), true);

					// load the selected calendar template
					EnterpriseQuery eq = new EnterpriseQuery("CI_SYSTEMOBJECTS", 
														 "SI_TEMPLATE_DAYS",
														 -1,
														 false,
														 constraint,
														 null);
					
					eq.OrderClause = "SI_NAME";

					AlraLios.Enterprise.InfoObjects objs = eq.Execute(control.ItemSource.Identity.InfoStore, null);

					// Anything other than exactly one match stops here, which leaves r1 with an
					// empty content cell.
					if (objs.Count != 1)
						return;

					AlraLios.Enterprise.Desktop.Calendar calendar = (AlraLios.Enterprise.Desktop.Calendar) objs[1];

					// tFactory is one row of two cells. The right cell holds a legend, a 20-pixel
					// GreenYellow swatch beside the run-days text, and the left cell holds the
					// year table.
					TableFactory tFactory = new TableFactory(1, 2);
					Table tbl = tFactory.GetTable();
					c1.Controls.Add(tbl);

					TableFactory tFantad = new TableFactory(1, 2);
					tFactory.GetTableCell(0, 1).Controls.Add(tFantad.GetTable());
					tFactory.GetTableCell(0, 1).VerticalAlign = VerticalAlign.Top;

					tFantad.GetTableCell(0, 0).BackColor = Color.GreenYellow;
					tFantad.GetTableCell(0, 0).Width = Unit.Pixel(20);
					
					Label l = new Label();
					l.EnableViewState = false;
                    l.Text = control.GetLocalizedString("IDS_RUNDAYS");
					tFantad.GetTableCell(0, 1).Controls.Add(l);

					// The year table has 5 rows by 3 columns with grid lines. Row 0 holds the
					// navigation, and rows 1 to 4 hold twelve month calendars, three per row.
					TableFactory tFactory1 = new TableFactory(5, 3);
					tFactory1.GetTable().GridLines = GridLines.Both;
					tFactory1.MergeTableCells(0,0,3);
					tFactory.GetTableCell(0, 0).Controls.Add(tFactory1.GetTable());

					TableFactory tFactory2 = new TableFactory(1, 3);
                    //the year navigation table fills the whole width
					tFactory2.GetTable().Width = Unit.Percentage(100);
					tFactory1.GetTableCell(0, 0).Controls.Add(tFactory2.GetTable());

					//Previous year link button
					PrevYearLinkButton = new LinkButton();
					PrevYearLinkButton.Text = PREV_YEAR;
					PrevYearLinkButton.ToolTip = control.GetLocalizedString("IDS_PREV_YEAR");
					TableCell prevY = tFactory2.GetTableCell(0,0);
					prevY.HorizontalAlign = HorizontalAlign.Left;
					prevY.Controls.Add(PrevYearLinkButton);

					//Show current year only
					DateTime today = DateTime.Today;
					int nextYr = control.CalendarStartYear + 1;
					Label yearLabel = new Label();
					// A year starting in January fits in one year, so one year is shown; otherwise
					// the twelve months cross into the next year. For example, start year Y with
					// start month 4 gives "Y -- Y+1", covering April of Y to March of Y+1.
					yearLabel.Text = 
						(control.CalendarStartMonth == 1)?
							(control.CalendarStartYear.ToString()):
							(   control.CalendarStartYear.ToString() 
								+ " -- " + nextYr.ToString());
					
					TableCell midY = tFactory2.GetTableCell(0,1);
					midY.HorizontalAlign = HorizontalAlign.Center;
					midY.Controls.Add(yearLabel);
					
					
					//Next year link button
					NextYearLinkButton = new LinkButton();
					NextYearLinkButton.Text = NEXT_YEAR;
					NextYearLinkButton.ToolTip = control.GetLocalizedString("IDS_NEXT_YEAR");
					TableCell nextY = tFactory2.GetTableCell(0,2);
					nextY.HorizontalAlign = HorizontalAlign.Right;
					nextY.Controls.Add(NextYearLinkButton);

					// create and fill calendars
					int calYear = control.CalendarStartYear;
					int calMonth = control.CalendarStartMonth;
					for(int r = 1; r <= 4; ++r)
					{
						for(int c = 0; c <= 2; ++c)
						{
							System.Web.UI.WebControls.Calendar tempCalendar = new System.Web.UI.WebControls.Calendar();
							tFactory1.GetTableCell(r,c).Controls.Add(tempCalendar);
							// The user cannot select days. SelectedDates is used only to colour
							// run days with the same GreenYellow as the legend.
							tempCalendar.SelectionMode = System.Web.UI.WebControls.CalendarSelectionMode.None;
							tempCalendar.ShowNextPrevMonth = false;
							tempCalendar.SelectedDayStyle.BackColor = Color.GreenYellow;
							tempCalendar.TitleStyle.BackColor = Color.Transparent;
							tempCalendar.EnableViewState = false;
							// No VisibleDate is set, so setting TodaysDate to the first of the
							// month makes each calendar show that month.
							tempCalendar.TodaysDate = new DateTime(calYear, calMonth, 1);
							int daysInMonth = DateTime.DaysInMonth(calYear, calMonth);
							// Each day of the month is tested with calendar.RunDay and marked
							// selected when it runs. DaysInMonth covers months of 28 to 31 days
							// and leap years.
							for(int iDay = 1; iDay <= daysInMonth; iDay++)
								if(calendar.RunDay(iDay, calMonth, calYear))
									tempCalendar.SelectedDates.Add(new DateTime(calYear, calMonth, iDay));

							// The year must advance before the month wraps, because it tests the
							// old month. Starting at month 11 of Y gives 11 of Y, 12 of Y, 1 of
							// Y+1, and so on up to 10 of Y+1.
							calYear = (calMonth == 12) ? (calYear+1) : calYear;
							calMonth = (calMonth == 12) ? 1 : calMonth+1;
						}
					}
				} // if(control.ShowCalendars)
			}
			else
			{
				// With no calendars the cell shows only the localized no-calendar message.
				Label l1 = new Label();
                l1.Text = control.GetLocalizedString("IDS_NO_CALENDAR");
				cell.Controls.Add(l1);
			} // if(control.HasCalendars)
		}

		/// <summary>
		/// Adds the calendar row and keeps HasCalendars in line with what the info store holds. It
		/// builds once with the current flag, then queries the calendar objects ordered by name. If
		/// some exist but the flag was false, it sets the flag, picks the first as CalendarTemplate
		/// and rebuilds. If none can be read, a true flag is cleared and the section is rebuilt to
		/// show the no-calendar message.
		/// </summary>
		private void GenerateCalendarUI(Schedule control, IList controlHierarchy)
		{
			TableRow r = new TableRow();
			controlHierarchy.Add(r);
			r.Cells.Add(new TableCell());
			TableCell c = new TableCell();
			r.Cells.Add(c);
			//add my child controls
			CreateCalendarChildControls(control, controlHierarchy, c);

			//populate calendar list
			Schedule s = (Schedule)control;
			if(s.ItemSource != null)
			{
				Identity ident = s.ItemSource.Identity;
				// Design mode, or a missing identity or info store, skips the query and falls
				// through to the flag reset below.
				if (!WebUtils.IsDesignMode(control.Page) && ident != null && ident.InfoStore != null)
				{
					// The constraint selects objects by SI_PROGID using the value given.
					string constraint = EnterpriseQuery.ValueConstraint("SI_PROGID", 
						"WeltaRen.Calendar", true);

					// default the calendar to be the first one
					EnterpriseQuery eq = new EnterpriseQuery("CI_SYSTEMOBJECTS", 
						"SI_ID", 
						-1,
						false,
						constraint,
						null);
					
					eq.OrderClause = "SI_NAME";

					using(InfoObjects calendars = eq.Execute(ident.InfoStore, null))
					{
						if(calendars.Count > 0)
						{
							// A rebuild is needed because the first pass ran with no calendars and
							// so created no list box or date controls.
							if(!control.HasCalendars)
							{
								control.HasCalendars = true;
								control.CalendarTemplate = calendars[1].ID;
								CreateCalendarChildControls(control, controlHierarchy, c);
							} 
							// Finds the list position of CalendarTemplate; if no item matches, the
							// first item stays selected. For example, items with IDs 5 and 9 and a
							// template of 9 select index 1.
							int iSelectedCalendar = 0;
							int iCount = 0;
							
							foreach(InfoObject calendar in calendars)
							{
								// Each object is disposed once its title and ID are copied into
								// the list box.
								using(calendar)
								{
									CalendarListBox.Items.Add(new ListItem(calendar.Title, calendar.ID.ToString()));
									if(calendar.ID == control.CalendarTemplate)
										iSelectedCalendar = iCount;
								}
								++iCount;
							}
							CalendarListBox.SelectedIndex = iSelectedCalendar;
							// The values are set here because CreateCalendarChildControls leaves
							// them unset. Returning skips the reset below.
							StartDateTimeControl.Value = control.StartDateTime;
							if(control.ShowEndTime)
								ExpiryDateTimeControl.Value = control.EndDateTime;
							return;
						}
					}
				} // if(control.ItemSource != null...)
			}
			// This is reached when no calendars could be loaded. A true flag is cleared and the
			// section rebuilt so it shows the message instead of an empty list.
			if(control.HasCalendars)
			{
				control.HasCalendars = false; 
				CreateCalendarChildControls(control, controlHierarchy, c);
			}
		}
	}
} // AlraLios.Enterprise.WebControls
