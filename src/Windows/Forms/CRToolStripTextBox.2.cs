/*
 * Moves focus on Ctrl+Left and Ctrl+Right to the previous or next selectable item of the text
 * box's parent strip, wrapping around at either end. All other keys go to the base handling.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms
{
	public class CRToolStripTextBox : ToolStripTextBox
	{
		[System.Security.SecuritySafeCritical]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only the exact combinations match: Ctrl+Shift+Left, for example, falls through to
			// the base handler.
			if ( keyData == (Keys.Control | Keys.Left) )
			{
				this.TabToPrev();
				return true;
			}
			else if ( keyData == (Keys.Control | Keys.Right) )
			{
				this.TabToNext();
				return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}
		private void TabToPrev()
		{
			ToolStripItemCollection items = this.Parent.Items;
			int i = items.IndexOf(this);
			// The index wraps from 0 to Count-1. The loop stops at the first item whose CanSelect
			// is true, which may be this box itself.
			do 
			{
				if ( i == 0 )
					i = items.Count - 1;
				else
					--i;
			} while ( !items[i].CanSelect );
			this.Parent.Focus();
			items[i].Select();
		}
		private void TabToNext()
		{
			ToolStripItemCollection items = this.Parent.Items;
			int i = items.IndexOf(this);
			do 
			{
				if ( i == items.Count - 1 )
					i = 0;
				else
					++i;
			} while ( !items[i].CanSelect );
			this.Parent.Focus();
			items[i].Select();
		}
	}
}
