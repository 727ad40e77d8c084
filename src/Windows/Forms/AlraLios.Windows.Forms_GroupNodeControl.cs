/*
 * A Windows Forms tree node that wraps a TotallerTreeNode and copies its GroupName into the node's
 * caption only at construction, so setting GroupNode later leaves Text unchanged.
 */
using System.Windows.Forms;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Windows.Forms
{
	public class GroupNodeControl : TreeNode
	{
		TotallerTreeNode node = null;

		public GroupNodeControl(TotallerTreeNode node)
		{
			this.node = node;
			InitGroupNodeControl();	
		}
		private void InitGroupNodeControl()
		{
            this.Text=node.GroupName;
		}
		public TotallerTreeNode GroupNode
		{
			get{return node;}
			set{node = value;}
		}
	}
}
