using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using AlraLios.Enterprise.Design;

namespace AlraLios.Enterprise.WebControls.Design
{
	/// <summary>
	/// Contains the implementation for the dropdown editor in the Controls Collection Editors of the
	/// Authentication Types.
	/// </summary>
	internal sealed class VisibleAuthTypesEditor : UITypeEditor
	{
		/// <summary>
		/// Set when the list opens and changed by the selection handler; after the drop-down closes
		/// it decides whether every installed type is stored.
		/// </summary>
		private bool _isAllChecked = false;

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
		
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			Identity ident = (Identity)context.Instance;
			
			// Set up checkedlistbox and add all possible authtypes
			CheckedListBox lb = new CheckedListBox();
			
			// An empty visible list and a complete one both count as "All". For example, 0 of 3 or
			// 3 of 3 both check "All".
			_isAllChecked = (ident.VisibleAuthentications.Count <= 0) || (ident.VisibleAuthentications.Count == ident.InstalledAuths.Count);
			lb.Items.Add(ResourceManager.GetString("IDS_ALL"), _isAllChecked);
			
			
			foreach (DictionaryEntry key in ident.InstalledAuths)
			{
				String authTemp = (String)key.Value;
				// When "All" is checked, no individual type is checked, so the two states stay
				// exclusive.
				bool isChecked = !_isAllChecked && ident.VisibleAuthentications.Contains(authTemp);
				lb.Items.Add(authTemp, isChecked);
			}
	
			// Adjust size
			lb.Height = DesignUtils.GetPreferredHeight(lb);
			lb.Width = DesignUtils.GetPreferredWidth(lb);
	
			lb.SelectedIndexChanged += new EventHandler(ListBox_SelectedIndexChanged);
			lb.DoubleClick += new EventHandler(ListBox_SelectedIndexChanged);
			lb.CheckOnClick = true;
	
			edSvc.DropDownControl(lb);
		    
			// Trying to get a better granularity with this to improve serialization
			// performance
			ident.VisibleAuthentications.Clear();
	
			if (_isAllChecked)
			{
				// "All" is stored as the full installed list. IdentityComponentSerializer then
				// writes no entries, because the count is not below the installed count.
				foreach (DictionaryEntry item in ident.InstalledAuths)
				{
					ident.VisibleAuthentications.Add(item.Value);
				}
			}
			else
			{
				foreach (String item in lb.CheckedItems)
				{
					ident.VisibleAuthentications.Add(item);
				}
			}
		    
			// The list is changed in place, so the change is reported explicitly for the designer
			// to mark the component modified and reserialize it. The value itself is returned
			// unchanged.
			context.OnComponentChanged();
			return value;
		}

		/// <summary>
		/// Same exclusivity rule as the options editor. It also records whether "All" (index 0) is
		/// the current choice.
		/// </summary>
		private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckedListBox listBox = (CheckedListBox) sender;

			if (listBox.SelectedIndex == 0)  
			{
				// All option selected - uncheck others
				_isAllChecked = true;
                for (int i = 1; i < listBox.Items.Count; i++)
                    listBox.SetItemCheckState(i, CheckState.Unchecked);
			}
			else  
			{
				// Any option selected  - uncheck all
				_isAllChecked = false;
				if (listBox.GetItemCheckState(0) == CheckState.Checked)
					listBox.SetItemCheckState(0, CheckState.Unchecked);
			}

			// At least one element has to be checked
			if (listBox.CheckedItems.Count <= 0)
				listBox.SetItemCheckState(listBox.SelectedIndex, CheckState.Checked);
		}
	}
}
