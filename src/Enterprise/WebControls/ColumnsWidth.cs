/*
 * Builds and reads back a single choice of column width: from a report section, from a group
 * section with a group number, or a constant width. CreateControlHierarchyFromDataModel creates
 * three radio buttons that share one group name, plus drop-down lists, text boxes and range
 * validators. InitializeChildControls then copies the data model properties into those controls.
 * On postback, PopulateDataModelFromPostData reads the chosen radio button and its matching inputs
 * back into the same properties. It needs the controls from an earlier hierarchy build in order to
 * compare UniqueIDs. The three mode flags act as one choice: setting any of them to true clears
 * the other two.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using AlraLios.Enterprise.WebControls.Utils;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise.WebControls
{
	using Utilities = AlraLios.Enterprise.Utils.Utilities;
	/// <summary>
	/// Summary description for ColumnWidth.
	/// </summary>
	[ToolboxItem(false)]
	internal class ColumnsWidth : BaseControl
	{
		/// <summary>
		/// Constant string to be used as referrring this control.
		/// </summary>
		private const string NumberTextBoxID = "NumberT";
		/// <summary>
		/// Constant string to be used as referrring this control.
		/// </summary>
		private const string ConstWidthTextBoxID = "ConstWidthT";
		/// <summary>
		/// Shared GroupName makes the three width radio buttons one browser group, so a single post
		/// value under UniqueID + IdSeparator + this name tells which one was chosen.
		/// </summary>
		private const string COLUMNWIDTH_GROUPNAME = "WidthGroup";
		/// <summary>
		/// Default constant width, shown with three decimals, for example "36.000" in a culture
		/// whose decimal separator is a period.
		/// </summary>
		internal const double DEFAULT_CONST_WIDTH_SIZE_DOUBLE = 36;
		/// <summary>
		/// Group number written to Number and the number box when group mode is not in use.
		/// </summary>
		internal const int DEFAULT_GROUP_NUMBER_INT = 1;
		/// <summary>
		/// The child control fields stay null until CreateControlHierarchyFromDataModel runs, which
		/// is why PopulateDataModelFromPostData checks the radio buttons first.
		/// </summary>
		private RadioButton _sectionWidthRadioButton = null;
		private RadioButton _groupWidthRadioButton = null;
		private RadioButton _constWidthRadioButton = null;
		private DropDownList _sectionDropDownList = null;
		private DropDownList _groupDropDownList = null;
		private TextBox _numberTextBox = null;
		private TextBox _constWidthTextBox = null;

		[EditorBrowsable(EditorBrowsableState.Never)]
		internal ColumnsWidth(BaseControl ownerControl) : base(ownerControl)
		{
			// Formats with the number format of the culture from Utilities.GetSpecificCulture, so
			// the decimal separator matches what the culture-aware range validator accepts.
			ConstWidthSize = DEFAULT_CONST_WIDTH_SIZE_DOUBLE.ToString("F3", Utilities.GetSpecificCulture(EffectiveCulture).NumberFormat);
		}

		internal string ColumnsLabelText
		{
			get
			{
				// A null field falls back to the localized IDS_COLUMNS string, so assigning null
				// restores the default label.
				return (_columnsLabelText != null) ? _columnsLabelText : GetLocalizedString("IDS_COLUMNS");
			}
			set
			{
				_columnsLabelText = value;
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

		/// <summary>
		/// Setting one of the three mode flags to true clears the other two. Setting one to false
		/// clears only itself, so all three can end up false, and then no radio button is checked.
		/// </summary>
		internal bool AlwaysConstWidth
		{
			get
			{
				return (_constWidth);
			}
			set
			{
				_constWidth = value;
				// Make the others false as this has toggled to true
				if (_constWidth)
				{
					_sectionWidth = false;
					_groupWidth = false;
				}
			}
		}

		internal bool BasedOnSectionWidth
		{
			get
			{
				return (_sectionWidth);
			}
			set
			{
				_sectionWidth = value;
				// Make the others false as this has toggled to true
				if (_sectionWidth)
				{
					_constWidth = false;
					_groupWidth = false;
				}
			}
		}

		internal bool BasedOnGroupWidth
		{
			get
			{
				return (_groupWidth);
			}
			set
			{
				_groupWidth = value;
				// Make the others false as this has toggled to true
				if (_groupWidth)
				{
					_constWidth = false;
					_sectionWidth = false;
				}
			}
		}

		/// <summary>
		/// Kept as text; PopulateDataModelFromPostData stores the posted box value here without
		/// parsing it.
		/// </summary>
		internal string ConstWidthSize
		{
			get
			{
				return (_constWidthSize);
			}
			set
			{
				_constWidthSize = value;
			}
		}

		internal CeSectionType Section
		{
			get
			{
				return (_section);
			}
			set
			{
				_section = value;
			}
		}

		internal CeSectionType Group
		{
			get
			{
				return (_group);
			}
			set
			{
				_group = value;
			}
		}

		/// <summary>
		/// Raw group number text, stored as posted and copied back into the number box.
		/// </summary>
		internal string Number
		{
			get
			{
				return (_number);
			}
			set
			{
				_number = value;
			}
		}

		/// <summary>
		/// Decides whether the section list starts with the whole-report item (value "0"). That
		/// shifts every later item's index by one in InitializeChildControls. It also decides the
		/// fallback section when post data has no recognised value.
		/// </summary>
		internal bool HasWholeReport
		{
			get
			{
				return (_hasWholeReport);
			}
			set
			{
				_hasWholeReport = value;
			}
		}

		/// <summary>
		/// Indicates whether to call <see cref="PopulateDataModelFromPostData" />
		/// on this control.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool NeedPostData
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Populate data model From post data.
		/// </summary>
		/// <param name="postData"></param>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
		{
			// When the data model is already in PostData mode, nothing is read and false is
			// returned.
			if (DataModelMode == DataModelMode.PostData)
			{
				return false;
			}

			// The base result is passed through unchanged, whatever is read below.
			bool ret = base.PopulateDataModelFromPostData(postData);
			if (_sectionWidthRadioButton != null && _groupWidthRadioButton != null && _constWidthRadioButton != null)
			{
				// sb holds the prefix UniqueID + IdSeparator, reused both for the group key and to
				// normalise the posted value.
				StringBuilder sb = new StringBuilder();
				sb.Append(this.UniqueID);
				sb.Append(IdSeparator);

				StringBuilder sb1 = new StringBuilder();
				sb1.Append(sb);
				sb1.Append(COLUMNWIDTH_GROUPNAME);
				// The radio group posts under the prefix plus "WidthGroup". For example, with
				// UniqueID "cw" and separator '$' the key is "cw$WidthGroup".
				string columnWidth = postData[sb1.ToString()];
				// If value would not contain the separator, then we would need to prepend one
				// so we can fetch the control
				if (columnWidth.IndexOf(IdSeparator) == -1)
					columnWidth = sb.ToString() + columnWidth;
				// The normalised value is matched against each radio button's UniqueID; a value
				// matching none of them leaves the data model unchanged.
				if (columnWidth == _sectionWidthRadioButton.UniqueID)
				{
					BasedOnSectionWidth = true;
					string sectionDropDownList = postData[_sectionDropDownList.UniqueID];
					if (sectionDropDownList != null)
					{
						// The cases are the item values given when the list is built. Any other
						// value, or no posted value, falls back to whole report when
						// HasWholeReport is true, else page header.
						switch (sectionDropDownList)
						{
							case "0":
								Section = CeSectionType.ceWholeReport;
								break;
							case "1":
								Section = CeSectionType.ceReportHeader;
								break;
							case "2":
								Section = CeSectionType.cePageHeader;
								break;
							case "3":
								Section = CeSectionType.ceDetail;
								break;
							case "4":
								Section = CeSectionType.cePageFooter;
								break;
							case "5":
								Section = CeSectionType.ceReportFooter;
								break;
							default:
								if (HasWholeReport)
								{
									Section = CeSectionType.ceWholeReport;
								}
								else
								{
									Section = CeSectionType.cePageHeader;
								}
								break;
						}
					}
					else
					{
						if (HasWholeReport)
						{
							Section = CeSectionType.ceWholeReport;
						}
						else
						{
							Section = CeSectionType.cePageHeader;
						}
					}
				}
				else if (columnWidth == _groupWidthRadioButton.UniqueID)
				{
					BasedOnGroupWidth = true;
					string groupDropDownList = postData[_groupDropDownList.UniqueID];
					if (groupDropDownList != null)
					{
						// Only "1" selects the footer; "0", any other value or a missing value
						// gives the group header.
						switch (groupDropDownList)
						{
							case "0":
								Group = CeSectionType.ceGroupHeader;
								break;
							case "1":
								Group = CeSectionType.ceGroupFooter;
								break;
							default:
								Group = CeSectionType.ceGroupHeader;
								break;
						}
					}
					else
					{
						Group = CeSectionType.ceGroupHeader;
					}
					// Stored as posted; the NameValueCollection indexer gives null when the box
					// sent nothing.
					Number = postData[_numberTextBox.UniqueID];
				}
				else if (columnWidth == _constWidthRadioButton.UniqueID)
				{
					AlwaysConstWidth = true;
					// Also stored unparsed; range checking is left to the validator attached to
					// this box.
					ConstWidthSize = postData[_constWidthTextBox.UniqueID];
				}
			}

			return ret;
		}

		/// <summary>
		/// Create control hierarchy based on current data model.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IList CreateControlHierarchyFromDataModel()
		{
			// Get the list so we can continue building our table rows
			IList controls = base.CreateControlHierarchyFromDataModel();
			// Row one has the label cell and the section radio button with its list; rows two and
			// three leave the label cell empty so their inputs line up under it.
			TableRow row1 = new TableRow();
			controls.Add(row1);
			TableCell firstLabelCell = new TableCell();
			firstLabelCell.HorizontalAlign = _labelAlignment;
			row1.Cells.Add(firstLabelCell);
			Label label1 = new Label();
			// The label text is HTML-encoded before the non-breaking space is appended, so markup
			// in a custom label shows as text.
			label1.Text = HttpUtility.HtmlEncode(ColumnsLabelText) + "&nbsp;";
			firstLabelCell.Controls.Add(label1);
			TableCell firstControlCell = new TableCell();
			row1.Cells.Add(firstControlCell);
			_sectionWidthRadioButton = new RadioButton();
			// AutoPostBack makes a change of mode post back, letting the CheckedChanged handler
			// enable the matching inputs.
			_sectionWidthRadioButton.AutoPostBack = true;
			_sectionWidthRadioButton.GroupName = COLUMNWIDTH_GROUPNAME;
			_sectionWidthRadioButton.Text = GetLocalizedString("IDS_SECTION_WIDTH");
			firstControlCell.Controls.Add(_sectionWidthRadioButton);
			_sectionDropDownList = new DropDownList();
			// The whole-report item is added only when offered. For example, without it "Report
			// Header" sits at index 0 instead of 1.
			if (_hasWholeReport)
				_sectionDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_WHOLE_REPORT"), "0"));
			_sectionDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_REPORT_HEADER"), "1"));
			_sectionDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_PAGE_HEADER"), "2"));
			_sectionDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_DETAILS"), "3"));
			_sectionDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_PAGE_FOOTER"), "4"));
			_sectionDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_REPORT_FOOTER"), "5"));
			firstControlCell.Controls.Add(_sectionDropDownList);

			TableRow row2 = new TableRow();
			controls.Add(row2);
			row2.Cells.Add(new TableCell());
			TableCell secondControlCell = new TableCell();
			row2.Cells.Add(secondControlCell);
			_groupWidthRadioButton = new RadioButton();
			_groupWidthRadioButton.AutoPostBack = true;
			_groupWidthRadioButton.GroupName = COLUMNWIDTH_GROUPNAME;
			_groupWidthRadioButton.Text = GetLocalizedString("IDS_GROUP_WIDTH");
			secondControlCell.Controls.Add(_groupWidthRadioButton);
			_groupDropDownList = new DropDownList();
			_groupDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_GROUP_HEADER"), "0"));
			_groupDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_GROUP_FOOTER"), "1"));
			secondControlCell.Controls.Add(_groupDropDownList);
			Label label2 = new Label();
			label2.Text = GetLocalizedString("IDS_NUMBER");
			secondControlCell.Controls.Add(label2);
			_numberTextBox = new TextBox();
			// The ID is needed because the validator below finds its box through
			// ControlToValidate.
			_numberTextBox.ID = NumberTextBoxID;
			_numberTextBox.Width = _inputControlWidth;
			secondControlCell.Controls.Add(_numberTextBox);

			// Accepts only integers strictly greater than 0 with no upper limit: "1" passes, while
			// "0" and "-2" fail.
			SpecificRangeValidator srv1 = new SpecificRangeValidator();
			srv1.ControlToValidate = NumberTextBoxID;
			srv1.Display = ValidatorDisplay.Dynamic;
			srv1.Text = "*";
			srv1.ErrorMessage = GetLocalizedString("IDS_ERROR_INVALID_GROUP_NUMBER");
			srv1.MinimumValue = "0";
			srv1.IncludeMinimumValue = false;
			srv1.HasMinimumValue = true;
			srv1.HasMaximumValue = false;
			srv1.Type = ValidationDataType.Integer;
			secondControlCell.Controls.Add(srv1);

			TableRow row3 = new TableRow();
			controls.Add(row3);
			row3.Cells.Add(new TableCell());
			TableCell thirdControlCell = new TableCell();
			row3.Cells.Add(thirdControlCell);
			_constWidthRadioButton = new RadioButton();
			_constWidthRadioButton.AutoPostBack = true;
			_constWidthRadioButton.GroupName = COLUMNWIDTH_GROUPNAME;
			thirdControlCell.Controls.Add(_constWidthRadioButton);
			// The localized sentence is split into pieces. The "{0}" piece becomes the width text
			// box and the rest become labels, so the box sits where the translation places it.
			IList subStrings = InternalUtils.SplitLocalizedResourceString(GetLocalizedString("IDS_CONST_COLUMN_WIDTH"));
			foreach (string subString in subStrings)
			{
				if (subString == "{0}")
				{
					_constWidthTextBox = new TextBox();
					_constWidthTextBox.ID = ConstWidthTextBoxID;
					_constWidthTextBox.Width = _inputControlWidth;
					thirdControlCell.Controls.Add(_constWidthTextBox);
				}
				else
				{
					Label label = new Label();
					label.Text = subString;
					thirdControlCell.Controls.Add(label);
				}
			}

			// Accepts doubles from 10 to 288 inclusive, parsed using the EffectiveCulture name to
			// match the culture used for the default text.
			SpecificRangeValidator srv2 = new SpecificRangeValidator();
			srv2.EffectiveCultureName = EffectiveCulture.Name;
			srv2.ControlToValidate = ConstWidthTextBoxID;
			srv2.Display = ValidatorDisplay.Dynamic;
			srv2.Text = "*";
			srv2.ErrorMessage = GetLocalizedString("IDS_ERROR_INVALID_COLUMN_WIDTH");
			srv2.MinimumValue = "10";
			srv2.IncludeMinimumValue = true;
			srv2.HasMinimumValue = true;
			srv2.MaximumValue = "288";
			srv2.IncludeMaximumValue = true;
			srv2.HasMaximumValue = true;
			srv2.Type = ValidationDataType.Double;
			thirdControlCell.Controls.Add(srv2);

			// The handler is attached only now because it touches every input created above.
			_sectionWidthRadioButton.CheckedChanged += new EventHandler(ColumnsWidthRadioButton_OnCheckedChanged);
			_groupWidthRadioButton.CheckedChanged += new EventHandler(ColumnsWidthRadioButton_OnCheckedChanged);
			_constWidthRadioButton.CheckedChanged += new EventHandler(ColumnsWidthRadioButton_OnCheckedChanged);

			// InitializeChildControls runs last, so the new controls show the data model's current
			// values.
			CascadeProperties(controls);
			InitializeChildControls();

			return controls;
		}

		/// <summary>
		/// Render output.
		/// </summary>
		/// <param name="output"></param>
		protected override void Render(HtmlTextWriter output)
		{
			// We can't use the RenderChildren as it would go through the ControlCollection
			// and also attach attributes to its children.
			foreach (Control control in this.Controls)
			{
				// Each child is rendered directly, bypassing RenderChildren, as the comment above
				// explains.
				control.RenderControl(output);
			}
		}

		private void ColumnsWidthRadioButton_OnCheckedChanged(object source, EventArgs e)
		{
			// Only the inputs belonging to the checked mode are enabled.
			_sectionDropDownList.Enabled = _sectionWidthRadioButton.Checked;
			_groupDropDownList.Enabled = _groupWidthRadioButton.Checked;
			_numberTextBox.Enabled = _groupWidthRadioButton.Checked;
			// A disabled number box is reset to "1", so it posts a valid group number.
			if(!_numberTextBox.Enabled) _numberTextBox.Text = DEFAULT_GROUP_NUMBER_INT.ToString() ;
			_constWidthTextBox.Enabled = _constWidthRadioButton.Checked;
			// A disabled width box is reset to the culture-formatted default, for example
			// "36.000".
			if (!_constWidthTextBox.Enabled) _constWidthTextBox.Text = DEFAULT_CONST_WIDTH_SIZE_DOUBLE.ToString("F3", Utilities.GetSpecificCulture(EffectiveCulture).NumberFormat);
		}

		/// <summary>
		/// Initialize child controls.
		/// </summary>
		private void InitializeChildControls()
		{
			_sectionWidthRadioButton.Checked = BasedOnSectionWidth;
			// The section list also requires the control itself to be Enabled. The group list and
			// the text boxes below depend only on their mode flag.
			_sectionDropDownList.Enabled = Enabled && BasedOnSectionWidth;
			if (_sectionDropDownList.Enabled)
			{
				// Indexes drop by one when the whole-report item is absent. For example,
				// cePageHeader selects index 2 with it and index 1 without it.
				switch (Section)
				{
					case CeSectionType.ceReportHeader:
						_sectionDropDownList.SelectedIndex = HasWholeReport ? 1 : 0;
						break;
					case CeSectionType.cePageHeader:
						_sectionDropDownList.SelectedIndex = HasWholeReport ? 2 : 1;
						break;
					case CeSectionType.ceDetail:
						_sectionDropDownList.SelectedIndex = HasWholeReport ? 3 : 2;
						break;
					case CeSectionType.cePageFooter:
						_sectionDropDownList.SelectedIndex = HasWholeReport ? 4 : 3;
						break;
					case CeSectionType.ceReportFooter:
						_sectionDropDownList.SelectedIndex = HasWholeReport ? 5 : 4;
						break;
					default:
						// ceWholeReport lands here. It selects the whole-report item when offered;
						// otherwise index 0 is report header.
						_sectionDropDownList.SelectedIndex = 0;
						break;
				}
			}

			_groupWidthRadioButton.Checked = BasedOnGroupWidth;
			_groupDropDownList.Enabled = BasedOnGroupWidth;
			if (_groupDropDownList.Enabled)
			{
				switch (Group)
				{
					case CeSectionType.ceGroupFooter:
						_groupDropDownList.SelectedIndex = 1;
						break;
					default:
						_groupDropDownList.SelectedIndex = 0;
						break;
				}
			}

			_constWidthRadioButton.Checked = AlwaysConstWidth;
			_constWidthTextBox.Enabled = AlwaysConstWidth;
			// Both texts are always copied, even into disabled boxes.
			_constWidthTextBox.Text = ConstWidthSize;
			_numberTextBox.Enabled = BasedOnGroupWidth;
			_numberTextBox.Text = Number;
		}

		//Local variables
		private string _constWidthSize;
		/// <summary>
		/// Defaults are constant-width mode, the whole-report section, the group header and group
		/// number "1".
		/// </summary>
		private CeSectionType _section = CeSectionType.ceWholeReport;
		private CeSectionType _group = CeSectionType.ceGroupHeader;
		private string _number = DEFAULT_GROUP_NUMBER_INT.ToString();
		private bool _constWidth = true;
		private bool _sectionWidth = false;
		private bool _groupWidth = false;
		private bool _hasWholeReport = true;
		/// <summary>
		/// Width shared by the group number and constant width text boxes.
		/// </summary>
		private Unit _inputControlWidth = Unit.Pixel(50);
		private HorizontalAlign _labelAlignment = HorizontalAlign.Right;
		private string _columnsLabelText = null;
	}
}
