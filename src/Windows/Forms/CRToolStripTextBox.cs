/*
 * Lets Ctrl+Left and Ctrl+Right move focus from this tool-strip text box to the previous or next
 * selectable item on the same strip, wrapping at either end; every other key goes to the normal
 * text box handling.
 */
using System;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms
{
    public class CRToolStripTextBox : ToolStripTextBox
    {
        /// <summary>
        /// ProcessCmdKey sees the key before the text box does, so returning true keeps the text
        /// box from also acting on these two chords.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Left))
            {
                TabToPrev();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.Right))
            {
                TabToNext();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TabToPrev()
        {
            ToolStripItemCollection itemCol = this.Parent.Items;
            int currentItem = itemCol.IndexOf (this);
            // The do-while steps at least once, so the search starts at the neighbour rather than
            // at this box; items whose CanSelect is false are skipped.
            do 
            {
                if (currentItem == 0)
                    // Cycle to the last item
                    currentItem = itemCol.Count - 1;
                else
                    --currentItem;
            }
            while (!itemCol[currentItem].CanSelect);

            this.Parent.Focus();
            itemCol[currentItem].Select();
        }

        private void TabToNext()
        {
            ToolStripItemCollection itemCol = this.Parent.Items;
            int currentItem = itemCol.IndexOf (this);
            do 
            {
                // Worked example: with five items and this box at index 4, the index wraps to 0
                // before CanSelect is checked.
                if (currentItem == itemCol.Count - 1)
                    // Cycle to the first item
                    currentItem = 0;
                else
                    ++currentItem;
            }
            while (!itemCol[currentItem].CanSelect);

            this.Parent.Focus();
            itemCol[currentItem].Select();
        }
    }
}
