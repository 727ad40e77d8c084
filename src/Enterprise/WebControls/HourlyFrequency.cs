/*
 * Builds and reads back an hourly-frequency input as one table row. The row has a label cell and a
 * cell laid out from a localized template, where "{0}" becomes the hours box, "{1}" the minutes
 * box and every other piece a label. HourlyRangeValidator checks both boxes as integers, hours
 * from 0 to 32000 and minutes from 0 to 59. CreateControlHierarchyFromDataModel stores both boxes,
 * and PopulateDataModelFromPostData reads each posted value by the stored box's UniqueID. So the
 * hierarchy must be built before post data is read. Render writes the child controls in order.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections;

using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{
	[ToolboxItem(false)]
	internal class HourlyFrequency : BaseControl
	{
		private const string HoursTextBoxID		= "HoursTB";
		private const string MinutesTextBoxID	= "MinutesTB";

		private const int DEFAULT_HOURS		= 1;
		private const int DEFAULT_MINUTES	= 0;

		// Inernal members
		private TextBox _hoursTextBox = null;
		private TextBox _minutesTextBox = null;

		/// <summary>
		/// Both values are held as strings, defaulting to "1" hour and "0" minutes.
		/// </summary>
		private string _hours = DEFAULT_HOURS.ToString();
		private string _minutes = DEFAULT_MINUTES.ToString();
		private Unit _inputControlWidth	 = Unit.Pixel(50);
		/// <summary>
		/// Null means HourlyLabelText falls back to the localized IDS_FREQUENCY string.
		/// </summary>
		private string _hourlyLabelText = null;
		private HorizontalAlign _labelAlignment = HorizontalAlign.Right;

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		internal HourlyFrequency(BaseControl ownerControl):base(ownerControl) {}


		internal string Hours
		{
			get { return _hours; }
			set { _hours = value; }
		}

		internal string Minutes
		{
			get { return _minutes; }
			set { _minutes = value; }
		}

		internal string HourlyLabelText
		{
			get { return _hourlyLabelText!=null?
						 _hourlyLabelText:
						 GetLocalizedString("IDS_FREQUENCY"); }
			set { _hourlyLabelText = value; }
		}

		internal HorizontalAlign LabelAlignment
		{
			get { return _labelAlignment; }
			set { _labelAlignment = value; }
		}


		#region Framework Methods implementation

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool	NeedPostData
		{
			get { return true; }
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
        protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
		{
			// In PostData mode Hours and Minutes are left unchanged and false is returned.
			if (this.DataModelMode == DataModelMode.PostData)
			{
				return false;
			}

			bool bRet =	base.PopulateDataModelFromPostData(postData);

			// Each box is read only if the template produced it. A template without "{1}" leaves
			// Minutes untouched, and a missing posted key sets the value to null.
			if (_hoursTextBox != null)
				Hours = postData[_hoursTextBox.UniqueID];

			if (_minutesTextBox != null)
				Minutes = postData[_minutesTextBox.UniqueID];

			return bRet;
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IList CreateControlHierarchyFromDataModel()
		{
			IList list = base.CreateControlHierarchyFromDataModel();

			// Hourly Widget's container row
			TableRow     hourlyRow	    = new TableRow();
			list.Add(hourlyRow);

			// Column that contains the label
			TableCell    hourlyLabelCell    = new TableCell();
			hourlyLabelCell.HorizontalAlign = LabelAlignment;
			hourlyRow.Cells.Add(hourlyLabelCell);

			// Hourly widget's label
			Label hourlyLabel = new Label();
			// The label text is HTML-encoded, with a trailing non-breaking space before the input
			// cell.
			hourlyLabel.Text = System.Web.HttpUtility.HtmlEncode(HourlyLabelText)+"&nbsp;";
			hourlyLabelCell.Controls.Add(hourlyLabel);

			// Column that contains the  text input box and its surrounding labels
			TableCell hourlyTextBoxCell	  = new TableCell();

			hourlyRow.Cells.Add(hourlyTextBoxCell);

			//Get the ex. {0} hrs {1} min breakdown into the objects in an array
			//So that it can be layed out with red asterisk in the same way for each locale			
			IList hourlyTextDelimiters = InternalUtils.SplitLocalizedResourceString(GetLocalizedString("IDS_X_HOURS_N_MINUTES"));

			//Add controls onto the hourlyTextBoxCell
			foreach(string s in hourlyTextDelimiters)
			{
				if (s == "{0}")
				{
					_hoursTextBox = new TextBox();
					_hoursTextBox.ID = HoursTextBoxID;
					_hoursTextBox.Width = _inputControlWidth;
					_hoursTextBox.Text = Hours;
					hourlyTextBoxCell.Controls.Add(_hoursTextBox);
					
				}
				else if(s == "{1}")
				{
					// The minutes box gets its own fixed ID, which the validator's second control
					// reference depends on.
					_minutesTextBox = new TextBox();
					_minutesTextBox.ID = MinutesTextBoxID;
					_minutesTextBox.Width = _inputControlWidth;
					_minutesTextBox.Text = Minutes;
					hourlyTextBoxCell.Controls.Add(_minutesTextBox);
				}
				else
				{
					Label aLabel = new Label();
					aLabel.Text = s;
					hourlyTextBoxCell.Controls.Add(aLabel);
				}
			}
          
			//Add the custom valiate control 
			int hourlyFrequencyLowLimit		= 0;
			int hourlyFrequencyHighLimit	= 32000;
			int minuteFrequencyLowLimit		= 0;
			// Minutes are capped at 59, while hours carry any larger span, up to 32000.
			int minuteFrequencyHighLimit	= 59;

			HourlyRangeValidator hourlyValidator = new HourlyRangeValidator();
			hourlyValidator.Text					= "*";
			hourlyValidator.ErrorMessage			= GetLocalizedString("IDS_INVALID_HOURS_AND_MINUTES");
			hourlyValidator.Display					= ValidatorDisplay.Dynamic;
			// Both references match by ID, so they must stay equal to HoursTextBoxID and
			// MinutesTextBoxID as assigned to the boxes.
			hourlyValidator.ControlToValidate		= HoursTextBoxID;
			hourlyValidator.ControlToValidate2		= MinutesTextBoxID;
			hourlyValidator.HasMinimumValue			= true;
			hourlyValidator.MinimumValue			= hourlyFrequencyLowLimit.ToString();
			// Every bound is inclusive, so 0 and 32000 hours and 0 and 59 minutes are all within
			// range.
			hourlyValidator.IncludeMinimumValue		= true;
			hourlyValidator.HasMaximumValue			= true;
			hourlyValidator.MaximumValue			= hourlyFrequencyHighLimit.ToString();
			hourlyValidator.IncludeMaximumValue		= true;

			hourlyValidator.HasMinimumValue2		= true;
			hourlyValidator.MinimumValue2			= minuteFrequencyLowLimit.ToString();
			hourlyValidator.IncludeMinimumValue2	= true;
			hourlyValidator.HasMaximumValue2		= true;
			hourlyValidator.MaximumValue2			= minuteFrequencyHighLimit.ToString();
			hourlyValidator.IncludeMaximumValue2	= true;
			hourlyValidator.Type					= ValidationDataType.Integer;
			hourlyTextBoxCell.Controls.Add(hourlyValidator);

			CascadeProperties(list);

			return list;
		}

		/// <summary>
		/// Only the children are written, with no wrapping tag of its own.
		/// </summary>
		protected override void	Render(HtmlTextWriter output)
		{
			// Hourly Radio Widget
			foreach (Control c in Controls)
			{
				c.RenderControl(output);
			}
		}

		#endregion

	}

}
