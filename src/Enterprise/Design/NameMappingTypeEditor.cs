using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AlraLios.Enterprise.Design
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class NameMappingTypeEditor : UITypeEditor
    {
		protected abstract NameMapping[] GetPossibleNames();
		protected abstract IList GetSelectedNames( object instance );

        public NameMappingTypeEditor()
        {
            _isAllChecked = false;
        }

        /// <summary>
        /// Used to specify the editing style of the value
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Used to edit an object's property with a user interface.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
        /// <param name="provider">An IServiceProvider that this UITypeEditor can use to gain services.</param>
        /// <param name="value">The object to edit the value of.</param>
        /// <returns>The new value of the object.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService tempService = (IWindowsFormsEditorService)
                provider.GetService(typeof(IWindowsFormsEditorService));

            NameMapping[] tempMap = this.GetPossibleNames();
            // This list is cleared and refilled after the drop-down closes, so it must be the
            // object's own list, not a copy.
            IList tempList = this.GetSelectedNames(context.Instance);

            CheckedListBox tempListBox = new CheckedListBox();
            tempListBox.CheckOnClick = true;
            tempListBox.DisplayMember = "Name";
            tempListBox.ValueMember = "ID";
            
            // If a user can select All, add the all option.
            if( this.GetNeedAll() )
            {
                // An empty selection means "All", so All starts checked when nothing is selected.
                _isAllChecked = (tempList.Count == 0);
                tempListBox.Items.Add(ResourceManager.GetString("IDS_ALL"), _isAllChecked );
                tempListBox.SelectedIndexChanged += new EventHandler(this.ListBox_SelectedIndexChanged);
            }

            foreach(NameMapping tempMapping in tempMap)
            {
                // While All is checked the other items start unchecked, so All and single names
                // are never checked together.
                bool tempChecked = (_isAllChecked == false && tempList.Contains(tempMapping.ID));
                tempListBox.Items.Add(tempMapping.Name, tempChecked);
            }
            
            // Height or width of zero or less from a subclass means size the box to its items.
            tempListBox.Height = this.GetListBoxHeight();
            if ( tempListBox.Height <= 0 )
                tempListBox.Height = DesignUtils.GetPreferredHeight(tempListBox);

            tempListBox.Width = this.GetListBoxWidth();
            if ( tempListBox.Width <= 0 )
                tempListBox.Width = DesignUtils.GetPreferredWidth( tempListBox );

            // Blocks until the drop-down closes.
            tempService.DropDownControl(tempListBox);

            tempList.Clear();

            if(_isAllChecked == false)
            {
                // Checked items are names; they are turned back into IDs by looking them up in
                // tempMap, so names must be unique.
                foreach( string tempName in tempListBox.CheckedItems )
                {
                    tempList.Add(AlraLios.Enterprise.Utils.Utilities.IDFromName(tempMap, tempName));
                }
            }

            // Raised even when the list is unchanged, since the edit happened inside the list
            // rather than through the returned value.
            context.OnComponentChanged();

            // The same object is returned because the list was edited in place.
            return value;
        }

		/// <summary>
		/// Override to return true so that the Select All option is
		/// shown in the checkbox
		/// </summary>
		/// <returns></returns>
		protected virtual bool GetNeedAll()
		{
			return false;
		}

		protected virtual int GetListBoxHeight()
		{
			return 0;
        }

		protected virtual int GetListBoxWidth()
		{
			return 0;
        }

        /// <summary>
        /// Only hooked up when All is shown, so index 0 here is always the All entry.
        /// </summary>
        private void ListBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            CheckedListBox listBox = (CheckedListBox)sender;

            // Need to make sure that Select All can't be multiple checked
            if (listBox.SelectedIndex == 0) // if all
            {
                _isAllChecked = true;
                for (int i=1; i<listBox.Items.Count; i++)
                    listBox.SetItemCheckState(i, CheckState.Unchecked);
            }
            else // if not all
            {
                _isAllChecked = false;
                // uncheck the 'ALL' checkbox
                if(listBox.GetItemCheckState(0) == CheckState.Checked)
                    listBox.SetItemCheckState(0, CheckState.Unchecked);
                // keep at least one item checked
                if (listBox.CheckedItems.Count <= 0)
                    listBox.SetItemCheckState(listBox.SelectedIndex, CheckState.Checked);
            }
        }

        /// <summary>
        /// Only used if Items array is empty in CheckedListBox. Used to decide whether or not to check All.
        /// </summary>
        private bool _isAllChecked;
    }
}
