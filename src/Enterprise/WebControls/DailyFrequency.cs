/*
 * Builds and reads back a daily-frequency input as one table row. The row has a label cell and a
 * cell laid out from a localized template, in which the piece "{0}" becomes the day-count text box
 * and every other piece becomes a label. A range validator on that box takes integers above 0 and
 * up to 32000. CreateControlHierarchyFromDataModel stores the box in _dailyTextBox, and
 * PopulateDataModelFromPostData reads the posted value under that box's UniqueID. So the hierarchy
 * has to exist before post data is read, or Days keeps its previous value. Render writes the child
 * controls in order.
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
	internal class DailyFrequency: BaseControl
	{
		private const string DailyTextBoxID	= "DailyTB";

		private const short DEFALT_DAYS	= 1;

		/// <summary>
		/// Held as a string so the posted text is stored as it arrives; starts as "1".
		/// </summary>
		private string _days = DEFALT_DAYS.ToString();
		private Unit _inputControlWidth	 = Unit.Pixel(50);
		/// <summary>
		/// Null means DailyLabelText falls back to the localized IDS_FREQUENCY string.
		/// </summary>
		private string _dailyLabelText = null;
		private HorizontalAlign _labelAlignment = HorizontalAlign.Right;

		// Inernal members
		private TextBox _dailyTextBox = null;


		[EditorBrowsable(EditorBrowsableState.Never)]
		internal DailyFrequency(BaseControl ownerControl):base(ownerControl) {}


		internal string Days
		{
			get { return _days; }
			set { _days = value; }
		}

		internal string DailyLabelText
		{
			get { return _dailyLabelText!=null?
						 _dailyLabelText:
						 GetLocalizedString("IDS_FREQUENCY"); }
			set { _dailyLabelText = value; }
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
			// In PostData mode nothing is read, Days is left unchanged and the method returns
			// false.
			if (this.DataModelMode == DataModelMode.PostData)
			{
				return false;
			}

			bool bRet =	base.PopulateDataModelFromPostData(postData);

			// The box exists only after the hierarchy was built from a template holding "{0}"; if
			// the posted collection lacks its UniqueID, Days becomes null.
			if (_dailyTextBox != null)
				Days = postData[_dailyTextBox.UniqueID];

			return bRet;
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IList CreateControlHierarchyFromDataModel()
		{
			IList list = base.CreateControlHierarchyFromDataModel();

			// Daily Widget's container row
			TableRow tRow = new TableRow();
			list.Add(tRow);

			// Column that contains the label
			TableCell dailyLabelCell = new TableCell();
			dailyLabelCell.HorizontalAlign = LabelAlignment;
			tRow.Cells.Add(dailyLabelCell);

			// Daily widget's label
			Label dailyLabel = new Label();
			// The label text is HTML-encoded and followed by a non-breaking space that separates
			// it from the input cell.
			dailyLabel.Text = System.Web.HttpUtility.HtmlEncode(DailyLabelText) + "&nbsp;";
			dailyLabelCell.Controls.Add(dailyLabel);

			// Column that contains the  text input box and its surrounding labels
			TableCell dailyTextBoxCell = new TableCell();
			tRow.Cells.Add(dailyTextBoxCell);

			// The order of text boxes and labels follows the localized string, so each locale can
			// place the number before or after its words.
			IList hourlyTextDelimiters = InternalUtils.SplitLocalizedResourceString(GetLocalizedString("IDS_DAYS_LABEL"));

			//Add controls onto the dailyTextBoxCell
			foreach(string s in hourlyTextDelimiters)
			{
				if (s=="{0}")
				{
					_dailyTextBox = new TextBox();
					_dailyTextBox.ID = DailyTextBoxID;
					_dailyTextBox.Width = _inputControlWidth;
					_dailyTextBox.Text = Days;
					dailyTextBoxCell.Controls.Add(_dailyTextBox);
				}
				else
				{
					Label aLabel = new Label();
					aLabel.Text = s;
					dailyTextBoxCell.Controls.Add(aLabel);
				}
			}

			int dailyFrequencyLowLimit		= 0;
			int dailyFrequencyHighLimit		= 32000;

			SpecificRangeValidator hourlyValidator = new SpecificRangeValidator();
			// This matches by ID, so it must stay equal to the ID given to _dailyTextBox.
			hourlyValidator.ControlToValidate		= DailyTextBoxID;
			hourlyValidator.Display					= ValidatorDisplay.Dynamic; 
			hourlyValidator.Text					= "*";
			hourlyValidator.ErrorMessage			= GetLocalizedString("IDS_ERROR_DAYS_MUST_BE_INTEGER");
			hourlyValidator.MinimumValue			= dailyFrequencyLowLimit.ToString();
			// The minimum is exclusive, so 0 is out of range and 1 is the smallest accepted count,
			// while 32000 itself is accepted.
			hourlyValidator.IncludeMinimumValue		= false;
			hourlyValidator.HasMinimumValue			= true;
			hourlyValidator.MaximumValue			= dailyFrequencyHighLimit.ToString();
			hourlyValidator.IncludeMaximumValue		= true;
			hourlyValidator.HasMaximumValue			= true;
			hourlyValidator.Type					= ValidationDataType.Integer;
			dailyTextBoxCell.Controls.Add(hourlyValidator);


			CascadeProperties(list);

			return list;
		}




		/// <summary>
		/// Only the children are written, with no wrapping tag of its own.
		/// </summary>
		protected override void	Render(HtmlTextWriter output)
		{
			// Daily Radio Widget

			foreach (Control c in Controls)
			{
				c.RenderControl(output);
			}
		}


		#endregion

	}
}
