/*
 * Renders and reads back one directory input as a single table row: a label cell, and an input
 * cell holding a text box, an optional placeholder drop-down and an optional required-field
 * validator. CreateControlHierarchyFromDataModel builds the row from DirectoryValue and keeps the
 * text box in a field. PopulateDataModelFromPostData later reads that text box's posted value, so
 * the hierarchy must be built before post data can be picked up. The drop-down's client handler is
 * attached at PreRender, once the text box's ClientID is settled.
 */
using System;

using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace AlraLios.Enterprise.WebControls
{
    /// <summary>
    ///		Control to get the directory path to be associated with a disk file destination.
    /// </summary>
    [ToolboxItem(false)]
    internal class Directory : BaseControl 
    {
        private TextBox _directoryTextBox = null;
        private DropDownList _addDropDownList = null;
        /// <summary>
        /// Every text box built by this control gets this fixed width of 200 pixels, and no member
        /// changes it.
        /// </summary>
        private Unit _inputControlWidth = Unit.Pixel(200);
        private string _directory = String.Empty;
        private string _directoryLabelText = null;
        private string _errorMessage = null;
        private bool _showPlaceholders = false;
        private HorizontalAlign _labelAlignment = HorizontalAlign.Right;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal Directory(BaseControl ownerControl) : base(ownerControl) {}
        
        internal string DirectoryValue 
        {
            get { return _directory; }
            set { _directory = value; }
        }
        
        internal string DirectoryLabelText 
        {
            get 
            {
                // A null field falls back to the localized IDS_DIRECTORY string, so assigning null
                // restores the default label.
                return (_directoryLabelText != null) ? _directoryLabelText : GetLocalizedString("IDS_DIRECTORY");
            }

            set { _directoryLabelText = value; }
        }
        
        internal string ErrorMessage 
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
        
        internal bool ShowPlaceholders
        {
            get { return _showPlaceholders; }
            set { _showPlaceholders = value; }
        }

        internal HorizontalAlign LabelAlignment
        {
            get { return _labelAlignment; }
            set { _labelAlignment = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override bool NeedPostData
        {
            get { return true; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
        {
            // In PostData mode this returns false at once, without calling the base class or
            // touching DirectoryValue.
            if (DataModelMode == DataModelMode.PostData)
                return false;
            
            bool result = base.PopulateDataModelFromPostData(postData);

            // The text box exists only after CreateControlHierarchyFromDataModel has run. Before
            // that, DirectoryValue keeps its current value and only the base result is returned.
            if (_directoryTextBox != null)
            {
                // Posted form fields are keyed by the control's UniqueID, so this picks up exactly
                // what was submitted for this text box.
                DirectoryValue = postData[_directoryTextBox.UniqueID];
                
                // HTML control defaults to null value when not on form
                if (DirectoryValue == null)
                    DirectoryValue = String.Empty;
            }
            
            return result;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override IList CreateControlHierarchyFromDataModel()
        {
            IList controlHierarchy = base.CreateControlHierarchyFromDataModel();
            TableRow row = new TableRow();
            controlHierarchy.Add(row);

            TableCell labelCell = new TableCell();
            labelCell.HorizontalAlign = _labelAlignment;
            row.Cells.Add(labelCell);
            
            Label dirControlLabel = new Label();
            // The label is HTML-encoded, so a label such as a<b shows literally rather than being
            // read as markup.
            dirControlLabel.Text = HttpUtility.HtmlEncode(DirectoryLabelText);
            labelCell.Controls.Add(dirControlLabel);
            
            TableCell inputCell = new TableCell();
            row.Cells.Add(inputCell);

            _directoryTextBox = new TextBox();
            _directoryTextBox.Style.Add("margin-right", "2px");
            _directoryTextBox.Width = _inputControlWidth;
            _directoryTextBox.Text = DirectoryValue;
            // The validator below finds the text box by this fixed ID, so the two must change
            // together.
            _directoryTextBox.ID = "directoryTextBox";
            inputCell.Controls.Add(_directoryTextBox);

            if (ShowPlaceholders)
            {
                _addDropDownList = new DropDownList();
                // The owner must be a Destination or this cast throws. Each key becomes the item
                // text and the value from Get becomes the item value; Get joins several values
                // stored under one key with commas.
                NameValueCollection placeholders = ((Destination)OwnerControl).PlaceholderData;
                foreach (string key in placeholders.AllKeys)
                    _addDropDownList.Items.Add(new ListItem(key, placeholders.Get(key)));

                _addDropDownList.PreRender += new EventHandler(this.AddDropDownList_OnPreRender);
                inputCell.Controls.Add(_addDropDownList);
            }

            // A null ErrorMessage adds no validator, leaving the field optional. With Dynamic
            // display the asterisk appears only while the box is empty and takes no space
            // otherwise.
            if (ErrorMessage != null)
            {
                RequiredFieldValidator dirErrorLabel = new RequiredFieldValidator();
                dirErrorLabel.ControlToValidate = _directoryTextBox.ID;
                dirErrorLabel.Display = ValidatorDisplay.Dynamic;
                dirErrorLabel.Text = "*";
                dirErrorLabel.ErrorMessage = ErrorMessage;
                inputCell.Controls.Add(dirErrorLabel);
            }
    
            // This runs after every control has been added, so the call sees the whole row.
            CascadeProperties(controlHierarchy);

            return controlHierarchy;
        }

       /// <summary>
       /// Writes each child control in order and emits no markup of its own around them.
       /// </summary>
       protected override void Render(HtmlTextWriter output)
        {
            // Renders the subordinate output
            foreach (Control c in Controls)
                c.RenderControl(output);
        }

        /// <summary>
        /// The attribute is added at PreRender rather than at creation so that the text box's
        /// ClientID reflects where it finally sits in the control tree. Choosing an item calls the
        /// client function addProperty with the list and that ID.
        /// </summary>
        private void AddDropDownList_OnPreRender(object source, EventArgs e)
        {
            _addDropDownList.Attributes.Add("onChange", "addProperty(this, '" + _directoryTextBox.ClientID + "')");
        }
     }
}
