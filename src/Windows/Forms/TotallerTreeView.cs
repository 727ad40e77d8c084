namespace AlraLios.Windows.Forms
{
	using System;
    using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using AlraLios.FenraBex.ViewerObjectModel;
	
    [ToolboxItem(false)]
    public class TotallerTreeView : System.Windows.Forms.TreeView
    {
        /// <summary>
        /// While true, MouseDown and AfterSelect are not raised, and expand or collapse does not
        /// write NodeExpanded into the group node.
        /// </summary>
        private bool noEvent = false;
        private GroupNodeControl rootNode = null;
        private System.Drawing.Font m_fontTreeView = null;

        /// <summary>
        /// Constructor for the tree view.
        /// </summary>
		public TotallerTreeView() 
		{ 
            InitTotallerTreeView();
		} //end of constructor

        protected override void Dispose(bool disposeManaged)
        {
            if (disposeManaged)
            {
                if (m_fontTreeView != null)
                {
                    m_fontTreeView.Dispose();
                    m_fontTreeView = null;
                }
            }
            base.Dispose(disposeManaged);
        }

        private void InitTotallerTreeView()
        {
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // use the system dialog font
            if (m_fontTreeView == null)
            {
                m_fontTreeView = SystemFonts.DialogFont;
            }
            this.Font = m_fontTreeView;

            loadImageList();

        } //end of Init

		// Updates the report with an entire new GroupTree object -- the tree will clear
		// out and rebuild itself.
		public void Update(TotallerTree tree) 
		{
			// noEvent is set before CollapseAll so collapsing the old nodes does not write into
			// their group nodes. BeginUpdate holds repainting until EndUpdate. A null tree, or a
			// tree with no root, leaves the view empty.
			noEvent = true;
			BeginUpdate();			
			CollapseAll();
			RemoveAll();
			rootNode = null;
			TotallerTreeNode root = null;

		
			if (tree != null)
				root = tree.TreeRoot;
			if (root != null)
				AddNodes(root);

			noEvent = false;
			EndUpdate();
		}
		// the following routine loads an image list of viewer icons for use by the tree
		private void loadImageList() 
		{
            // The bitmaps come from resources embedded alongside this type. Magenta (255,0,255) is
            // drawn transparent. Index 0 is the drill icon; index 1 is the no-drill image and the
            // tree's default.
            Bitmap drillIcon = new Bitmap(this.GetType(),"DrillImage.bmp");
            Bitmap noDrillIcon = new Bitmap(this.GetType(),"NoDrillImage.bmp");

            ImageList imageList = new ImageList();
            imageList.Images.Add(drillIcon,Color.FromArgb(255,0,255));
            imageList.Images.Add(noDrillIcon,Color.FromArgb(255,0,255));
			ImageList = imageList;
			ImageIndex = 1;
			SelectedImageIndex = 1;
		}

		// For a GroupNodeControl, see if it is a drilldown, and then
		// draw a viewer icon next to the word, else draw a blank.
		private void setNodeImage(ref GroupNodeControl cNode) 
		{
			// Nodes that are not drill-downs keep the tree default, index 1.
			if (cNode.GroupNode.IsDrillDownNode) 
			{
				cNode.ImageIndex = 0;
				cNode.SelectedImageIndex = 0;
			}
		}

		// Add the nodes for the tree.
		//
		private void AddNodes(TotallerTreeNode node) 
		{
            //  if the root node is null, the tree is empty, so exit

			if (node == null) 
				return;
			
			// Only loaded subgroups are added. rootNode ends up as the first top-level node, or
			// null when there are none. The recursive call binds to the GroupNodeControl overload.
			int sub_num = node.getNumberOfLoadedSubgroups();
			
            for (int i = 0; i < sub_num; i++) 
			{
				GroupNodeControl childGNC = new GroupNodeControl(node.getNthSubgroup(i));
				setNodeImage(ref childGNC);
				if (i == 0) 
				{
					rootNode = childGNC;
				}

				Nodes.Add(childGNC);
				AddNodes(childGNC);

			} //end of for
		} //end of "AddNodes(TreeNode)"


		// do the work of adding the nodes to the group tree
		private void AddNodes(GroupNodeControl cNode) 
		{
			
			//  if the root node is null, the tree is empty, so exit

			if (cNode == null) 
				return;
			TotallerTreeNode node = cNode.GroupNode;
			int sub_num = node.getNumberOfLoadedSubgroups();
			
			for (int i = 0; i < sub_num; i++) 
			{
				GroupNodeControl childGNC = new GroupNodeControl(node.getNthSubgroup(i));
				setNodeImage(ref childGNC);
				cNode.Nodes.Add(childGNC);
				AddNodes(childGNC);

			} //end of for

			// Expansion is applied after the children exist, restoring the state stored in the
			// group node.
			if (node.NodeExpanded)
				cNode.Expand();
		} //end of "AddNodes(TTN)"
		private void RemoveAll() 
		{
			noEvent = true;
			Nodes.Clear();
			noEvent = false;
		}

		protected override void OnAfterExpand(TreeViewEventArgs e) 
		{
			nodeExpanded(e, true);
			base.OnAfterExpand(e);
		}

		protected override void OnAfterCollapse(TreeViewEventArgs e) 
		{
			nodeExpanded(e, false);
			base.OnAfterCollapse(e);
		}

		/// <summary>
		/// Raises the MouseDown event.
		/// </summary>
		/// <param name="e">Provides data for the <see cref="E:System.Windows.Forms.Control.MouseDown"/> event.</param>
		protected override void OnMouseDown(MouseEventArgs e) 
		{
			if (noEvent)       
				return;
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Raises the AfterSelect event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.TreeViewEventArgs"/> that contains the event data.</param>
		protected override void OnAfterSelect(TreeViewEventArgs e) 
		{   
			if (noEvent)
				return;
			base.OnAfterSelect(e);
		}   


		/// <summary>
		/// This method sets the TTN's NodeExpanded flag to be used in saving state.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.TreeViewEventArgs"/> that contains the event data.</param>
		private void nodeExpanded(TreeViewEventArgs e, Boolean expanded) 
		{
			if (noEvent)
				return;
			// The cast holds because AddNodes only ever adds GroupNodeControl nodes.
			GroupNodeControl gnc = (GroupNodeControl)e.Node;
			TotallerTreeNode ttn = gnc.GroupNode;
			ttn.NodeExpanded = expanded;
		}

    } //end of class TotallerTreeView

}
