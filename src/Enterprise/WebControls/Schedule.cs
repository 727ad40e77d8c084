/*
 * Provides an ASP.NET control that lets a user choose when an item from its ItemSource runs (now,
 * once, hourly, daily, weekly, monthly or by calendar template) and writes that choice into the
 * item's SchedulingInfo. On a data-source load, PopulateDataModelFromDataSource checks the source
 * and logon, sets defaults, and then reads a single item's stored schedule into properties backed
 * by ViewState. On a post back, PopulateDataModelFromPostData copies values from the controls made
 * by a RecurringUIGenerator into those same properties. CreateControlHierarchyFromDataModel builds
 * and wires the UI. Render lays it out in a span and table, placing the end-date validator inside
 * the end date's cell. A Submit command bubbles to OnBubbleEvent, and when the page is valid and
 * AutoHandleEvents is on, updateSchedulingInfo writes the model back to each item through
 * ApplyChanges.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Most of the data model lives in ViewState, so it survives post backs. The helper objects and
	/// the two option lists are held in plain fields and built lazily on first read.
	/// VisibleSchedules limits which ScheduleType values are offered. Every property that yields a
	/// type falls back to the first visible option when its value is hidden.
	/// </summary>
	[System.ComponentModel.DesignerAttribute(typeof(AlraLios.Enterprise.WebControls.Design.ItemSourceConsumerDesigner))]
	[System.Drawing.ToolboxBitmapAttribute(typeof(Schedule), "images.Schedule.bmp")]
	[System.ComponentModel.DefaultEventAttribute("SubmitClicked")]
	public class Schedule : AlraLios.Enterprise.WebControls.BaseControl, AlraLios.Enterprise.WebControls.IHasEditableDropDownList, AlraLios.Enterprise.WebControls.IItemSourceConsumer
	{
		private const string DEFAULT_INPUT_CONTROL_WIDTH = "30";
		private const System.Web.UI.WebControls.HorizontalAlign DEFAULT_LABEL_ALIGNMENT = System.Web.UI.WebControls.HorizontalAlign.Right;
		/// <summary>
		/// These defaults are strings because Hours, Minutes, Days, Months, NthDay and Week hold
		/// the text shown in input fields. They are turned into numbers only when
		/// updateSchedulingInfo saves the schedule.
		/// </summary>
		private const string DEFAULT_HOURS = "1";
		private const string DEFAULT_MINUTES = "0";
		private const string DEFAULT_DAYS = "1";
		private const string DEFAULT_MONTHS = "1";
		private const string DEFAULT_NTHDAY = "1";
		private const string DEFAULT_WEEK = "1";
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected const string SUBMIT_COMMAND_NAME = "Submit";
		/// <summary>
		/// Backing delegate for SubmitClicked. OnSubmitClicked invokes it after any automatic save.
		/// </summary>
		private EventHandler _submitClicked;

		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_EVENT_SUBMITING")]
		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ACTION")]
		public event System.EventHandler SubmitClicked
		{
			// With MethodImplOptions.Synchronized, the accessor runs under a lock on the instance.
			// Concurrent subscribe and unsubscribe calls therefore cannot lose a handler while the
			// delegate is combined.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				_submitClicked += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				_submitClicked -= value;
			}
		}

		/// <summary>
		/// This is true unconditionally. The post-back path in PopulateDataModelFromPostData reads
		/// the posted drop-down, date, frequency and checkbox values by UniqueID.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override bool NeedPostData
		{
			get
			{
				return true;
			}
		}

		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_ITEM_SOURCE")]
		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
		public IItemSource ItemSource
		{
			get
			{
				return _itemSource;
			}
			set
			{
				_itemSource = value;
			}
		}

		/// <summary>
		/// This is null whenever there is no ItemSource. PopulateDataModelFromDataSource and
		/// DoSubmitClicked both treat a null identity as "cannot load or save".
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected sealed override AlraLios.Enterprise.WebControls.Identity IdentityInternal
		{
			get
			{
				return ItemSource!=null ? ItemSource.Identity : null;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDefaultStringValueAttribute("IDS_PROP_EMPTY_TEXT_DEFAULT")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_EMPTY_TEXT")]
		public string EmptyText
		{
			// All the text properties follow one pattern. The getter returns the stored string, or
			// a localized default when ViewState holds no string. The setter returns early on an
			// equal value, so an unchanged assignment neither writes ViewState nor marks the
			// hierarchy stale.
			get
			{
				string text = ViewState["EmptyText"] as string;
				return text!=null ? text : GetLocalizedString("IDS_PROP_EMPTY_TEXT_DEFAULT");
			}
			set
			{
				// The comparison is made against the getter, not against the raw ViewState entry.
				// Assigning the localized default while nothing is stored is therefore a no-op as
				// well.
				if (EmptyText==value)
				{
					return;
				}
				// Storing null clears the override in effect, because the getter maps a null entry
				// back to the localized default.
				ViewState["EmptyText"] = value;
				IsControlHierarchyStale = true;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDefaultStringValueAttribute("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_USER_LOGGED_OFF_TEXT")]
		public string LoggedOffText
		{
			get
			{
				string text = ViewState["LoggedOffText"] as string;
				return text!=null ? text : GetLocalizedString("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT");
			}
			set
			{
				if (LoggedOffText==value)
				{
					return;
				}
				ViewState["LoggedOffText"] = value;
				IsControlHierarchyStale = true;
			}
		}

		[AlraLios.Enterprise.LocalizedDefaultStringValueAttribute("IDS_PROP_NOT_SCHEDULABLE_TEXT_DEFAULT")]
		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_NOT_SCHEDULABLE_TEXT")]
		public string CannotScheduleText
		{
			get
			{
				string text = ViewState["CannotScheduleText"] as string;
				return text!=null ? text : GetLocalizedString("IDS_PROP_NOT_SCHEDULABLE_TEXT_DEFAULT");
			}
			set
			{
				if (CannotScheduleText==value)
				{
					return;
				}
				ViewState["CannotScheduleText"] = value;
				IsControlHierarchyStale = true;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public System.Collections.IList Schedules
		{
			get
			{
				return AllDropDownListOptions;
			}
		}

		private System.Collections.IList AllDropDownListOptions
		{
			get
			{
				// The list is built once per control instance and its order matters. When
				// VisibleSchedules is the localized "all" text, SelectedDropDownListOptions copies
				// it in this order, so Now becomes the fallback first option.
				if (_allDropDownListOptions==null)
				{
					_allDropDownListOptions = new System.Collections.ArrayList();
					_allDropDownListOptions.Add(AlraLios.Enterprise.WebControls.ScheduleType.Now);
					_allDropDownListOptions.Add(AlraLios.Enterprise.WebControls.ScheduleType.Once);
					_allDropDownListOptions.Add(AlraLios.Enterprise.WebControls.ScheduleType.Hourly);
					_allDropDownListOptions.Add(AlraLios.Enterprise.WebControls.ScheduleType.Daily);
					_allDropDownListOptions.Add(AlraLios.Enterprise.WebControls.ScheduleType.Weekly);
					_allDropDownListOptions.Add(AlraLios.Enterprise.WebControls.ScheduleType.Monthly);
					_allDropDownListOptions.Add(AlraLios.Enterprise.WebControls.ScheduleType.Calendar);
				}
				return _allDropDownListOptions;
			}
		}

		[System.ComponentModel.EditorAttribute(typeof (AlraLios.Enterprise.WebControls.Design.DropDownListOptionsEditor), typeof (System.Drawing.Design.UITypeEditor))]
		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
		[AlraLios.Enterprise.LocalizedDefaultStringValueAttribute("IDS_ALL")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_VISIBLE_SCHEDULES")]
		public string VisibleSchedules
		{
			get
			{
				string text = ViewState["VisibleSchedules"] as string;
				return text!=null ? text : GetLocalizedString("IDS_ALL");
			}
			set
			{
				if (VisibleSchedules==value)
				{
					return;
				}
				ViewState["VisibleSchedules"] = value;
				// Emptying the cached list makes SelectedDropDownListOptions parse the new value
				// the next time it is read.
				_selectedDropDownListOptions.Clear();
				IsControlHierarchyStale = true;
			}
		}

		private System.Collections.IList SelectedDropDownListOptions
		{
			get
			{
				// The list is rebuilt lazily from VisibleSchedules whenever it is empty. The
				// VisibleSchedules setter and view-state loading clear it to force a rebuild.
				if (_selectedDropDownListOptions.Count==0)
				{
					string visibleSchedules = VisibleSchedules;
					string localizedString = GetLocalizedString("IDS_ALL");
					// This is an exact, case-sensitive comparison with the localized text of the
					// current UI culture. Anything that differs even slightly is treated as a name
					// list.
					if (visibleSchedules==localizedString)
					{
						foreach (AlraLios.Enterprise.WebControls.ScheduleType item in (System.Collections.IEnumerable) AllDropDownListOptions)
						{
							_selectedDropDownListOptions.Add(item);
						}
					}
					else
					{
						// Any value other than the localized "all" text must be a comma list of
						// ScheduleType names. Enum.Parse throws on an unknown name.
						string[] names = visibleSchedules.Split(new char[1] {','});
						// For example, "Daily, Weekly" splits into "Daily" and " Weekly", and Trim
						// turns the list into [Daily, Weekly]. A trailing comma leaves an empty
						// name, which Enum.Parse also rejects. Names are matched case-sensitively.
						foreach (string name in names)
						{
							_selectedDropDownListOptions.Add(System.Enum.Parse(typeof (AlraLios.Enterprise.WebControls.ScheduleType), name.Trim()));
						}
					}
				}
				return _selectedDropDownListOptions;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[System.ComponentModel.DefaultValueAttribute(AlraLios.Enterprise.WebControls.ScheduleType.Now)]
		[System.ComponentModel.TypeConverterAttribute(typeof (AlraLios.Enterprise.WebControls.Design.DefaultDropDownListItemConverter))]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_DEFAULT_SCHEDULE_TYPE")]
		public AlraLios.Enterprise.WebControls.ScheduleType SelectedSchedule
		{
			// The list cannot be empty when indexed here: the "all" branch adds seven entries, and
			// any name list yields at least one entry or throws while parsing.
			get
			{
				// A selection not among the visible options falls back to the first visible
				// option.
				if (SelectedDropDownListOptions.IndexOf(_selectedSchedule)<0)
				{
					// The getter writes the fallback back into the field. For example, a
					// VisibleSchedules of "Daily,Weekly" with the field still at Now makes every
					// later read return Daily.
					_selectedSchedule = (AlraLios.Enterprise.WebControls.ScheduleType) SelectedDropDownListOptions[0];
				}
				return _selectedSchedule;
			}
			set
			{
				// An unoffered value is not rejected but replaced by the first visible option, so
				// the field always holds an offered type after a set.
				if (SelectedDropDownListOptions.IndexOf(value)>=0)
				{
					_selectedSchedule = value;
				}
				else
				{
					_selectedSchedule = (AlraLios.Enterprise.WebControls.ScheduleType) SelectedDropDownListOptions[0];
				}
			}
		}

		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_SELECTED_SCHEDULE_TYPE")]
		[System.ComponentModel.TypeConverterAttribute(typeof (AlraLios.Enterprise.WebControls.Design.DefaultDropDownListItemConverter))]
		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[System.ComponentModel.DefaultValueAttribute(AlraLios.Enterprise.WebControls.ScheduleType.Now)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public AlraLios.Enterprise.WebControls.ScheduleType SelectedType
		{
			get
			{
				return DefaultScheduleType;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_BUTTONPROPS_DESCRIPTION")]
		public AlraLios.Enterprise.WebControls.SubmitButtonProps SubmitButton
		{
			get
			{
				// The button settings object is created once per control instance on first read.
				// It is given this control, the property name "SubmitButton" and the Notify
				// method.
				if (_submitButtonProps==null)
				{
					_submitButtonProps = new AlraLios.Enterprise.WebControls.SubmitButtonProps(this, "SubmitButton", this.Notify);
				}
				return _submitButtonProps;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_LABEL_ALIGNMENT")]
		[System.ComponentModel.DefaultValueAttribute(DEFAULT_LABEL_ALIGNMENT)]
		public System.Web.UI.WebControls.HorizontalAlign LabelAlignment
		{
			get
			{
				// The alignment is held in a field, not in ViewState, so a value set during one
				// request is not carried to the next.
				return _labelAlignment;
			}
			set
			{
				if (LabelAlignment==value)
				{
					return;
				}
				_labelAlignment = value;
				IsControlHierarchyStale = true;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_SCHEDULE_OPTION_TEXT")]
		[AlraLios.Enterprise.LocalizedDefaultStringValueAttribute("IDS_RUN_REPORT")]
		public string ScheduleOptionText
		{
			get
			{
				// The ViewState key is "ScheduleOptionLabelText", not the property name. The
				// getter and setter must use the same key. The Frequency, Start and End texts
				// follow the same "...LabelText" naming.
				string text = ViewState["ScheduleOptionLabelText"] as string;
				return text!=null ? text : GetLocalizedString("IDS_RUN_REPORT");
			}
			set
			{
				if (ScheduleOptionText==value)
				{
					return;
				}
				ViewState["ScheduleOptionLabelText"] = value;
				IsControlHierarchyStale = true;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_FREQUENCY_TEXT")]
		[AlraLios.Enterprise.LocalizedDefaultStringValueAttribute("IDS_FREQUENCY")]
		public string FrequencyText
		{
			get
			{
				string text = ViewState["FrequencyLabelText"] as string;
				return text!=null ? text : GetLocalizedString("IDS_FREQUENCY");
			}
			set
			{
				if (FrequencyText==value)
				{
					return;
				}
				ViewState["FrequencyLabelText"] = value;
				IsControlHierarchyStale = true;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_START_TEXT")]
		[AlraLios.Enterprise.LocalizedDefaultStringValueAttribute("IDS_START_TIME")]
		public string StartText
		{
			get
			{
				string text = ViewState["StartLabelText"] as string;
				return text!=null ? text : GetLocalizedString("IDS_START_TIME");
			}
			set
			{
				if (StartText==value)
				{
					return;
				}
				ViewState["StartLabelText"] = value;
				IsControlHierarchyStale = true;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_END_TEXT")]
		[AlraLios.Enterprise.LocalizedDefaultStringValueAttribute("IDS_END_TIME")]
		public string EndText
		{
			get
			{
				string text = ViewState["EndLabelText"] as string;
				return text!=null ? text : GetLocalizedString("IDS_END_TIME");
			}
			set
			{
				if (EndText==value)
				{
					return;
				}
				ViewState["EndLabelText"] = value;
				IsControlHierarchyStale = true;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_SHOW_CALENDARS")]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool ShowCalendars
		{
			get
			{
				object item = ViewState["ShowCalendars"];
				// A missing entry means true. A stored value must be a boxed bool, because the
				// cast unboxes it directly.
				return item!=null ? (bool) item : true;
			}
			set
			{
				if (ShowCalendars==value)
				{
					return;
				}
				ViewState["ShowCalendars"] = value;
				IsControlHierarchyStale = true;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_SHOW_ENDTIME")]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool ShowEndTime
		{
			get
			{
				object item = ViewState["ShowEndTime"];
				// ShowEndTime decides whether the end date is read from the post, whether the
				// end-before-start validator is built, and whether a calendar save uses
				// EndDateTime or start plus ten years.
				return item!=null ? (bool) item : true;
			}
			set
			{
				if (ShowEndTime==value)
				{
					return;
				}
				ViewState["ShowEndTime"] = value;
				IsControlHierarchyStale = true;
			}
		}

		[AlraLios.Enterprise.LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE")]
		[AlraLios.Enterprise.LocalizedDescriptionAttribute("IDS_PROP_SHOWMONTHLYOPTIONS")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public AlraLios.Enterprise.WebControls.MonthlyProps ShowMonthlyOptions
		{
			get
			{
				// ResetDataModel reads these flags to choose which monthly option starts selected.
				if (_monthlyProps==null)
				{
					_monthlyProps = new AlraLios.Enterprise.WebControls.MonthlyProps(this, "ShowMonthlyOptions", this.Notify);
				}
				return _monthlyProps;
			}
		}

		private AlraLios.Enterprise.WebControls.RecurringUIGenerator UIGenerator
		{
			get
			{
				// There is one generator per control. Every caller tests the generator's
				// individual controls for null before reading them and skips that part of the
				// model when a control is absent.
				if (_uiGenerator==null)
				{
					_uiGenerator = new AlraLios.Enterprise.WebControls.RecurringUIGenerator();
				}
				return _uiGenerator;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AlraLios.Enterprise.WebControls.ScheduleType DefaultScheduleType
		{
			get
			{
				// There are three cases. With nothing stored, it yields SelectedSchedule. A stored
				// type that is offered is returned as is. A stored type that is hidden yields the
				// first offered option, for example a stored Hourly with VisibleSchedules
				// "Daily,Weekly" returns Daily. The getter never rewrites ViewState.
				object typeValue = ViewState["DefaultScheduleType"];
				if (typeValue==null)
				{
					return SelectedSchedule;
				}
				else if (SelectedDropDownListOptions.Contains(typeValue))
				{
					return (AlraLios.Enterprise.WebControls.ScheduleType) typeValue;
				}
				else
				{
					return (AlraLios.Enterprise.WebControls.ScheduleType) SelectedDropDownListOptions[0];
				}
			}
			set
			{
				// Equals on the enum value compares against the boxed entry by value. A missing
				// entry compares unequal, so the first assignment is always stored.
				if (value.Equals(ViewState["DefaultScheduleType"]))
				{
					return;
				}
				ViewState["DefaultScheduleType"] = value;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public System.DateTime StartDateTime
		{
			get
			{
				// With nothing stored, every read returns the current time, so two reads can
				// differ slightly. ResetDataModel stores an explicit value to fix the start.
				object item = ViewState["StartDateTime"];
				return item!=null ? (System.DateTime) item : System.DateTime.Now;
			}
			set
			{
				if (StartDateTime==value)
				{
					return;
				}
				ViewState["StartDateTime"] = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime EndDateTime
		{
			get
			{
				object item = ViewState["EndDateTime"];
				// The default end is ten years after the start.
				return item!=null ? (System.DateTime) item : StartDateTime.AddYears(10);
			}
			set
			{
				if (EndDateTime==value)
				{
					return;
				}
				ViewState["EndDateTime"] = value;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string Hours
		{
			get
			{
				string text = ViewState["Hours"] as string;
				// The hour interval stays as text until updateSchedulingInfo converts it with
				// Convert.ToInt16.
				return text!=null ? text : DEFAULT_HOURS;
			}
			set
			{
				if (Hours==value)
				{
					return;
				}
				ViewState["Hours"] = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string Minutes
		{
			get
			{
				string text = ViewState["Minutes"] as string;
				return text!=null ? text : DEFAULT_MINUTES;
			}
			set
			{
				if (Minutes==value)
				{
					return;
				}
				ViewState["Minutes"] = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string Days
		{
			get
			{
				string text = ViewState["Days"] as string;
				return text!=null ? text : DEFAULT_DAYS;
			}
			set
			{
				if (Days==value)
				{
					return;
				}
				ViewState["Days"] = value;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public System.Collections.BitArray WeeklyWeekDays
		{
			get
			{
				// The default array is stored in ViewState on first read. Callers change the
				// returned BitArray in place with Set rather than assigning a new one.
				object item = ViewState["WeeklyWeekDays"];
				if (item==null)
				{
					// The default weekly set has only index 0, SUNDAY_INDEX, ticked.
					bool[] flags = new bool[7];
					flags[0] = true;
					item = new System.Collections.BitArray(flags);
					ViewState["WeeklyWeekDays"] = item;
				}
				return (System.Collections.BitArray) item;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public System.Collections.BitArray MonthlyType
		{
			// The four bits are addressed by the MONTHLY_* constants. Post-back, reset and load
			// each clear all four bits and then set one.
			get
			{
				object item = ViewState["MonthlyType"];
				if (item==null)
				{
					// All four monthly flags start true. ResetDataModel narrows them to one.
					item = new System.Collections.BitArray(new bool[4] {true, true, true, true});
					ViewState["MonthlyType"] = item;
				}
				return (System.Collections.BitArray) item;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string Months
		{
			get
			{
				string text = ViewState["Months"] as string;
				return text!=null ? text : DEFAULT_MONTHS;
			}
			set
			{
				if (Months==value)
				{
					return;
				}
				ViewState["Months"] = value;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string NthDay
		{
			get
			{
				string text = ViewState["NthDay"] as string;
				return text!=null ? text : DEFAULT_NTHDAY;
			}
			set
			{
				if (NthDay==value)
				{
					return;
				}
				ViewState["NthDay"] = value;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string Week
		{
			get
			{
				string text = ViewState["Week"] as string;
				return text!=null ? text : DEFAULT_WEEK;
			}
			set
			{
				if (Week==value)
				{
					return;
				}
				ViewState["Week"] = value;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public AlraLios.Enterprise.CeDayOfWeek WeekDay
		{
			get
			{
				object item = ViewState["WeekDay"];
				// With nothing stored, the weekday is DEFAULT_WEEKDAY, which is Monday.
				return item!=null ? (AlraLios.Enterprise.CeDayOfWeek) item : DEFAULT_WEEKDAY;
			}
			set
			{
				if (WeekDay==value)
				{
					return;
				}
				ViewState["WeekDay"] = value;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public int CalendarTemplate
		{
			get
			{
				object item = ViewState["CalendarTemplate"];
				// A value of 0 means no calendar template is chosen. updateSchedulingInfo then
				// leaves the item's schedule untouched for the Calendar type.
				return item!=null ? (int) item : 0;
			}
			set
			{
				if (CalendarTemplate==value)
				{
					return;
				}
				ViewState["CalendarTemplate"] = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool HasCalendars
		{
			get
			{
				object item = ViewState["HasCalendars"];
				return item!=null ? (bool) item : false;
			}
			set
			{
				if (HasCalendars==value)
				{
					return;
				}
				ViewState["HasCalendars"] = value;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public int CalendarStartYear
		{
			get
			{
				object item = ViewState["CalendarStartYear"];
				// This defaults to the current year. The previous and next year buttons move it by
				// one, and a change of calendar resets it.
				return item!=null ? (int) item : System.DateTime.Today.Year;
			}
			set
			{
				if (CalendarStartYear==value)
				{
					return;
				}
				ViewState["CalendarStartYear"] = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int CalendarStartMonth
		{
			get
			{
				object item = ViewState["CalendarStartMonth"];
				return item!=null ? (int) item : System.DateTime.Today.Month;
			}
			set
			{
				if (CalendarStartMonth==value)
				{
					return;
				}
				ViewState["CalendarStartMonth"] = value;
			}
		}

		/// <summary>
		/// The trace switch is named after the type's full name, so it can be enabled by that name
		/// in configuration. _traceCategory wraps the switch's display name in parentheses.
		/// </summary>
		private static readonly System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch(typeof (AlraLios.Enterprise.WebControls.Schedule).FullName, "traces Business Objects Schedule web control");
		private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);

		/// <summary>
		/// These are bit positions in the seven-bit WeeklyWeekDays array, with Sunday at 0. The
		/// load and save code maps each one to the CeDayOfWeek member of the same day name.
		/// </summary>
		internal static int SUNDAY_INDEX = 0;
		internal static int MONDAY_INDEX = 1;
		internal static int TUESDAY_INDEX = 2;
		internal static int WEDNESDAY_INDEX = 3;
		internal static int THURSDAY_INDEX = 4;
		internal static int FRIDAY_INDEX = 5;
		internal static int SATURDAY_INDEX = 6;
		/// <summary>
		/// These are bit positions in MonthlyType. Their order 0 to 3 is also the priority order
		/// that reset, post-back and save use when choosing a single monthly form.
		/// </summary>
		internal static int MONTHLY_MONTHS_INDEX = 0;
		internal static int MONTHLY_NTHDAY_INDEX = 1;
		internal static int MONTHLY_LASTDAY_INDEX = 2;
		internal static int MONTHLY_WEEKDAY_INDEX = 3;
		private static readonly AlraLios.Enterprise.CeDayOfWeek DEFAULT_WEEKDAY = AlraLios.Enterprise.CeDayOfWeek.ceDayMonday;

		/// <summary>
		/// The validator is created in CreateControlHierarchyFromDataModel and is read by Render to
		/// place it beside the end date.
		/// </summary>
		private System.Web.UI.WebControls.CustomValidator _dtCustomValidator = null;
		private AlraLios.Enterprise.WebControls.IItemSource _itemSource = null;
		private AlraLios.Enterprise.WebControls.RecurringUIGenerator _uiGenerator = null;
		private AlraLios.Enterprise.WebControls.SubmitButtonProps _submitButtonProps = null;
		private AlraLios.Enterprise.WebControls.MonthlyProps _monthlyProps = null;
		private System.Web.UI.WebControls.HorizontalAlign _labelAlignment = DEFAULT_LABEL_ALIGNMENT;
		/// <summary>
		/// The list starts empty. An empty list is the signal for SelectedDropDownListOptions to
		/// rebuild from VisibleSchedules.
		/// </summary>
		private System.Collections.IList _selectedDropDownListOptions = new System.Collections.ArrayList();
		private System.Collections.IList _allDropDownListOptions = null;

		/// <summary>
		/// The initial value is Now, but the SelectedSchedule getter coerces it to an offered
		/// option before it is returned.
		/// </summary>
		private AlraLios.Enterprise.WebControls.ScheduleType _selectedSchedule = AlraLios.Enterprise.WebControls.ScheduleType.Now;

		public Schedule()
			: base()
		{
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override void PopulateDataModelFromViewState()
		{
			// After the base class restores view state, VisibleSchedules may hold a different
			// value than the one the cached list was built from. Clearing the list forces a
			// re-parse.
			base.PopulateDataModelFromViewState();
			_selectedDropDownListOptions.Clear();
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal override bool PopulateDataModelFromPostData(System.Collections.Specialized.NameValueCollection postData)
		{
			// The base result is returned unchanged at the end, and this method only adds the
			// schedule-specific reads.
			bool hasPostData = base.PopulateDataModelFromPostData(postData);
			// The type is read first because every later branch depends on DefaultScheduleType.
			// The setter stores even a hidden type, and the getter then maps it to the first
			// offered option.
			if (UIGenerator.WhenDropDownList!=null)
			{
				string selectedType = postData[((System.Web.UI.Control) UIGenerator.WhenDropDownList).UniqueID];
				// The drop-down posts the enum name, and Enum.Parse turns it back into
				// ScheduleType. A missing or unknown value throws here.
				DefaultScheduleType = (AlraLios.Enterprise.WebControls.ScheduleType) System.Enum.Parse(typeof (AlraLios.Enterprise.WebControls.ScheduleType), selectedType);
			}
			// Now has no start time, and Calendar reads its start in its own branch below. For
			// every other type the start and end are taken from the posted date controls.
			if (DefaultScheduleType!=AlraLios.Enterprise.WebControls.ScheduleType.Now && DefaultScheduleType!=AlraLios.Enterprise.WebControls.ScheduleType.Calendar && UIGenerator.StartDateTimeControl!=null)
			{
				// The date control parses its own posted fields before its Value is copied.
				// Reading Value first would give the value from before this post.
				UIGenerator.StartDateTimeControl.PopulateDataModelFromPostData(postData);
				StartDateTime = UIGenerator.StartDateTimeControl.Value;
				if (ShowEndTime && UIGenerator.ExpiryDateTimeControl!=null)
				{
					UIGenerator.ExpiryDateTimeControl.PopulateDataModelFromPostData(postData);
					EndDateTime = UIGenerator.ExpiryDateTimeControl.Value;
				}
				else
				{
					// With the end field hidden, the end is fixed at ten years after the start,
					// the same default EndDateTime's getter uses.
					EndDateTime = StartDateTime.AddYears(10);
				}
			}
			// Only the branch for the newly posted type runs. Frequency values for the other types
			// keep what ViewState already held.
			if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Hourly && UIGenerator.HourlyFrequencyControl!=null)
			{
				UIGenerator.HourlyFrequencyControl.PopulateDataModelFromPostData(postData);
				Hours = UIGenerator.HourlyFrequencyControl.Hours;
				Minutes = UIGenerator.HourlyFrequencyControl.Minutes;
			}
			else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Daily && UIGenerator.DailyFrequencyControl!=null)
			{
				// Days is copied as the text the control parsed and is not validated as a number
				// until saving.
				UIGenerator.DailyFrequencyControl.PopulateDataModelFromPostData(postData);
				Days = UIGenerator.DailyFrequencyControl.Days;
			}
			else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Weekly && UIGenerator.MondayCheckBox!=null)
			{
				// Every day is cleared before the ticked ones are set again. Unchecked boxes are
				// absent from the post data, so without this clear a day unticked by the user
				// would stay set.
				for (int dayIndex = 0; dayIndex<WeeklyWeekDays.Count; dayIndex++)
				{
					WeeklyWeekDays.Set(dayIndex, false);
				}
				// A checkbox counts as ticked when its UniqueID is present in the post data at
				// all; its value is not read.
				if (postData[((System.Web.UI.Control) UIGenerator.MondayCheckBox).UniqueID]!=null)
				{
					WeeklyWeekDays.Set(MONDAY_INDEX, true);
				}
				if (postData[((System.Web.UI.Control) UIGenerator.TuesdayCheckBox).UniqueID]!=null)
				{
					WeeklyWeekDays.Set(TUESDAY_INDEX, true);
				}
				if (postData[((System.Web.UI.Control) UIGenerator.WednesdayCheckBox).UniqueID]!=null)
				{
					WeeklyWeekDays.Set(WEDNESDAY_INDEX, true);
				}
				if (postData[((System.Web.UI.Control) UIGenerator.ThursdayCheckBox).UniqueID]!=null)
				{
					WeeklyWeekDays.Set(THURSDAY_INDEX, true);
				}
				if (postData[((System.Web.UI.Control) UIGenerator.FridayCheckBox).UniqueID]!=null)
				{
					WeeklyWeekDays.Set(FRIDAY_INDEX, true);
				}
				if (postData[((System.Web.UI.Control) UIGenerator.SaturdayCheckBox).UniqueID]!=null)
				{
					WeeklyWeekDays.Set(SATURDAY_INDEX, true);
				}
				if (postData[((System.Web.UI.Control) UIGenerator.SundayCheckBox).UniqueID]!=null)
				{
					WeeklyWeekDays.Set(SUNDAY_INDEX, true);
				}
			}
			else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Monthly && UIGenerator.MonthlyFrequencyControl!=null)
			{
				// The control parses the posted radio choice and inputs first, because the flags
				// tested below come from that parse. For example, if both MonthlyMonthOfYear and
				// MonthlyDayOfMonth were true, only the months bit and Months would be kept.
				UIGenerator.MonthlyFrequencyControl.PopulateDataModelFromPostData(postData);
				// Only one monthly form is kept. All bits are cleared, then the first chosen
				// option, in the order tested below, is set.
				for (int typeIndex = 0; typeIndex<MonthlyType.Count; typeIndex++)
				{
					MonthlyType.Set(typeIndex, false);
				}
				if (UIGenerator.MonthlyFrequencyControl.MonthlyMonthOfYear)
				{
					MonthlyType.Set(MONTHLY_MONTHS_INDEX, true);
					Months = UIGenerator.MonthlyFrequencyControl.Months;
				}
				else if (UIGenerator.MonthlyFrequencyControl.MonthlyDayOfMonth)
				{
					MonthlyType.Set(MONTHLY_NTHDAY_INDEX, true);
					NthDay = UIGenerator.MonthlyFrequencyControl.NthDay;
				}
				else if (UIGenerator.MonthlyFrequencyControl.MonthlyLastDayOfMonth)
				{
					MonthlyType.Set(MONTHLY_LASTDAY_INDEX, true);
				}
				else if (UIGenerator.MonthlyFrequencyControl.MonthlyDayOfWeek)
				{
					MonthlyType.Set(MONTHLY_WEEKDAY_INDEX, true);
					Week = UIGenerator.MonthlyFrequencyControl.Week;
					WeekDay = UIGenerator.MonthlyFrequencyControl.WeekDay;
				}
			}
			else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Calendar && UIGenerator.CalendarListBox!=null && UIGenerator.StartDateTimeControl!=null)
			{
				// The posted value of the calendar list box is looked up by its UniqueID.
				string value = postData[((System.Web.UI.Control) UIGenerator.CalendarListBox).UniqueID];
				if (value!=null)
				{
					// Convert.ToInt32 throws if the posted calendar value is not an integer. An
					// absent value resets the template to 0, which updateSchedulingInfo treats as
					// "nothing to save".
					CalendarTemplate = System.Convert.ToInt32(value);
					// Calendar schedules take their start and end only when a calendar value was
					// posted. When it is absent, the dates keep their ViewState values.
					UIGenerator.StartDateTimeControl.PopulateDataModelFromPostData(postData);
					StartDateTime = UIGenerator.StartDateTimeControl.Value;
					if (ShowEndTime && UIGenerator.ExpiryDateTimeControl!=null)
					{
						UIGenerator.ExpiryDateTimeControl.PopulateDataModelFromPostData(postData);
						EndDateTime = UIGenerator.ExpiryDateTimeControl.Value;
					}
					else
					{
						EndDateTime = StartDateTime.AddYears(10);
					}
				}
				else
				{
					CalendarTemplate = 0;
				}
			}
			// Any state other than a usable calendar selection clears the template and
			// HasCalendars, so stale calendar data from an earlier post never carries over.
			if (DefaultScheduleType!=AlraLios.Enterprise.WebControls.ScheduleType.Calendar || UIGenerator.CalendarListBox==null || UIGenerator.StartDateTimeControl==null)
			{
				CalendarTemplate = 0;
				HasCalendars = false;
			}
			// the options are shown again as the data model now holds them (the monthly radio
			// buttons keep the posted choice)
			IsControlHierarchyStale = true;
			return hasPostData;
		}

		/// <summary>
		/// This is shared by the data-source load and the design-time path, so both start from the
		/// same reset model with the page-level type selected.
		/// </summary>
		private void populateDefault()
		{
			// The page-level SelectedSchedule becomes the starting type. The item's stored
			// schedule may override it later.
			DefaultScheduleType = SelectedSchedule;
			ResetDataModel();
		}

		private void PopulateDataModelFromEnterpriseItems()
		{
			// The cast relies on the caller having checked that ItemSource is EnterpriseItems.
			AlraLios.Enterprise.InfoObjects infoObjects = ((AlraLios.Enterprise.WebControls.EnterpriseItems) ItemSource).InfoObjects;
			// A null collection and an empty one both give the empty-text message.
			if (infoObjects==null || infoObjects.Count<=0)
			{
				// For several items only emptiness and whether they can be scheduled are checked.
				// Their stored schedules are not read, so the defaults remain.
				IsMessageUI = true;
				MessageText = EmptyText;
				return;
			}
			// The whole collection is passed to IsSchedulable at once, not item by item.
			if (!AlraLios.Enterprise.Utils.Utilities.IsSchedulable(infoObjects))
			{
				IsMessageUI = true;
				MessageText = CannotScheduleText;
				return;
			}
		}

		private void PopulateDataModelFromEnterpriseItem()
		{
			// Every ItemSource that is not EnterpriseItems reaches this method. Anything other
			// than an EnterpriseItem makes this cast throw InvalidCastException.
			AlraLios.Enterprise.InfoObject item = ((AlraLios.Enterprise.WebControls.EnterpriseItem) ItemSource).InfoObject;
			if (item==null)
			{
				IsMessageUI = true;
				MessageText = EmptyText;
				return;
			}
			if (!AlraLios.Enterprise.Utils.Utilities.IsSchedulable(item))
			{
				IsMessageUI = true;
				MessageText = CannotScheduleText;
				return;
			}
			// The using block disposes the SchedulingInfo once the stored type has been mapped.
			using (AlraLios.Enterprise.SchedulingInfo schedulingInfo = item.SchedulingInfo)
			{
				// This maps the stored type to a UI type. A Once schedule with RightNow maps to
				// Now, and one without maps to Once. A stored type not listed leaves
				// DefaultScheduleType as populateDefault set it.
				switch (schedulingInfo.Type)
				{
					case AlraLios.Enterprise.CeScheduleType.ceScheduleTypeOnce:
					{
						DefaultScheduleType = schedulingInfo.RightNow ? AlraLios.Enterprise.WebControls.ScheduleType.Now : AlraLios.Enterprise.WebControls.ScheduleType.Once;
						break;
					}
					case AlraLios.Enterprise.CeScheduleType.ceScheduleTypeHourly:
					{
						DefaultScheduleType = AlraLios.Enterprise.WebControls.ScheduleType.Hourly;
						break;
					}
					case AlraLios.Enterprise.CeScheduleType.ceScheduleTypeDaily:
					{
						DefaultScheduleType = AlraLios.Enterprise.WebControls.ScheduleType.Daily;
						break;
					}
					// For example, one run day with WeekNumber 2 maps to Monthly, while Monday and
					// Friday run days, a count of 2, map to Weekly.
					case AlraLios.Enterprise.CeScheduleType.ceScheduleTypeCalendar:
					{
						using (AlraLios.Enterprise.CalendarDays calendarDays = schedulingInfo.CalendarRunDays)
						{
							bool isMonthly = false;
							if (calendarDays.Count==1)
							{
								// The calendar day collection is indexed from 1, not 0. A single
								// run day with a non-zero week number is read as "weekday N of the
								// month" (Monthly). Anything else, including zero or several days,
								// is read as Weekly.
								using (AlraLios.Enterprise.CalendarDay calendarDay = calendarDays[1] as AlraLios.Enterprise.CalendarDay)
								{
									// WeekNumber is 0 for plain weekly run days, as written by
									// updateSchedulingInfo, and the week index for the monthly
									// weekday form.
									isMonthly = calendarDay.WeekNumber!=0;
								}
							}
							DefaultScheduleType = isMonthly ? AlraLios.Enterprise.WebControls.ScheduleType.Monthly : AlraLios.Enterprise.WebControls.ScheduleType.Weekly;
						}
						break;
					}
					// Three stored types collapse to Monthly. UpdateDataModelFromInfoObject later
					// chooses the monthly bit from schedulingInfo.Type.
					case AlraLios.Enterprise.CeScheduleType.ceScheduleTypeMonthly:
					case AlraLios.Enterprise.CeScheduleType.ceScheduleTypeNthDay:
					case AlraLios.Enterprise.CeScheduleType.ceScheduleTypeLastDay:
					{
						DefaultScheduleType = AlraLios.Enterprise.WebControls.ScheduleType.Monthly;
						break;
					}
					case AlraLios.Enterprise.CeScheduleType.ceScheduleTypeCalendarTemplate:
					{
						DefaultScheduleType = AlraLios.Enterprise.WebControls.ScheduleType.Calendar;
						break;
					}
					case AlraLios.Enterprise.CeScheduleType.ceScheduleType1stMonday:
					{
						DefaultScheduleType = AlraLios.Enterprise.WebControls.ScheduleType.Monthly;
						break;
					}
					case AlraLios.Enterprise.CeScheduleType.ceScheduleTypeWeekly:
					{
						DefaultScheduleType = AlraLios.Enterprise.WebControls.ScheduleType.Weekly;
						break;
					}
				}
			}
			// If the stored schedule type is hidden by VisibleSchedules, the data model keeps the
			// defaults from populateDefault and the stored details are not loaded.
			// DefaultScheduleType's getter then maps the hidden type to the first visible option.
			if (!SelectedDropDownListOptions.Contains(ViewState["DefaultScheduleType"]))
			{
				return;
			}
			// the stored type's frequency controls, which a post back has from the page's FindControl, are made on a first load too
			EnsureChildControls();
			// This overwrites only the fields that belong to the stored type. The rest keep their
			// reset defaults.
			UpdateDataModelFromInfoObject(item);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override void PopulateDataModelFromDataSource()
		{
			// Messages are checked in order: missing item source, then missing identity, then
			// logged-off user. The first one that applies is shown.
			base.PopulateDataModelFromDataSource();
			if (ItemSource==null)
			{
				IsMessageUI = true;
				// The message names this control's ID so that the page author can find which
				// Schedule lacks a source.
				MessageText = string.Format(GetLocalizedString("IDS_ITEM_SOURCE_MISSING_FORMAT"), this.ID);
				return;
			}
			if (IdentityInternal==null)
			{
				IsMessageUI = true;
				// This time the message names the ItemSource's ID, because the identity belongs to
				// the source.
				MessageText = string.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ItemSource.ID);
				return;
			}
			if (!IdentityInternal.IsLoggedOnAuto)
			{
				IsMessageUI = true;
				MessageText = LoggedOffText;
				return;
			}
			// Defaults are set first so that every field not read from the item still holds a
			// value. Single-item loading only overwrites the fields that apply to the stored type.
			populateDefault();
			// Any source that is not EnterpriseItems is treated as a single EnterpriseItem.
			if (ItemSource is AlraLios.Enterprise.WebControls.EnterpriseItems)
			{
				PopulateDataModelFromEnterpriseItems();
			}
			else
			{
				PopulateDataModelFromEnterpriseItem();
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override void PopulateDataModelForDesignTime()
		{
			// Design time loads no item. It only shows the defaults for the page-level
			// SelectedSchedule.
			populateDefault();
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override System.Collections.IList CreateControlHierarchyFromDataModel()
		{
			// The base list is returned as is for message UI. No generator controls or validator
			// are created then, and Render takes the base path.
			IList controls = base.CreateControlHierarchyFromDataModel();
			if (IsMessageUI)
			{
				return controls;
			}
			// The generator adds its controls to the list. Event handlers are attached afterwards
			// to the controls it has just made.
			UIGenerator.CreateControlHierarchy(this, controls);
			if (UIGenerator.WhenDropDownList!=null)
			{
				((System.Web.UI.WebControls.ListControl)UIGenerator.WhenDropDownList).SelectedIndexChanged += new System.EventHandler(WhenDropDownList_SelectedIndexChanged);
			}
			if (UIGenerator.CalendarListBox!=null)
			{
				((System.Web.UI.WebControls.ListControl)UIGenerator.CalendarListBox).SelectedIndexChanged += new System.EventHandler(CalendarListBox_SelectedIndexChanged);
			}
			if (UIGenerator.PrevYearLinkButton!=null)
			{
				UIGenerator.PrevYearLinkButton.Click += new System.EventHandler(PrevYearLinkButton_OnClicked);
			}
			if (UIGenerator.NextYearLinkButton!=null)
			{
				UIGenerator.NextYearLinkButton.Click += new System.EventHandler(NextYearLinkButton_OnClicked);
			}
			// The end-before-start validator is created only when both date controls exist and an
			// end time is shown. Render needs _dtCustomValidator to stay null otherwise, so it
			// draws the second date control normally.
			if (DefaultScheduleType!=AlraLios.Enterprise.WebControls.ScheduleType.Now && ShowEndTime && UIGenerator.StartDateTimeControl!=null && UIGenerator.ExpiryDateTimeControl!=null)
			{
				// The validator's "*" text marks the field. ErrorMessage starts as the
				// invalid-end-time text and is replaced in CustomValidator_ServerValidate when
				// validation fails.
				_dtCustomValidator = new System.Web.UI.WebControls.CustomValidator();
				_dtCustomValidator.Display = ValidatorDisplay.Dynamic;
				_dtCustomValidator.Text = "*";
				_dtCustomValidator.ErrorMessage = GetLocalizedString("IDS_INVALID_END_TIME");
				_dtCustomValidator.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(CustomValidator_ServerValidate);
				controls.Add(_dtCustomValidator);
			}
			return controls;
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override void RegisterClientScript()
		{
			base.RegisterClientScript();
			// The key combines the assembly name with the script key, so the weekly validation
			// script is registered once per page. The script looks up checkboxes by this.ClientID, so
			// it is built for the first Schedule control that registers it.
			string clientValidationKey = System.Reflection.Assembly.GetExecutingAssembly().FullName + AlraLios.Enterprise.WebControls.RecurringUIGenerator.WEEKLY_CLIENT_VALIDATION_SCRIPT_KEY;
			if (this.Page.IsClientScriptBlockRegistered(clientValidationKey))
			{
				return;
			}
			// Each day's checkbox is found by the client id "{ClientID}_{checkbox id}". The
			// function's (source, e) signature is the one ASP.NET client-side validators call, and
			// setting e.IsValid to false marks the check as failed.
			System.Text.StringBuilder script = new System.Text.StringBuilder();
			script.Append("<script language=\"javascript\">\n");
			script.AppendFormat("function {0}(source, e)\n", AlraLios.Enterprise.WebControls.RecurringUIGenerator.WEEKLY_CLIENT_VALIDATION_FUNCTION);
			script.Append("{\n");
			script.AppendFormat("monday_checked = document.all['{0}_{1}'].checked;\n", this.ClientID, AlraLios.Enterprise.WebControls.RecurringUIGenerator.MONDAY_CHECKBOX_ID);
			script.AppendFormat("tuesday_checked = document.all['{0}_{1}'].checked;\n", this.ClientID, AlraLios.Enterprise.WebControls.RecurringUIGenerator.TUESDAY_CHECKBOX_ID);
			script.AppendFormat("wednesday_checked = document.all['{0}_{1}'].checked;\n", this.ClientID, AlraLios.Enterprise.WebControls.RecurringUIGenerator.WEDNESDAY_CHECKBOX_ID);
			script.AppendFormat("thursday_checked = document.all['{0}_{1}'].checked;\n", this.ClientID, AlraLios.Enterprise.WebControls.RecurringUIGenerator.THURSDAY_CHECKBOX_ID);
			script.AppendFormat("friday_checked = document.all['{0}_{1}'].checked;\n", this.ClientID, AlraLios.Enterprise.WebControls.RecurringUIGenerator.FRIDAY_CHECKBOX_ID);
			script.AppendFormat("saturday_checked = document.all['{0}_{1}'].checked;\n", this.ClientID, AlraLios.Enterprise.WebControls.RecurringUIGenerator.SATURDAY_CHECKBOX_ID);
			script.AppendFormat("sunday_checked = document.all['{0}_{1}'].checked;\n", this.ClientID, AlraLios.Enterprise.WebControls.RecurringUIGenerator.SUNDAY_CHECKBOX_ID);
			script.Append("if (!monday_checked && !tuesday_checked && !wednesday_checked && \n");
			script.Append("    !thursday_checked && !friday_checked && !saturday_checked && !sunday_checked)\n");
			// The client check fails when no weekday box is ticked.
			script.Append("{e.IsValid=false;} \n");
			script.Append("}\n");
			script.Append("</script>");
			this.Page.RegisterClientScriptBlock(clientValidationKey, script.ToString());
		}

		protected override bool OnBubbleEvent(object source, System.EventArgs e)
		{
			// Commands other than Submit, and events that are not commands, are passed upward
			// through RaiseBubbleEvent, and the method returns false for them.
			bool handled = false;
			System.Web.UI.WebControls.CommandEventArgs cmdEventArgs = e as System.Web.UI.WebControls.CommandEventArgs;
			if (cmdEventArgs!=null)
			{
				string commandName = cmdEventArgs.CommandName;
				if (commandName==SUBMIT_COMMAND_NAME)
				{
					// The submit event is raised only when page validation passed. The command
					// counts as handled either way, so it does not bubble further.
					if (this.Page.IsValid)
					{
						OnSubmitClicked(e);
					}
					handled = true;
				}
			}
			if (!handled)
			{
				base.RaiseBubbleEvent(source, e);
			}
			return handled;
		}

		protected override void Render(System.Web.UI.HtmlTextWriter output)
		{
			// Render changes the thread cultures to the control's effective cultures. The finally
			// block restores them so that later controls on the same request are not affected.
			System.Globalization.CultureInfo oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Globalization.CultureInfo oldUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
			try
			{
				if (this.EffectiveCulture!=null && !this.EffectiveCulture.IsNeutralCulture)
				{
					System.Threading.Thread.CurrentThread.CurrentCulture = this.EffectiveCulture;
				}
				if (this.EffectiveUICulture!=null && !this.EffectiveUICulture.IsNeutralCulture)
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = this.EffectiveUICulture;
				}
				// zh-HK is replaced by zh-TW for rendering.
				if (System.Threading.Thread.CurrentThread.CurrentCulture.Name=="zh-HK")
				{
					System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("zh-TW");
				}
				// Message UI skips the custom layout and uses the base rendering.
				if (IsMessageUI)
				{
					base.Render(output);
					return;
				}
				// The outer span and table are opened here. The two RenderEndTag calls after the
				// loop close them in reverse order, table first.
				Renderer.AddSpanAttributes(this, output);
				output.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Span);
				Renderer.AddTableAttributes(this, output);
				output.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Table);
				// This flag marks that the first DateTimeControl, the start, has been seen. The
				// next date control is treated as the end. For example, with [drop-down, start,
				// end, validator], the start renders normally, the end gets the validator, and the
				// validator's own entry is skipped.
				bool dateControlFound = false;
				// Validators are skipped in this loop. The one date validator is written inside
				// the second date control's cell instead, just before its last closing </td>, so
				// the "*" appears next to the end time.
				foreach (System.Web.UI.Control control in this.Controls)
				{
					if (control is System.Web.UI.WebControls.CustomValidator)
					{
						continue;
					}
					else if (control is AlraLios.Enterprise.WebControls.DateTimeControl)
					{
						// When _dtCustomValidator is null, the second date control falls through
						// to a normal RenderControl.
						if (dateControlFound)
						{
							if (_dtCustomValidator != null)
							{
								// Both controls are rendered to strings so that the validator's
								// HTML can be spliced inside the end date's markup.
								string controlHtml = AlraLios.Enterprise.WebControls.Utils.WebUtils.HtmlFromControl(control);
								string validatorHtml = AlraLios.Enterprise.WebControls.Utils.WebUtils.HtmlFromControl(_dtCustomValidator);
								int closingTdIndex = controlHtml.LastIndexOf("</td>");
								// If the control's HTML has no </td>, it is written unchanged and
								// the validator is not rendered at all, since its own entry in the
								// loop is skipped.
								if (closingTdIndex>=0)
								{
									controlHtml = controlHtml.Insert(closingTdIndex, validatorHtml);
								}
								output.Write(controlHtml);
								continue;
							}
						}
						else
						{
							dateControlFound = true;
						}
					}
					control.RenderControl(output);
				}
				output.RenderEndTag();
				output.RenderEndTag();
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
				System.Threading.Thread.CurrentThread.CurrentUICulture = oldUICulture;
			}
		}

		public void Submit(AlraLios.Enterprise.WebControls.IItemSource dest)
		{
			// Saving does nothing unless the target has an identity that is logged on.
			if (dest==null || dest.Identity==null || !dest.Identity.IsLoggedOnAuto)
			{
				return;
			}
			// ApplyChanges is passed as a ChangeApplier delegate and receives each InfoObject that
			// EnterpriseItemSource.ApplyChanges hands it.
			AlraLios.Enterprise.WebControls.EnterpriseItemSource.ApplyChanges(dest, new AlraLios.Enterprise.WebControls.ChangeApplier(ApplyChanges));
		}

		private void ApplyChanges(AlraLios.Enterprise.InfoObject item)
		{
			// Items that cannot be scheduled are skipped one by one, not rejected as a group.
			if (!AlraLios.Enterprise.Utils.Utilities.IsSchedulable(item))
			{
				return;
			}
			// The using block disposes the SchedulingInfo after updateSchedulingInfo has written
			// it.
			using (AlraLios.Enterprise.SchedulingInfo schedulingInfo = item.SchedulingInfo)
			{
				updateSchedulingInfo(schedulingInfo);
			}
		}

		/// <summary>
		/// This reads back only the fields of the current type, so it must run after
		/// DefaultScheduleType is set. The Hourly and Daily branches need their frequency controls
		/// to exist, which is why EnsureChildControls runs first.
		/// </summary>
		private void UpdateDataModelFromInfoObject(AlraLios.Enterprise.InfoObject item)
		{
			using (AlraLios.Enterprise.SchedulingInfo schedulingInfo = item.SchedulingInfo)
			{
				// Now has no dates to show, and Calendar reads its own dates in its branch below.
				if (DefaultScheduleType!=AlraLios.Enterprise.WebControls.ScheduleType.Now && DefaultScheduleType!=AlraLios.Enterprise.WebControls.ScheduleType.Calendar)
				{
					StartDateTime = schedulingInfo.BeginDate;
					EndDateTime = schedulingInfo.EndDate;
				}
				if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Hourly && UIGenerator.HourlyFrequencyControl!=null)
				{
					// The stored integers become text, for example an interval of 2 hours becomes
					// "2" in Hours.
					Hours = schedulingInfo.IntervalHours.ToString();
					Minutes = schedulingInfo.IntervalMinutes.ToString();
				}
				else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Daily && UIGenerator.DailyFrequencyControl!=null)
				{
					Days = schedulingInfo.IntervalDays.ToString();
				}
				else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Weekly)
				{
					// The bits are cleared before the stored days are applied. For example, Monday
					// and Friday run days set bits 1 and 5 only.
					for (int index = 0; index<WeeklyWeekDays.Count; index++)
					{
						WeeklyWeekDays.Set(index, false);
					}
					foreach (AlraLios.Enterprise.CalendarDay calendarDay in schedulingInfo.CalendarRunDays)
					{
						switch (calendarDay.DayOfWeek)
						{
							case AlraLios.Enterprise.CeDayOfWeek.ceDayMonday:
							{
								WeeklyWeekDays.Set(MONDAY_INDEX, true);
								break;
							}
							case AlraLios.Enterprise.CeDayOfWeek.ceDayTuesday:
							{
								WeeklyWeekDays.Set(TUESDAY_INDEX, true);
								break;
							}
							case AlraLios.Enterprise.CeDayOfWeek.ceDayWednesday:
							{
								WeeklyWeekDays.Set(WEDNESDAY_INDEX, true);
								break;
							}
							case AlraLios.Enterprise.CeDayOfWeek.ceDayThursday:
							{
								WeeklyWeekDays.Set(THURSDAY_INDEX, true);
								break;
							}
							case AlraLios.Enterprise.CeDayOfWeek.ceDayFriday:
							{
								WeeklyWeekDays.Set(FRIDAY_INDEX, true);
								break;
							}
							case AlraLios.Enterprise.CeDayOfWeek.ceDaySaturday:
							{
								WeeklyWeekDays.Set(SATURDAY_INDEX, true);
								break;
							}
							case AlraLios.Enterprise.CeDayOfWeek.ceDaySunday:
							{
								WeeklyWeekDays.Set(SUNDAY_INDEX, true);
								break;
							}
							// One ceDayAll entry ticks all seven days.
							case AlraLios.Enterprise.CeDayOfWeek.ceDayAll:
							{
								for (int index = 0; index<WeeklyWeekDays.Count; index++)
								{
									WeeklyWeekDays.Set(index, true);
								}
								break;
							}
						}
					}
				}
				else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Monthly)
				{
					// If the stored type matches none of the tests below, all four monthly bits
					// stay false.
					for (int index = 0; index<MonthlyType.Count; index++)
					{
						MonthlyType.Set(index, false);
					}
					if (schedulingInfo.Type==AlraLios.Enterprise.CeScheduleType.ceScheduleTypeMonthly)
					{
						MonthlyType.Set(MONTHLY_MONTHS_INDEX, true);
						Months = schedulingInfo.IntervalMonths.ToString();
					}
					else if (schedulingInfo.Type==AlraLios.Enterprise.CeScheduleType.ceScheduleTypeNthDay)
					{
						MonthlyType.Set(MONTHLY_NTHDAY_INDEX, true);
						NthDay = schedulingInfo.IntervalNthDay.ToString();
					}
					else if (schedulingInfo.Type==AlraLios.Enterprise.CeScheduleType.ceScheduleTypeLastDay)
					{
						MonthlyType.Set(MONTHLY_LASTDAY_INDEX, true);
					}
					else if (schedulingInfo.Type==AlraLios.Enterprise.CeScheduleType.ceScheduleType1stMonday)
					{
						MonthlyType.Set(MONTHLY_WEEKDAY_INDEX, true);
						// The stored schedule for this type is not read back for its week or
						// weekday, so the form shows the defaults: week 1 and DEFAULT_WEEKDAY.
						Week = "1";
						WeekDay = DEFAULT_WEEKDAY;
					}
					else if (schedulingInfo.Type==AlraLios.Enterprise.CeScheduleType.ceScheduleTypeCalendar)
					{
						MonthlyType.Set(MONTHLY_WEEKDAY_INDEX, true);
						// Index 1 is the first entry. This relies on the Custom1 monthly form
						// holding exactly one run day, as PopulateDataModelFromEnterpriseItem
						// checked before choosing Monthly.
						using (AlraLios.Enterprise.CalendarDay calendarDay = schedulingInfo.CalendarRunDays[1] as AlraLios.Enterprise.CalendarDay)
						{
							Week = calendarDay.WeekNumber.ToString();
							WeekDay = calendarDay.DayOfWeek;
						}
					}
				}
				else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Calendar)
				{
					// EndDateTime is read only when the end field is shown. Otherwise it keeps the
					// value ResetDataModel set.
					CalendarTemplate = schedulingInfo.CalendarTemplate;
					StartDateTime = schedulingInfo.BeginDate;
					if (ShowEndTime)
					{
						EndDateTime = schedulingInfo.EndDate;
					}
				}
			}
		}

		/// <summary>
		/// This is the inverse of UpdateDataModelFromInfoObject. Weekly saves as a Calendar type
		/// with week-0 run days, and the monthly weekday form saves as a Calendar type with one run
		/// day carrying a week number.
		/// </summary>
		private void updateSchedulingInfo(AlraLios.Enterprise.SchedulingInfo scheduleInfo)
		{
			// Run-now schedules only get an end date ten years out; no begin date or interval is
			// written.
			if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Now)
			{
				scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeOnce;
				scheduleInfo.RightNow = true;
				// The end is measured from the time of saving, not from StartDateTime.
				System.DateTime now = System.DateTime.Now;
				System.DateTime endDate = now.AddYears(10);
				scheduleInfo.EndDate = endDate;
				return;
			}
			else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Calendar)
			{
				// With no calendar chosen, the item's scheduling info is left as it was.
				if (CalendarTemplate==0)
				{
					return;
				}
				// Setting the template type, template, begin and end is enough for a calendar
				// schedule. No interval fields are written.
				scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeCalendarTemplate;
				scheduleInfo.CalendarTemplate = CalendarTemplate;
				scheduleInfo.BeginDate = StartDateTime;
				// The end keeps only the date from EndDateTime and takes the time of day from
				// StartDateTime, so a calendar schedule ends at the same clock time it starts. For
				// example, start 09:30 with end date the 20th gives an end of the 20th at 09:30.
				scheduleInfo.EndDate = ShowEndTime ? new System.DateTime(EndDateTime.Year, EndDateTime.Month, EndDateTime.Day, StartDateTime.Hour, StartDateTime.Minute, StartDateTime.Second) : StartDateTime.AddYears(10);
				return;
			}
			else
			{
				// Every remaining type shares the begin and end taken from the model before its
				// own type and interval are set.
				scheduleInfo.BeginDate = StartDateTime;
				scheduleInfo.EndDate = EndDateTime;
				if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Once)
				{
					scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeOnce;
					scheduleInfo.RightNow = false;
				}
				else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Hourly)
				{
					scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeHourly;
					// Convert.ToInt16 throws on text that is not a number or is outside the Int16
					// range. The same holds for Days, Months, NthDay and Week below.
					scheduleInfo.IntervalHours = System.Convert.ToInt16(Hours);
					scheduleInfo.IntervalMinutes = System.Convert.ToInt16(Minutes);
				}
				else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Daily)
				{
					scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeDaily;
					// Days is already a string, so ToString returns the same text, which
					// Convert.ToInt16 then parses.
					scheduleInfo.IntervalDays = System.Convert.ToInt16(Days.ToString());
				}
				else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Weekly)
				{
					scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeCalendar;
					using (AlraLios.Enterprise.CalendarDays calendarDays = scheduleInfo.CalendarRunDays)
					{
						// Each ticked day adds one run day. For example, ticking Monday and Friday
						// adds two entries, and on reload a count of 2 is read back as Weekly.
						if (WeeklyWeekDays.Get(MONDAY_INDEX))
						{
							// Weekly run days use week number 0. This is what lets
							// PopulateDataModelFromEnterpriseItem tell them apart from the monthly
							// weekday form, which stores a non-zero week.
							calendarDays.Add(0, 0, 0, 0, 0, 0, AlraLios.Enterprise.CeDayOfWeek.ceDayMonday, 0);
						}
						if (WeeklyWeekDays.Get(TUESDAY_INDEX))
						{
							calendarDays.Add(0, 0, 0, 0, 0, 0, AlraLios.Enterprise.CeDayOfWeek.ceDayTuesday, 0);
						}
						if (WeeklyWeekDays.Get(WEDNESDAY_INDEX))
						{
							calendarDays.Add(0, 0, 0, 0, 0, 0, AlraLios.Enterprise.CeDayOfWeek.ceDayWednesday, 0);
						}
						if (WeeklyWeekDays.Get(THURSDAY_INDEX))
						{
							calendarDays.Add(0, 0, 0, 0, 0, 0, AlraLios.Enterprise.CeDayOfWeek.ceDayThursday, 0);
						}
						if (WeeklyWeekDays.Get(FRIDAY_INDEX))
						{
							calendarDays.Add(0, 0, 0, 0, 0, 0, AlraLios.Enterprise.CeDayOfWeek.ceDayFriday, 0);
						}
						if (WeeklyWeekDays.Get(SATURDAY_INDEX))
						{
							calendarDays.Add(0, 0, 0, 0, 0, 0, AlraLios.Enterprise.CeDayOfWeek.ceDaySaturday, 0);
						}
						if (WeeklyWeekDays.Get(SUNDAY_INDEX))
						{
							calendarDays.Add(0, 0, 0, 0, 0, 0, AlraLios.Enterprise.CeDayOfWeek.ceDaySunday, 0);
						}
					}
				}
				else if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Monthly)
				{
					if (MonthlyType.Get(MONTHLY_MONTHS_INDEX))
					{
						scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeMonthly;
						scheduleInfo.IntervalMonths = System.Convert.ToInt16(Months);
					}
					else if (MonthlyType.Get(MONTHLY_NTHDAY_INDEX))
					{
						scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeNthDay;
						scheduleInfo.IntervalNthDay = System.Convert.ToInt16(NthDay);
					}
					else if (MonthlyType.Get(MONTHLY_LASTDAY_INDEX))
					{
						scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeLastDay;
					}
					else if (MonthlyType.Get(MONTHLY_WEEKDAY_INDEX))
					{
						scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeCalendar;
						// For example, Week "3" with WeekDay Tuesday adds one run day for Tuesday
						// in week 3. On reload, a count of 1 with WeekNumber 3 is read as Monthly
						// with the weekday bit set.
						int weekIndex = System.Convert.ToInt32(Week);
						AlraLios.Enterprise.CeDayOfWeek dayIndex = WeekDay;
						using (AlraLios.Enterprise.CalendarDays calendarDays = scheduleInfo.CalendarRunDays)
						{
							calendarDays.Add(0, 0, 0, 0, 0, 0, dayIndex, weekIndex);
						}
					}
					else
					{
						// With no monthly bit set, the schedule falls back to every one month.
						scheduleInfo.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeMonthly;
						scheduleInfo.IntervalMonths = 1;
					}
				}
			}
		}

		private void ResetDataModel()
		{
			// The start is fixed first and the end is derived from it, so the end is exactly ten
			// years after the stored start.
			StartDateTime = System.DateTime.Now;
			EndDateTime = StartDateTime.AddYears(10);
			Hours = DEFAULT_HOURS;
			Minutes = DEFAULT_MINUTES;
			Days = DEFAULT_DAYS;
			for (int i = 0; i<WeeklyWeekDays.Count; i++)
			{
				// After a reset only Monday is ticked. Note that this differs from WeeklyWeekDays'
				// own first default, which sets index 0, Sunday.
				WeeklyWeekDays.Set(i, i==MONDAY_INDEX ? true : false);
			}
			Months = DEFAULT_MONTHS;
			NthDay = DEFAULT_NTHDAY;
			WeekDay = DEFAULT_WEEKDAY;
			for (int i = 0; i<MonthlyType.Count; i++)
			{
				MonthlyType.Set(i, false);
			}
			// The first monthly option that is shown becomes selected, tested in the same order as
			// the post-back and save code use.
			if (ShowMonthlyOptions.ShowMonthlyInterval)
			{
				MonthlyType.Set(MONTHLY_MONTHS_INDEX, true);
			}
			else if (ShowMonthlyOptions.ShowDayOfMonth)
			{
				MonthlyType.Set(MONTHLY_NTHDAY_INDEX, true);
			}
			else if (ShowMonthlyOptions.ShowLastDayOfMonth)
			{
				MonthlyType.Set(MONTHLY_LASTDAY_INDEX, true);
			}
			else if (ShowMonthlyOptions.ShowDayOfWeek)
			{
				MonthlyType.Set(MONTHLY_WEEKDAY_INDEX, true);
			}
			// Clearing the template means a Calendar save does nothing until a calendar is chosen
			// again.
			CalendarTemplate = 0;
		}

		private void WhenDropDownList_SelectedIndexChanged(object source, System.EventArgs e)
		{
			// Switching the schedule type throws away the values entered for the old type and
			// rebuilds the controls for the new one.
			ResetDataModel();
			// Marking the hierarchy stale makes the controls for the new type be built.
			IsControlHierarchyStale = true;
		}

		private void CalendarListBox_SelectedIndexChanged(object source, System.EventArgs e)
		{
			// Choosing another calendar moves the displayed calendar back to the current month.
			CalendarStartYear = System.DateTime.Today.Year;
			// Both year and month are reset, so the shown calendar starts at the current month.
			CalendarStartMonth = System.DateTime.Today.Month;
			IsControlHierarchyStale = true;
		}

		private void PrevYearLinkButton_OnClicked(object source, System.EventArgs e)
		{
			// Only the year moves, and the start month is kept.
			CalendarStartYear = CalendarStartYear-1;
			IsControlHierarchyStale = true;
		}

		private void NextYearLinkButton_OnClicked(object source, System.EventArgs e)
		{
			CalendarStartYear = CalendarStartYear+1;
			IsControlHierarchyStale = true;
		}

		private void CustomValidator_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs e)
		{
			// The source is the validator created in CreateControlHierarchyFromDataModel.
			System.Web.UI.WebControls.CustomValidator validator = (System.Web.UI.WebControls.CustomValidator) source;
			// Both bounds default to the same instant, so when there is no end time to check, end
			// is never before start and the check passes.
			System.DateTime startDateTime = System.DateTime.Now;
			System.DateTime endDateTime = System.DateTime.Now;
			// The conditions match the ones under which the validator was created, so the date
			// controls are present when they are read here.
			if (DefaultScheduleType!=AlraLios.Enterprise.WebControls.ScheduleType.Now && ShowEndTime && UIGenerator.StartDateTimeControl!=null && UIGenerator.ExpiryDateTimeControl!=null)
			{
				startDateTime = UIGenerator.StartDateTimeControl.Value;
				endDateTime = UIGenerator.ExpiryDateTimeControl.Value;
				if (DefaultScheduleType==AlraLios.Enterprise.WebControls.ScheduleType.Calendar)
				{
					// For calendar schedules only the dates are compared, with times cut to
					// midnight. An end on the same day as the start but at an earlier hour still
					// passes, which matches how updateSchedulingInfo rebuilds the end from the
					// start's time of day.
					startDateTime = new System.DateTime(startDateTime.Year, startDateTime.Month, startDateTime.Day, 0, 0, 0);
					endDateTime = new System.DateTime(endDateTime.Year, endDateTime.Month, endDateTime.Day, 0, 0, 0);
				}
			}
			// For example, a start on the 10th at 09:00 with an end on the 9th at 18:00 fails. For
			// a Calendar schedule, a start on the 10th at 09:00 with an end on the 10th at 08:00
			// passes, since both become midnight on the 10th.
			if (endDateTime<startDateTime)
			{
				// The error text shown on failure replaces the one set when the validator was
				// built.
				validator.ErrorMessage = GetLocalizedString("IDS_ERROR_INVALID_END_DATE");
				e.IsValid = false;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected virtual void DoSubmitClicked(System.EventArgs e)
		{
			if (IdentityInternal==null || !IdentityInternal.IsLoggedOnAuto)
			{
				return;
			}
			Submit(ItemSource);
			// Submit writes the new schedule settings first; ItemSource.Schedule is then called to
			// act on them.
			ItemSource.Schedule();
		}

		private void OnSubmitClicked(System.EventArgs e)
		{
			// With AutoHandleEvents, the schedule is saved and the page is rebound before any
			// SubmitClicked subscribers run, so they see the saved state.
			if (AutoHandleEvents)
			{
				// The save and the DataBind run before the event handlers, so subscribers see the
				// saved and rebound page.
				DoSubmitClicked(e);
				((System.Web.UI.Control) this.Page).DataBind();
			}
			if (_submitClicked!=null)
			{
				_submitClicked(this, e);
			}
		}

		/// <summary>
		/// The explicit interface members return the same list instances the control uses, so
		/// changes made through the interface affect the control directly.
		/// </summary>
		System.Collections.IList IHasEditableDropDownList.SelectedDropDownListOptions
		{
			get
			{
				return SelectedDropDownListOptions;
			}
		}

		System.Collections.IList IHasEditableDropDownList.AllDropDownListOptions
		{
			get
			{
				return AllDropDownListOptions;
			}
		}
	}
}
