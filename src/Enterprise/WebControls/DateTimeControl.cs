/*
 * Edits a date and a time of day held in _dt. At design time, Render builds a server-side table
 * row and renders it. That row holds a read-only date box with a calendar button, single-item
 * hour, minute and second lists, and an AM/PM list for 12-hour cultures. At run time, Render
 * writes raw HTML whose date box and time lists are produced in the browser by script.
 * RegisterClientScript adds that script once per page. The date posts back through a hidden field
 * as Date(y,m,d), and PopulateDataModelFromPostData rebuilds _dt from it and from the Hour, Minute
 * and Second fields keyed by UniqueID. Whether the clock is 24-hour is read from the owner's
 * culture once and then cached.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Collections;
using System.Text;
using AlraLios.Shared;

namespace AlraLios.Enterprise.WebControls
{
	[ToolboxItem(false)]
	internal sealed class DateTimeControl : BaseControl
	{
		private bool  _use24Hours = false;
		/// <summary>
		/// Marks _use24Hours as already computed, so the culture pattern is inspected only on the
		/// first read.
		/// </summary>
		private bool  _got24Hours = false;
		private Unit _inputControlWidth	 = DEFAULT_INPUT_CONTROL_WIDTH;
		/// <summary>
		/// Starts as the local time at construction until a value is set or posted.
		/// </summary>
		private DateTime	_dt		= DateTime.Now; 
		private string		_labelText = String.Empty;
		private HorizontalAlign _labelAlignment = HorizontalAlign.Right;

		private bool		_showDate = true;
		private bool		_showTime = true;

		[EditorBrowsable(EditorBrowsableState.Never)]
		internal DateTimeControl(BaseControl ownerControl):base(ownerControl) {}


		private bool Use24Hours
		{
			get
			{
				// The check looks for the 24-hour specifier "H" in the full pattern. For example,
				// "dddd, MMMM d, yyyy h:mm:ss tt" has only lowercase h and gives 12-hour, while
				// "dddd d MMMM yyyy HH:mm:ss" gives 24-hour.
				if (!_got24Hours)
				{
					string longDateTimePattern = OwnerControl.EffectiveCulture.DateTimeFormat.FullDateTimePattern;
					if ( longDateTimePattern.IndexOf("H") >= 0)
						_use24Hours = true;
					else
						_use24Hours = false;

					_got24Hours = true;
				}
				
				return _use24Hours;
			}
		}

		private string TimeSeparator
		{
			get	{	return OwnerControl.EffectiveCulture.DateTimeFormat.TimeSeparator;	}
		}

		private string AMDesignator
		{
			get	{	return OwnerControl.EffectiveCulture.DateTimeFormat.AMDesignator;	}
		}

		private string PMDesignator
		{
			get	{	return OwnerControl.EffectiveCulture.DateTimeFormat.PMDesignator;	}
		}


		internal DateTime Value
		{
			get { return _dt; }
			set { _dt = value;	}
		}

		internal string DateTimeLabelText
		{
			get { return _labelText;}
			set	{ _labelText = value;}
		}

		internal HorizontalAlign LabelAlignment
		{
			get { return _labelAlignment; }
			set { _labelAlignment = value;	}
		}

		internal bool ShowDate
		{
			get { return _showDate; }
			set { _showDate = value; }
		}

		internal bool ShowTime
		{
			get { return _showTime; }
			set { _showTime = value; }
		}

		#region Framework Methods implementation.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IList CreateControlHierarchyFromDataModel()
		{
			// No hierarchy comes from the data model; child controls are built only by
			// CreateControlHierarchy during design-time rendering.
			return null;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal override bool PopulateDataModelFromPostData(System.Collections.Specialized.NameValueCollection postData)
		{
			// In PostData mode _dt is left unchanged and false is returned.
			if (this.DataModelMode == DataModelMode.PostData)
			{
				return false;
			}

			bool bRet = base.PopulateDataModelFromPostData(postData);

			// The date comes from the hidden field in its neutral form, e.g. Date(2024,3,5), and the
			// time from the drop-downs that the client script's CreateTimeEditables names (hour 0 to
			// 23); a part that is not posted keeps its value.
			string date = postData[UniqueID+"DTHidden"];
			if (ShowDate && date != null)
			{
				// Substring drops the leading "Date(" and the trailing ")". For example,
				// "Date(2024,3,5)" has length 14, so Substring(5, 8) gives "2024,3,5", which
				// yields 5 March 2024 while keeping the current time of day.
				string[] ymd = date.Substring(5, date.Length-6).Split(',');
				_dt = new DateTime(Int32.Parse(ymd[0]), Int32.Parse(ymd[1]), Int32.Parse(ymd[2])) + _dt.TimeOfDay;
			}

			if (ShowTime && postData[UniqueID+"Hour"] != null)
			{
				// The time restarts from midnight of the current date. For example, posted Hour
				// 14, Minute 30 and Second 5 give 14:30:05. Only Hour's presence decides whether
				// this runs.
				_dt = _dt.Date.AddHours(Int32.Parse(postData[UniqueID+"Hour"])).AddMinutes(Int32.Parse(postData[UniqueID+"Minute"])).AddSeconds(Int32.Parse(postData[UniqueID+"Second"]));
			}

			return bRet;
		}

        /// <summary>
        /// Used only for design-time rendering; clearing first stops repeated renders from stacking
        /// duplicate rows.
        /// </summary>
        private void CreateControlHierarchy()
		{
			Controls.Clear();

			//Add Date/Time Row
			TableRow dateTimeRow = new TableRow();
			Controls.Add(dateTimeRow);

			TableCell dateTimeCell = new TableCell();
			dateTimeCell.HorizontalAlign = _labelAlignment;
			dateTimeRow.Cells.Add(dateTimeCell);
		
			Label dateTimeLabel = new Label();
			dateTimeLabel.Text = System.Web.HttpUtility.HtmlEncode(_labelText)+"&nbsp;";
			dateTimeCell.Controls.Add(dateTimeLabel);

			TableCell dateTimeValueCell = new TableCell();
			dateTimeRow.Cells.Add(dateTimeValueCell);

			//Add date control
			if (ShowDate)
			{
				TextBox dateTextBox = new TextBox();
				dateTextBox.Style.Add("margin-right","2px");
				// ToLongDateString formats with the current thread culture.
				dateTextBox.Text = _dt.Date.ToLongDateString();
				dateTextBox.ReadOnly = true;
				dateTextBox.Width = _inputControlWidth;
				dateTimeValueCell.Controls.Add(dateTextBox);

				ImageButton dateImgBtn = new ImageButton();
				dateImgBtn.Style.Add("margin-right","2px");
				dateImgBtn.ImageUrl = "/raltanixviewers115/images/toolbar/calendar.gif";
				dateTimeValueCell.Controls.Add(dateImgBtn);
			}

			//Add time controls
			if (ShowTime)
			{
				DropDownList hourDropList = new DropDownList();
				// Each list carries only the current value. In 12-hour mode, hour 0 shows as 12,
				// hours 1 to 12 stay as they are, and 13 to 23 lose 12; for example, 15 shows 3,
				// with PM selected below.
				if (Use24Hours)
					hourDropList.Items.Add(new ListItem(_dt.Hour.ToString(),_dt.Hour.ToString()));
				else
				{
					if (_dt.Hour == 0)
						hourDropList.Items.Add(new ListItem("12","12"));
					else if (_dt.Hour <= 12)
						hourDropList.Items.Add(new ListItem(_dt.Hour.ToString(),_dt.Hour.ToString()));
					else
					{
						int h = _dt.Hour-12;
						hourDropList.Items.Add(new ListItem( h.ToString(), h.ToString()));
					}
				}
				dateTimeValueCell.Controls.Add(hourDropList);

				Label hourLabel = new Label();
				hourLabel.Text = "&nbsp;"+TimeSeparator+"&nbsp;";
				dateTimeValueCell.Controls.Add(hourLabel);

				DropDownList miniuteDropList = new DropDownList();
				miniuteDropList.Items.Add(new ListItem(_dt.Minute.ToString(),_dt.Minute.ToString()));
				dateTimeValueCell.Controls.Add(miniuteDropList);

				Label minuteLabel = new Label();
				minuteLabel.Text = "&nbsp;"+TimeSeparator+"&nbsp;";
				dateTimeValueCell.Controls.Add(minuteLabel);

				DropDownList secondDropList = new DropDownList();
				secondDropList.Items.Add(new ListItem(_dt.Second.ToString(),_dt.Second.ToString()));
				dateTimeValueCell.Controls.Add(secondDropList);

				if (!Use24Hours)
				{
					DropDownList amPmDropList = new DropDownList();
					amPmDropList.Style.Add("margin-left","2px");
					amPmDropList.Items.Add(new ListItem(AMDesignator,AMDesignator));
					amPmDropList.Items.Add(new ListItem(PMDesignator,PMDesignator));
					if (_dt.Hour < 12)
						amPmDropList.SelectedIndex = 0;
					else
						amPmDropList.SelectedIndex = 1;

					dateTimeValueCell.Controls.Add(amPmDropList);

				}
			}

			CascadeProperties(Controls);

			// Tells the framework the children exist, so it does not build them again.
			ChildControlsCreated = true;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void RegisterClientScript()
		{
			base.RegisterClientScript ();

			// The key is shared with other date controls, so the block and its includes are
			// emitted once per page.
			string CLIENT_SCRIPT_KEY = SharedUtils.FormatJsDateScriptKey;
			if (Page.IsClientScriptBlockRegistered(CLIENT_SCRIPT_KEY) == true)
			{
				return; 
			}
			
			// The browser-side date format comes from the current thread culture's short date
			// pattern.
			string clientScript = SharedUtils.FormatJsDate(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern);
			// Appends the localized strings script and three fixed scripts, all taken from the
			// same js folder.
			clientScript += String.Format(
							SCRIPT_INCLUDE_FORMAT,
							"/raltanixviewers115/js/",
							GetLocalizedString("IDS_STRINGS_JS"));


			Page.RegisterClientScriptBlock(CLIENT_SCRIPT_KEY, clientScript);
		}

		protected override void	Render(HtmlTextWriter output)
		{
			if (DesignMode)
			{
				CreateControlHierarchy();

				foreach (Control c in Controls)
				{
					c.RenderControl(output);
				}
			}
			else
			{
				StringBuilder inlineStyle = new StringBuilder();
				inlineStyle.AppendFormat("class='{0}'",CssClass);

				string inputStyle = Renderer.InputInlineStyleToHtml(this);
				string labelStyle = Renderer.LabelStyleToHtml(this);

				string rsDt = String.Empty;
				string dt		= String.Empty; 
				string times	= String.Empty;

				//Format Date textbox and calendar button
				if (ShowDate)
				{
					StringBuilder dtForJS = new StringBuilder();
					// The neutral form uses a 1-based month and is the same form
					// PopulateDataModelFromPostData parses. For example, 5 March 2024 becomes
					// "Date(2024,3,5)".
					dtForJS.AppendFormat("Date({0},{1},{2})", _dt.Year, _dt.Month, _dt.Day);
					string displayDateCmd       = String.Format(SET_DISPLAY_DATE_FORMAT  , dtForJS);
					// Arguments {1} and {2} name the visible box UniqueID+"DT" and its hidden twin
					// UniqueID+"DTHidden", which carries {3}. The {0} script writes the formatted
					// date into the value attribute. {4} is the width, {5} the disabled attribute,
					// {6} the class and {7} the inline style.
					string displayDt	        = String.Format(DT_TEXTBOX_FORMAT        , displayDateCmd, UniqueID, "DT", dtForJS,_inputControlWidth, Enabled ? String.Empty : "disabled='disabled'",      inlineStyle, inputStyle);
					
					if (Enabled)
					{
						// The button passes the form's client ID and both field names to
						// setDateField, then opens calendar.html in a popup window. When no
						// HtmlForm encloses the control, the form name is empty.
						rsDt = String.Format(CALENDAR_BUTTON_FORMAT, GetFormName(), UniqueID+"DT", UniqueID+"DTHidden", "/raltanixviewers115/html/", "/raltanixviewers115/images/toolbar/");
					}
					else
					{
						rsDt = String.Format(DISABLED_CALENDER_BUTTON_FORMAT, "/raltanixviewers115/images/toolbar/");
					}

					dt			= displayDt;
				}

				//Format time dropdown only
                if (ShowTime)
				{
					// CreateTimeEditables receives UniqueID, an empty string, the enabled flag,
					// the CSS class, the inline style, then hour (0 to 23), minute and second.
					times = String.Format(TIME_EDITABLES_FORMAT, UniqueID, String.Empty,        _dt.Hour,         _dt.Minute,       _dt.Second, Enabled?"true":"false",CssClass, inputStyle); 
				}

				//Start editables
				output.WriteLine("<tr>");

				// The label cell repeats the design-time layout: alignment, a disabled attribute
				// when not enabled, and encoded text followed by a space.
				string labelText = String.Format("<td align=\"{0}\"><span {1} style=\"{2}\">{3}{4}</span></td>", _labelAlignment,  Enabled?String.Empty:"disabled=\"disabled\"",labelStyle, HttpUtility.HtmlEncode(_labelText),"&nbsp;");
				output.Write(labelText);

				output.Write("<td>");
				
				string inputs = String.Format(DT_EDITABLES_FORMAT, dt, rsDt,  times );

				output.Write (inputs);


				string hidden = String.Format( "<INPUT type='hidden' name='{0}' >",UniqueID);
				output.Write(hidden);
				output.WriteLine("</td></tr>");
			}
		}

		/// <summary>
		/// Walks up from the parent and returns the ClientID of the first HtmlForm it finds, or an
		/// empty string when none is found.
		/// </summary>
		private string GetFormName()
		{
			//Iterate through the form hierarchy to see if there is a form 
			//in the hierarchy
			Control formControl = Parent;
			while(formControl != null)
			{
				if (formControl is HtmlForm)
				{
					return formControl.ClientID;
				}				
				formControl = formControl.Parent;
			}

			return string.Empty;
		}

		#endregion

		/// <summary>
		/// {0} is the script folder and {1} the localized strings file; the other three file names
		/// are fixed.
		/// </summary>
		private static string SCRIPT_INCLUDE_FORMAT = "<script language=\"JavaScript\" src=\"{0}{1}\"></script>\n"+
													  "<script language=\"JavaScript\" src=\"{0}KeyDownEvent.js\"></script>\n"+
													  "<script language=\"JavaScript\" src=\"{0}calendar_param.js\"></script>\n"+
													  "<script language=\"JavaScript\" src=\"{0}dt_param.js\"></script>\n";
		private static string DT_TEXTBOX_FORMAT          = 
			@"<script language=""javascript"">document.write(""<INPUT {6} {5} style='{7};border-style:Inset;border-width:2px;width:{4}' type='text' name='{1}{2}' value='"");{0}document.write(""' readonly='readonly' Maxlength='255'>"");document.write(""<INPUT type='hidden' name='{1}{2}Hidden' value='{3}' >"");</script>";
		private static string TIME_EDITABLES_FORMAT = 
			"<script language=\"javascript\" >document.write(CreateTimeEditables(\"{0}\", \"{1}\", {5}, \"{6}\", \"{7}\", {2}, {3}, {4}));\n</script>";
		private static string DT_EDITABLES_FORMAT = @"{0}{1}{2}";
		/// <summary>
		/// Placed into DT_TEXTBOX_FORMAT's {0}, it converts the neutral date and writes it with
		/// formatJsDate while the text input is being written.
		/// </summary>
		private static string SET_DISPLAY_DATE_FORMAT    = @"document.write(formatJsDate(NeutralDT2Date(""{0}"")));";
		
		private static string DISABLED_CALENDER_BUTTON_FORMAT = "<A style=\"margin-left:2px;margin-right:2px\" HREF=\"javascript:doNothing()\"><IMG SRC=\"{0}calendar.gif\" BORDER=0></A>";

		private static string CALENDAR_BUTTON_FORMAT = "<A style=\"margin-left:2px;margin-right:2px\" HREF=\"javascript:doNothing()\" " +
													  "onClick=\"DateTimeFormat=false;" +
													  "setDateField('{0}', '{1}', '{2}');" +
													  "top.newWin = window.open('{3}calendar.html','cal'," +
													  "'resizable=yes,dependent=yes,width=230,height=240,screenX=200,screenY=300,titlebar=yes')" +
													  "\"" +
													  "><IMG SRC=\"{4}calendar.gif\" BORDER=0></A>";

		/// <summary>
		/// A new 200-pixel Unit is returned on each read.
		/// </summary>
		public static Unit DEFAULT_INPUT_CONTROL_WIDTH
		{
			get { return Unit.Pixel(200);}
		}
	}
}
