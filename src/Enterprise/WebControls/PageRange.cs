namespace AlraLios.Enterprise.WebControls
{
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

	/// <summary>
	/// A control for choosing either all pages or a range of pages.
	///</summary>
	[ToolboxItem(false)]
	internal class PageRange : BaseControl
	{
		#region private fields

		private const string FromTextBoxID = "PageFrom";
		private const string ToTextBoxID = "PageTo";

		/// <summary>
		///  The constant for the CheckBox Group ID - should end with Page to make it 
		///  unique for diffent browser
		/// </summary>
		private const string PAGE_GROUPNAME = "PageGroup";

		/// <summary>
		/// "1"
		/// </summary>
		internal const string DEFAULT_PAGE = "1";

		// controls
		private RadioButton _allPageRadioButton			= null;
		private RadioButton _selectedPageRadioButton	= null;
		private TextBox _fromTextBox					= null;
		private TextBox _toTextBox						= null;

		// state
		private bool _allPages			= true;
		private string _fromPage		= DEFAULT_PAGE;
		private string _toPage			= DEFAULT_PAGE;
		private Unit _inputControlWidth = Unit.Pixel(50);
		private string _rangeLabelText	 = null;
		private HorizontalAlign _labelAlignment = HorizontalAlign.Right;
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal PageRange( BaseControl ownerControl ) : base( ownerControl )
		{
		}

		/// <summary>
		///  Gets or sets the Range Label text. By default, this is the localized range label, but can be set at run time.
		/// </summary>
		internal string RangeLabelText
		{
			get
			{
				if( _rangeLabelText != null )
				{
					return _rangeLabelText;
				}
				else
				{
					// Without an explicit value, the localized text is looked up again on every
					// read and is never cached.
					return GetLocalizedString( "IDS_RANGE" );
				}
			}

			set { _rangeLabelText = value; }
		}

		/// <summary>
		/// Gets or sets how the Range Label will be aligned (left, right, center).
		/// </summary>
		internal HorizontalAlign LabelAlignment
		{
			get { return _labelAlignment; }
			set { _labelAlignment = value; }
		}

		/// <summary>
		/// Gets or sets whether to check the All Pages radio button.
		/// </summary>
		internal bool AllPages
		{
			get { return _allPages; }
			set
			{
				_allPages = value;
			}
		}

		/// <summary>
		/// Gets or sets the first page number defining the range.
		/// </summary>
		internal string FromPage
		{
			get { return _fromPage; }
			set
			{
				_fromPage = value;
			}
		}

		/// <summary>
		/// Gets or sets the last page number defining the range.
		/// </summary>
		internal string ToPage
		{
			get { return _toPage; }
			set
			{
				_toPage = value;
			}
		}
     
		/// <summary>
		/// Overridden NeedPostData property
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override bool NeedPostData
		{
			get { return true; }
		}

		/// <summary>
		/// Populates the post data into the data model
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected internal override bool PopulateDataModelFromPostData(System.Collections.Specialized.NameValueCollection postData)
		{
		     
			// In PostData mode nothing is read back and false is returned without calling the base
			// class.
			if( DataModelMode == Enterprise.WebControls.DataModelMode.PostData )
			{
				return false;
			}

			// get the base class to do this's work.
			//
			bool postDataChanged = base.PopulateDataModelFromPostData( postData );

			// The child controls are only set once CreateControlHierarchyFromDataModel has run;
			// before that, the post data is left alone and only the base result is returned.
			if( _allPageRadioButton != null && _selectedPageRadioButton != null &&
				_fromTextBox != null && _toTextBox != null )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append( UniqueID );
				sb.Append( IdSeparator );
			        
			        
				// Find the checked item by looking for the GroupName
				// With IE both radio buttons are in the colleciton
				// but with Netscape, only the checked one is in the 
				// post data collection
				System.Text.StringBuilder grp = new System.Text.StringBuilder();
				grp.Append( sb.ToString() );
				grp.Append( PAGE_GROUPNAME );

				string value = postData[grp.ToString()];
				// The group value may arrive bare or already carrying the control's "UniqueID$"
				// prefix; a bare value gets the prefix so it can be compared with the radio
				// button's UniqueID. If the group key is absent from the post data, value is null
				// and this line throws.
				if(value.IndexOf(IdSeparator) == -1)
				{
				  value = sb.ToString() + value;
				}


				// Any value other than the All Pages button counts as a page range, so a missing
				// or unexpected selection also sets AllPages to false.
				if( value == _allPageRadioButton.UniqueID )
				{
					AllPages = true;
					FromPage = DEFAULT_PAGE.ToString();
					ToPage = DEFAULT_PAGE.ToString();
				}
				else
				{
					// Actually this is not true since the radio button
					// could have been unchecked for IE.
					AllPages = false;
					// The text boxes are read from the raw post data, not from their Text
					// properties, and may be null or non-numeric here; checking the numbers is
					// left to the validator.
					FromPage = postData[_fromTextBox.UniqueID];
					ToPage = postData[_toTextBox.UniqueID];
				}
			}

			return postDataChanged;
		}

		/// <summary>
		/// Creates the control hierachy from the data model
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Collections.IList CreateControlHierarchyFromDataModel()
		{

			// get the controls from the base class
			//
			IList arrayList = base.CreateControlHierarchyFromDataModel();

			// Create the controls
			//
			TableRow tableRow = new TableRow();
			arrayList.Add( tableRow );

			TableCell labelCell = new TableCell();
			tableRow.Cells.Add( labelCell );
			labelCell.HorizontalAlign = _labelAlignment;

			Label rangeLabel = new Label();
			// The label text is HTML-encoded, and the trailing &nbsp; is added after encoding so
			// it stays a real space before the radio buttons.
			rangeLabel.Text = HttpUtility.HtmlEncode(RangeLabelText) + "&nbsp;";
			labelCell.Controls.Add( rangeLabel );

			TableCell allPagescell = new TableCell();
			tableRow.Cells.Add( allPagescell );

			_allPageRadioButton = new RadioButton();
			// AutoPostBack makes every change round-trip, so the handler below can enable or
			// disable the text boxes on the server.
			_allPageRadioButton.AutoPostBack = true;
			// Both buttons share one GroupName so the browser posts one value for the pair, which
			// is the value read in PopulateDataModelFromPostData.
			_allPageRadioButton.GroupName = PAGE_GROUPNAME;
			_allPageRadioButton.Checked = _allPages;
			allPagescell.Controls.Add( _allPageRadioButton );
			Label allPageLabel = new Label();
			allPageLabel.Text = GetLocalizedString( "IDS_ALL_PAGES" );
			allPagescell.Controls.Add( allPageLabel );

			TableRow tableRow2 = new TableRow();
			arrayList.Add( tableRow2 );

			TableCell labelCell2 = new TableCell();
			tableRow2.Cells.Add( labelCell2 );

			TableCell selPagecell = new TableCell();
			tableRow2.Cells.Add( selPagecell );

			_selectedPageRadioButton = new RadioButton();
			_selectedPageRadioButton.AutoPostBack = true;
			_selectedPageRadioButton.GroupName = PAGE_GROUPNAME;
			_selectedPageRadioButton.Checked = ! _allPages;
			selPagecell.Controls.Add( _selectedPageRadioButton );

			// The localized range text is split into pieces, and "{0}" and "{1}" mark where the
			// from and to boxes go, so translations can reorder them. A piece that is neither
			// becomes a plain label. If a marker is missing, its text box is never created.
			IList strings = AlraLios.Enterprise.WebControls.Utils.InternalUtils.SplitLocalizedResourceString(GetLocalizedString( "IDS_SELECTED_PAGERANGE" ) );
			foreach( string item in strings )
			{
				if( item == "{0}" )
				{
					_fromTextBox = new TextBox();
					// These IDs must match ControlToValidate and ControlToValidate2 below, or the
					// validator cannot find its boxes.
					_fromTextBox.ID = FromTextBoxID;
					_fromTextBox.Width = _inputControlWidth;
					_fromTextBox.Text = _fromPage;
					// The boxes are editable only when the range option is chosen; the handler
					// keeps this rule after each change.
					_fromTextBox.Enabled = ! _allPages;
					selPagecell.Controls.Add( _fromTextBox );
				}
				else if( item == "{1}" )
				{
					_toTextBox = new TextBox();
					_toTextBox.ID = ToTextBoxID;
					_toTextBox.Width = _inputControlWidth;
					_toTextBox.Text = _toPage;
					_toTextBox.Enabled = ! _allPages;
					selPagecell.Controls.Add( _toTextBox );
				}
				else
				{
					Label pagesLabel = new Label();
					pagesLabel.Text = item;
					selPagecell.Controls.Add( pagesLabel );
				}
			}

			// Add the page range validator.
			//

			PageRangeValidator validator = new PageRangeValidator();
			validator.Text = "*";
			validator.ErrorMessage = GetLocalizedString( "IDS_ERROR_INVALID_PAGE" );
			validator.Display = ValidatorDisplay.Dynamic;
			validator.ControlToValidate = FromTextBoxID;
			validator.ControlToValidate2 = ToTextBoxID;
			validator.HasMinimumValue = true;
			// A minimum of "0" with IncludeMinimumValue false plus an Integer type means both
			// numbers must be whole and at least 1. There is no upper limit, and the check does
			// not require from to be no more than to.
			validator.MinimumValue = "0";
			validator.IncludeMinimumValue = false;
			validator.HasMaximumValue = false;
			validator.HasMinimumValue2 = true;
			validator.MinimumValue2 = "0";
			validator.IncludeMinimumValue2 = false;
			validator.HasMaximumValue2 = false;
			validator.Type = ValidationDataType.Integer;
			selPagecell.Controls.Add( validator );

			_allPageRadioButton.CheckedChanged += new EventHandler( PageRadioButton_OnCheckedChanged );
			_selectedPageRadioButton.CheckedChanged += new EventHandler( PageRadioButton_OnCheckedChanged );
			
			// Pass the cascaded properties on
			//
			CascadeProperties( arrayList );

			return arrayList;
		}

		/// <summary>
		/// Renders the tables to text with the appropriate markup to show a range text
		/// box.
		/// </summary>
		/// <param name="output">The HTML writer to write the range text box's markup to.</param>
		protected override void Render(System.Web.UI.HtmlTextWriter output)
		{
		    // Only the children are rendered, so no wrapping tag is written for this control.
		    foreach( System.Web.UI.Control child in this.Controls )
		    {
			child.RenderControl(output);
		    }
		}

		/// <summary>
		/// Event handler for the page radio buttons. Enables the page text boxes when
		/// the selected pages option is checked and resets them to page "1".
		/// </summary>
		private void PageRadioButton_OnCheckedChanged( object source, EventArgs e )
		{
			// Both boxes follow the range button. They are reset to "1" on every change, in either
			// direction, so any typed range is dropped.
			_fromTextBox.Enabled = _selectedPageRadioButton.Checked;
			_toTextBox.Enabled = _selectedPageRadioButton.Checked;

            //Write out the text boxes with page number "1" incase later they click on the [Selected Pages :] option
            _fromTextBox.Text = "1";
            _toTextBox.Text = "1";

		}
	}
}
