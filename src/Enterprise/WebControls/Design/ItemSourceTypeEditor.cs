using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
namespace AlraLios.Enterprise.WebControls.Design
{
	/// <summary>
	/// Summary description for ItemSourceTypeEditor.
	/// </summary>
	abstract class ItemSourceTypeEditor: UITypeEditor
	{
		bool _isAllChecked;
		protected bool IsAllChecked{ get { return _isAllChecked  ; } set{ _isAllChecked = value;}}
		/// <summary>
		/// Item 0 is treated as "All"; it is exclusive with every other item, and at least one item
		/// always stays checked.
		/// </summary>
		protected void ListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckedListBox cl = (CheckedListBox)sender;
			
			if (cl.SelectedIndex == 0)
			{
				_isAllChecked = true;
			
				// "All" selected and all other items must unselect.
				for (int i =1; i < cl.Items.Count; i++)
					cl.SetItemCheckState(i, CheckState.Unchecked); 
			}
			else
			{
				_isAllChecked = false;
				if (cl.GetItemCheckState(0) == CheckState.Checked)
					// Any item other than "ALL" can not be checked if "ALL" is checked.
					cl.SetItemCheckState(0, CheckState.Unchecked); 

				// If unchecking left nothing checked, the item just selected is checked again so
				// the list is never empty.
				if (cl.CheckedItems.Count <= 0)
					// User must select at least one item from the list.
					cl.SetItemCheckState(cl.SelectedIndex, CheckState.Checked); 

			}
		}


		/// <summary>
		/// GetEditStyle implementation for all derived editor classes
		/// </summary>
		/// <param name="context"></param>
		/// <returns>The User Interface Type Editor style (UITypeEditor.Modal)</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// the editor class uses UITypeEditorEditStyle.Modal style.
			
			return UITypeEditorEditStyle.Modal;
		}
	}
}
