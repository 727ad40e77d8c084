/*
 * Builds one table row for entering a lines-per-page count: a localized label cell, then an input
 * cell holding a text box, text pieces and a range validator. The value is read back into Value
 * from the posted data. CreateControlHierarchyFromDataModel creates the text box and keeps it in
 * _linesTextBox. PopulateDataModelFromPostData uses that text box's UniqueID to look up the posted
 * value, so Value only changes after the hierarchy has been built.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using AlraLios.Enterprise.WebControls.Utils ;

namespace  AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// This control is the dynamic version of the LinesOption HML control.
	/// </summary>
	[ToolboxItem(false)]
	internal class LinesOption : BaseControl
	{
		#region LinesOption implementation

		/// <summary>
		/// The text box ID and the validator's ControlToValidate both use this constant, so they
		/// always match.
		/// </summary>
		private const String LinesTextBoxID = "LinesTB";				
		/// <summary>
		/// Held as a string, "60" by default, so whatever text was posted, valid or not, is shown
		/// again in the text box.
		/// </summary>
		private String _lines = DEFAULT_LINES.ToString();
        internal const int DEFAULT_LINES = 60;
		private Unit _inputControlWidth = Unit.Pixel(50);
		private String _linesLabelText = null;
		private HorizontalAlign _labelAlignment = HorizontalAlign.Right;

		// we keep reference to the form control, because we need its posted value
		// to save it in the data model
		private TextBox _linesTextBox = null;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal LinesOption(BaseControl ownerControl) : base(ownerControl)
		{
		}
        
		internal String  LinesLabelText
		{
			// Only a null override falls back to the localized IDS_LINES text; an empty string is
			// kept as set.
			get {return _linesLabelText == null ? GetLocalizedString("IDS_LINES") : _linesLabelText;}
			set {_linesLabelText = value;}
		}
		internal HorizontalAlign LabelAlignment
		{
			get {return _labelAlignment;}
			set {_labelAlignment = value;}
		}

		internal String Value
		{
			get {return _lines;}
			set {_lines = value;}
		}
		#endregion
        
		#region BaseControl overrides

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override bool NeedPostData
		{
			get {return true;}
		}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected internal override bool PopulateDataModelFromPostData(System.Collections.Specialized.NameValueCollection postData)
		{
			// In PostData mode it returns false at once and leaves Value unchanged.
			if (this.DataModelMode == DataModelMode.PostData)
			{
				return false; 
			}

			bool anyValidationError = base.PopulateDataModelFromPostData(postData); 

			// Null until the hierarchy is built, and also stays null if the localized template
			// yields no "{0}" piece; Value is then left as it was.
			if (_linesTextBox != null)
			{				
				// A key missing from postData gives null, so Value becomes null.
				Value = postData[_linesTextBox.UniqueID];
			}
		
			return anyValidationError;
		}
		/// <summary>
		/// Method that creates the control hierarchy from data model
		/// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IList CreateControlHierarchyFromDataModel()
		{
			IList controlList = base.CreateControlHierarchyFromDataModel();

			// now, create the larger control
			TableRow mainRow = new TableRow();                                    				
			controlList.Add(mainRow);
              
			// create the label cell
			TableCell labelCell = new TableCell();
			Label labelControl = new Label();
			// The label text is HTML-encoded first, so only the appended non-breaking space
			// reaches the page as markup.
			labelControl.Text = HttpUtility.HtmlEncode(LinesLabelText) + "&nbsp;";
			labelCell.HorizontalAlign = _labelAlignment;
			labelCell.Controls.Add(labelControl);
			mainRow.Cells.Add(labelCell);

			// create the input control
			TableCell inputCell = new TableCell();		   
			mainRow.Cells.Add(inputCell);

			// Pieces are added in order: a "{0}" piece becomes the text box, and every other piece
			// becomes a plain label. For example, the pieces "{0}" and " per page" give a text box
			// followed by a label.
			IList inputControlsList = InternalUtils.SplitLocalizedResourceString (GetLocalizedString("IDS_LINES_PER_PAGE"));
		  
			foreach (string item in inputControlsList)
			{
				if (item == "{0}")
				{
					// this should be exactly one input form control
					_linesTextBox = new TextBox();
					_linesTextBox.ID = LinesTextBoxID;
					_linesTextBox.Width = _inputControlWidth;
					// Prefilled with the current Value, which may be posted text that failed
					// validation.
					_linesTextBox.Text = Value;
					
					inputCell.Controls.Add(_linesTextBox);
				}
				else
				{
					Label  descriptionLabel = new Label ();
					descriptionLabel.Text = item;
					inputCell.Controls.Add(descriptionLabel);
				}
			}
			
			SpecificRangeValidator timeOutValidator = new SpecificRangeValidator ();
			timeOutValidator.ControlToValidate = LinesTextBoxID;
			timeOutValidator.Display = ValidatorDisplay.Dynamic;
			timeOutValidator.Text = "*";
			timeOutValidator.ErrorMessage = GetLocalizedString ("IDS_ERROR_INVALID_LINES");
			// The minimum is exclusive and there is no maximum, so for integers "0" and "-3" fail
			// while "1" passes.
			timeOutValidator.MinimumValue = "0";
			timeOutValidator.IncludeMinimumValue = false ;
			timeOutValidator.HasMinimumValue = true;
			timeOutValidator.HasMaximumValue = false;
			timeOutValidator.Type  = ValidationDataType.Integer ;
			inputCell.Controls.Add(timeOutValidator);
	  
			CascadeProperties(controlList);
			return controlList;
		}

		/// <summary>
		/// Method that renders the control to the output stream given as parameter
		/// </summary>
		protected override void Render(HtmlTextWriter output)
		{                        
			// do custom rendering
			foreach (Control control in base.Controls)
			{
				// Only the child controls are written, with no enclosing tag of this control's
				// own.
				control.RenderControl(output);
			}
		}
		#endregion
	}
}
