/*
 * Hosts a tree view that shows a report document's group tree and turns node clicks into
 * group-tree events for registered handlers. ShowGroupTree looks the document up in the document
 * manager and builds the tree on a BackgroundWorker. The result is handed back to the UI thread,
 * where TotallerTreeView either rebuilds every node or fills in the "NeedExpand" placeholders of a
 * level-limited load. OnDocumentChange does the same load synchronously. The mouse-down,
 * after-select and double-click handlers share one counter, and an event that arrives while
 * another handler is running is queued and replayed once the outer handler finishes. A form base
 * that applies the dialog font and a search dialog that hands its text to one callback complete
 * the file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Windows.Forms
{
    /// <summary>
    /// This implements a totaller on report tree viewer control
    /// </summary>
	[ToolboxItem(false)]
	public class ReportGroupTree : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Backing delegate for BeforeExpand below. treeView_BeforeExpand forwards the inner tree
		/// view's event to it, so subscribers receive the inner tree view as sender.
		/// </summary>
		private TreeViewCancelEventHandler BeforeExpandEventHandler = null;

        public event TreeViewCancelEventHandler BeforeExpand
        {
            add { BeforeExpandEventHandler += value;}
            remove { BeforeExpandEventHandler -= value; }
        }

        private TotallerTreeView treeView = null;

		private ReportDocumentManager docManager = null;
		/// <summary>
		/// Group depth requested for lazy loads. It is passed to GetGroupTree(int) and to
		/// PartialUpdate, and it is reset to the default on construction and on each lazy document
		/// change.
		/// </summary>
		private int m_expandLevel;
		/// <summary>
		/// Multicast handler raised by FiredGroupTreeNodeClicked, built up by
		/// AddOnGroupTreeNode_Clicked and RemoveOnGroupTreeNode_Clicked.
		/// </summary>
		private GroupTreeEventHandler groupTreeEventHandler = null;
		
        // track whether any sort of mouse click is being processed
		private int m_nNumMouseEventsInMainThread = 0;


        //
        // List of events that are posted
        //
        private ArrayList m_PendingMessages = new ArrayList();
        /// <summary>
        /// Set while the queue is drained. Replayed handlers call DoPendingMessages on exit, and
        /// this flag keeps those calls from starting a nested drain.
        /// </summary>
        private bool m_bDoingPendingMessages = false;

        private RaltaNixViewer viewer = null;
        
		// a flag for BackgroundWorker to indicate expanding
		internal bool expanding = false; 
		// the default level of expansion
		private int m_DefaultExpandLevel = 2; 
		/// <summary>
		/// Receives exceptions caught in InitReportGroupTree and shows the progress animation
		/// during a mouse-driven node click.
		/// </summary>
		internal RaltaNixViewer Viewer
		{
			get
			{
				return viewer;
			}
			set
			{
				viewer = value;
			}
		}
		public ReportGroupTree()
		{
            InitReportGroupTree();
		}

		/// <summary>
		/// Creates the inner tree view, docks it to fill this control, sets the default expand
		/// level and hooks BeforeExpand, AfterSelect and MouseDown. An exception is passed to
		/// Viewer only if Viewer is already set. When this runs from the constructor, Viewer cannot
		/// have been assigned yet.
		/// </summary>
		public void InitReportGroupTree() 
		{ 
			try 
			{
				treeView = new TotallerTreeView();
				// set the position of the tree view
				treeView.Dock = DockStyle.Fill;
				// This size matters only until docking applies, because DockStyle.Fill then sizes
				// the view to this control.
				treeView.Size = new Size( 200, 500);

                // load the expand value
				ExpandLevel = m_DefaultExpandLevel; // a default starting expanding level 
				treeView.BeforeExpand += new TreeViewCancelEventHandler(treeView_BeforeExpand);
                treeView.AfterSelect += new TreeViewEventHandler(OnAfterSelectTreeNode);
                treeView.MouseDown += new MouseEventHandler(handleMouseDown);
			}
			catch ( Exception e )
			{
				if ( Viewer != null )
					Viewer.HandleExceptionEvent( this, e);
			}
			catch
			{
				// non CLS exception 
				FenraBexException ex = new FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000023)");
				if (Viewer != null)
					Viewer.HandleExceptionEvent( this, ex );
			}
			
			// add it in when you define the layout.
			if(treeView!=null)
				this.Controls.Add(treeView); 
		}


        /// <summary>
        /// Passes the original sender and args through, so a subscriber that sets e.Cancel stops
        /// the expansion.
        /// </summary>
        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (BeforeExpandEventHandler != null)
                BeforeExpandEventHandler(sender, e);
        }

		/// <summary>
		/// Detaches the tree view's handlers before base disposal. Removing a delegate that was
		/// never added leaves the event unchanged.
		/// </summary>
		protected override void Dispose(bool disposeManaged)
		{
            if (treeView != null)
            {
                treeView.BeforeExpand -= new TreeViewCancelEventHandler(treeView_BeforeExpand);
                treeView.DoubleClick -= new System.EventHandler(FireDoubleClick);
                treeView.AfterSelect -= new TreeViewEventHandler(OnAfterSelectTreeNode);
                treeView.MouseDown -= new MouseEventHandler(handleMouseDown);
            }
            base.Dispose(disposeManaged);
		}
		public ReportDocumentManager ReportDocumentManager
		{
			get
			{
				return this.docManager;
			}
			set
			{
				if ( docManager != value )
					docManager = value;
			}
		}

		// Methods
		public int ExpandLevel
		{
			get
			{
				return this.m_expandLevel;
			}
			set
			{
				m_expandLevel = value ;
			}
		}

		// Reset the expand level to default
		public void ResetExpandLevel()
		{
			m_expandLevel = m_DefaultExpandLevel ;
		}
	
		/// <summary>
		/// Starts an asynchronous load of the group tree for docURI. It returns silently when the
		/// URI is null, there is no manager or the document is not found. The lazy-load decision
		/// made here is stored on the tree view, and backgroundWorker_DoWork repeats the same test
		/// to choose a GetGroupTree overload, so the two tests must stay in step.
		/// </summary>
		public void ShowGroupTree(string docURI ) 
		{

			if ( docURI == null  ) 
				return;
			if ( docManager != null ) 
			{
				ReportDocumentBase rdBase = docManager.FindDocument( docURI );

				if ( rdBase != null ) 
				{
					// for the drill-down sub-report, use the rdManager's group level
					MainReportDocument rd = rdBase.GetReportDocument() as MainReportDocument;
					AlraLios.ReportSource.NonHTTPCachedReportSource source = rd.ReportSource as AlraLios.ReportSource.NonHTTPCachedReportSource;

					// Lazy loading applies only when the default level is below the report's
					// deepest group level. Once ExpandLevel reaches MaxGroupLevel, no "loading..."
					// placeholders are added. Any other report gets the whole tree.
					this.treeView.m_partialUpdate = false;
					// Example with default level 2: a MaxGroupLevel of 4 takes the partial path,
					// while a MaxGroupLevel of 2 or 1 loads the whole tree.
					if ( rdBase.Viewer.LazyLoadTotallerTree && m_DefaultExpandLevel < source.MaxGroupLevel )
					{
						bool hasNextLevel = true;
						if ( this.ExpandLevel == source.MaxGroupLevel )
							hasNextLevel = false;
						this.treeView.m_hasNextLevel = hasNextLevel;
						this.treeView.m_partialUpdate = true;
					}
					// Set before the worker starts and cleared only inside the UI-thread callback,
					// after the tree has been applied.
					this.expanding = true;
					// Each call creates its own worker and none is cancelled, so overlapping calls
					// each apply their result when they finish.
					BackgroundWorker backgroundWorker = new BackgroundWorker();
					backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
					backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);

					// The URI is passed as the worker argument so that DoWork can look the
					// document up again on the pool thread.
					backgroundWorker.RunWorkerAsync(docURI);
				}
			}
		}

		/// <summary>
		/// Runs on a pool thread and only builds the tree, touching no control. With lazy loading
		/// it fetches ExpandLevel levels. If ExpandLevel exceeds MaxGroupLevel it sets no result,
		/// which the completion handler treats as nothing to show. An exception thrown here reaches
		/// the completion handler as e.Error.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			ReportDocumentBase rdBase = this.docManager.FindDocument( e.Argument.ToString() );
			MainReportDocument rd = rdBase.GetReportDocument() as MainReportDocument;
			AlraLios.ReportSource.NonHTTPCachedReportSource source = rd.ReportSource as AlraLios.ReportSource.NonHTTPCachedReportSource;

			TotallerTree tree;
			if ( rdBase.Viewer.LazyLoadTotallerTree && m_DefaultExpandLevel < source.MaxGroupLevel )
			{
				if ( this.ExpandLevel <= source.MaxGroupLevel )
				{
					tree = rdBase.GetGroupTree(this.ExpandLevel);
					e.Result = tree;
				}
			}
			else
			{
				tree = rdBase.GetGroupTree();
				e.Result = tree;
			}
		}

		/// <summary>
		/// Returns early when the load was cancelled, failed or produced no tree, and in that case
		/// expanding stays true. Otherwise Invoke runs the update on the tree view's UI thread.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if ( e.Cancelled ) 
				return;
			if ( e.Error != null ) 
				return;

			if ( e.Result is TotallerTree )
			{
				this.treeView.Invoke(new MethodInvoker(delegate()
				{
					TotallerTree tree;
					tree = e.Result as TotallerTree;
					// m_partialUpdate and m_hasNextLevel are read when the load finishes. A
					// ShowGroupTree call made in between therefore changes how this result is
					// applied.
					if ( this.treeView.m_partialUpdate )
						this.treeView.PartialUpdate(tree, this.ExpandLevel, this.treeView.m_hasNextLevel);
					else
						this.treeView.Update(tree);
					this.expanding = false;
				}));
			}
		}

		/// <summary>
		/// Update(null) removes every node and leaves the view empty.
		/// </summary>
		public void Reset()
		{
			treeView.Update(null); 		//collapse the tree in case there are unloaded pages
		}

		/// <summary>
		/// Reloads the tree synchronously when the shown document changes. For a lazily loaded main
		/// report it resets ExpandLevel to the default and fetches that many levels, adding
		/// placeholders through PartialUpdate when the report has deeper groups. Other documents
		/// load either the root alone (lazy) or the full tree. If GetGroupTree returns null, the
		/// current nodes stay.
		/// </summary>
		internal void OnDocumentChange(Object sender, DocumentChangeEvent e) 
		{ 
            ReportDocumentBase rdBase = e.ReportDocument;

			if ( rdBase != null ) 
			{
                TotallerTree tree;
				if ( Viewer.LazyLoadTotallerTree && (e.ReportDocument as MainReportDocument) != null )
				{
					MainReportDocument rd = rdBase.GetReportDocument() as MainReportDocument;
					AlraLios.ReportSource.NonHTTPCachedReportSource source = rd.ReportSource as AlraLios.ReportSource.NonHTTPCachedReportSource;
					this.ExpandLevel = m_DefaultExpandLevel;

					bool hasNextLevel = true;
					tree = rdBase.GetGroupTree(this.ExpandLevel);
					if ( tree != null )
					{
						// Clearing first makes PartialUpdate see an empty view, so it takes its
						// initial-build branch instead of filling placeholders.
						this.treeView.Nodes.Clear();
						if ( m_DefaultExpandLevel < source.MaxGroupLevel )
						{
							// ExpandLevel was just set to the default, which is below
							// MaxGroupLevel on this path. The test is therefore false here and
							// hasNextLevel stays true.
							if ( this.ExpandLevel == source.MaxGroupLevel )
								hasNextLevel = false;
							this.treeView.PartialUpdate(tree, this.ExpandLevel, hasNextLevel);
						}
						else
						{
							this.treeView.Update(tree);
					}
					}
				}
				else
				{
					tree = null;
					if(Viewer.LazyLoadTotallerTree)
						tree = rdBase.GetGroupTree(0); // get the root only
					else
						tree = rdBase.GetGroupTree();
					
					if ( tree != null ) 
					{
						this.treeView.Update(tree);		//Update the tree to avoid the thread problem when the panel is changed
					}
				}
			}
		} 


        /// <summary>
        /// Turns a left click on a node's row, widened to the left to take in the plus/minus sign,
        /// into a group-tree event, then raises this control's Click. A press that arrives while
        /// another handler holds the counter is queued instead. The counter is released in finally
        /// before DoPendingMessages runs, so replayed events find it free and run normally.
        /// </summary>
        void handleMouseDown(Object sender, MouseEventArgs e)
        {
            int numMouseEvents = System.Threading.Interlocked.Increment(ref m_nNumMouseEventsInMainThread);

            try
            {
                // If we are in this code already, no need to re-enter.
                if (numMouseEvents >= 2)
                {
                    PostPendingMessage(EnumWindowsMessage.MouseDown, sender, e);
                    return;
                }

                MouseButtons button = e.Button;
                if (button == MouseButtons.Left)
                {
                    TreeNode node = treeView.GetNodeAt(e.X, e.Y);
                    if (node != null)
                    {
                        // The height of the tree node's plus/minus sign.
                        int borderOffset = 19;
                        // The bounding rectangle assumes that the plus/minus sign only plug in a 19 pixel offset of the node's width and height.
                        // Normally, this is not the case and the bounding rectangle is off.
                        Rectangle rect = new Rectangle(node.Bounds.Left - borderOffset, node.Bounds.Top, node.Bounds.Width + borderOffset, node.Bounds.Height);
                        // Example: Bounds left 40 and width 60 give a hit rectangle starting at x
                        // 21 and 79 wide. A press at x 25 on the expander therefore also raises
                        // the node event.
                        if (rect.Contains(e.X, e.Y))
                        {
                            // The fill methods of TotallerTreeView add only GroupNodeControl
                            // nodes, and a "loading..." placeholder passes this cast too, carrying
                            // an empty TotallerTreeNode.
                            GroupNodeControl gnCtrlNode = (GroupNodeControl)node;
                            TotallerTreeNode node1 = gnCtrlNode.GroupNode;
                            if (sender is TotallerTreeView)
                            {
                                // The subscribers run synchronously, so the progress animation and
                                // wait cursor span their whole run.
                                viewer.ShowProgressAnimation(true);
                                ((TotallerTreeView)sender).Cursor = Cursors.WaitCursor;
                            }
                            this.FiredGroupTreeNodeClicked(node1);
                            if (sender is TotallerTreeView)
                            {
                                viewer.ShowProgressAnimation(false);
                                ((TotallerTreeView)sender).Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                EventArgs eventargs = new EventArgs();
                // Raised for any button that reaches this point, including presses on empty space
                // or with the right button.
                this.OnClick(eventargs);
            }
            finally
            {
                // Decremented before draining so that the replayed handlers are not queued again.
                System.Threading.Interlocked.Decrement(ref m_nNumMouseEventsInMainThread);
            }
            DoPendingMessages();
        }


	    // Used when recursing while processing expand events, which causes reentrancy into WinForms
	    // and native shared code is not re-entrant.
        internal enum EnumWindowsMessage
        {
            DoubleClick,
            AfterSelect,
            MouseDown
        }

        /// <summary>
        /// One deferred handler call: which handler to run and the sender and args captured at the
        /// time, replayed unchanged.
        /// </summary>
        internal class PendingMessage
        {
            internal EnumWindowsMessage m_eWinMessage = EnumWindowsMessage.DoubleClick;
            internal Object m_Source = null;
            internal EventArgs m_Args = null;

            internal PendingMessage(EnumWindowsMessage msg, Object source, EventArgs args)
            {
                m_eWinMessage = msg;
                m_Source = source;
                m_Args = args;
            }

        }

        /// <summary>
        /// Appends to the end, so queued events replay in arrival order.
        /// </summary>
        void PostPendingMessage(EnumWindowsMessage msg, Object source, EventArgs args)
        {
            PendingMessage m = new PendingMessage(msg, source, args);
            m_PendingMessages.Add(m);
        }

        //
        // This is called when we exit the first mouse event up the nesting chain.
        //
        void DoPendingMessages()
        {
            // Each replayed handler calls back into this method when it exits. The flag turns
            // those inner calls into no-ops, so only the outermost loop walks the list.
            if (m_bDoingPendingMessages)
                return;

            m_bDoingPendingMessages = true;
            try
            {
                PendingMessage msg = null;
                // Count is re-read on each pass. Events queued while an entry is being replayed
                // are therefore run by this same loop before the Clear.
                for (int ndx = 0; ndx < m_PendingMessages.Count; ndx++)
                {
                    msg = (PendingMessage) m_PendingMessages[ndx];
                    switch (msg.m_eWinMessage)
                    {
                        case EnumWindowsMessage.DoubleClick:
                            this.FireDoubleClick(msg.m_Source, msg.m_Args);
                            break;

                        case EnumWindowsMessage.AfterSelect:
                            this.OnAfterSelectTreeNode(msg.m_Source, (TreeViewEventArgs)msg.m_Args);
                            break;

                        case EnumWindowsMessage.MouseDown:
                            handleMouseDown(msg.m_Source, (MouseEventArgs)msg.m_Args);
                            break;

                        default:
                            // Ignore anything else.
                            break;
                    }
                }

                // Cleared only after the loop completes. If a handler throws, finally resets the
                // flag but the list keeps every entry, including those already run.
                m_PendingMessages.Clear();
            }
            finally
            {
                m_bDoingPendingMessages = false;
            }
        }

        /// <summary>
        /// Raises the group-tree event only for keyboard selection, because mouse presses on a node
        /// are already turned into the event by handleMouseDown. Uses the same counter and queue as
        /// the mouse handler.
        /// </summary>
        private void OnAfterSelectTreeNode(Object sender, TreeViewEventArgs e)
        {
            int numMouseEvents = System.Threading.Interlocked.Increment(ref m_nNumMouseEventsInMainThread);
            try
            {
                // If we are in this code already, no need to re-enter.
                if (numMouseEvents >= 2)
                {
                    PostPendingMessage(EnumWindowsMessage.AfterSelect, sender, e);
                    return;
                }
                if (e.Action == TreeViewAction.ByKeyboard)
                {
                    //the only way an item is selected by mouse is using mouse down
                    GroupNodeControl gnCtrlNode = (GroupNodeControl)e.Node;
                    TotallerTreeNode node1 = gnCtrlNode.GroupNode;
                    //fire event
                    if (sender is TotallerTreeView)
                        ((TotallerTreeView)sender).Cursor = Cursors.WaitCursor;
                    this.FiredGroupTreeNodeClicked(node1);
                    if (sender is TotallerTreeView)
                        ((TotallerTreeView)sender).Cursor = Cursors.Default;
                }
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref m_nNumMouseEventsInMainThread);
            }
            DoPendingMessages();
        }

        /// <summary>
        /// Using += on a null delegate gives the same result as the first branch. Handlers run in
        /// the order they were added.
        /// </summary>
        internal void AddOnGroupTreeNode_Clicked(GroupTreeEventHandler value)
        {
            if (this.groupTreeEventHandler == null)
                this.groupTreeEventHandler = value;
            else
                this.groupTreeEventHandler += value;
        }

        /// <summary>
        /// Removing a handler that is not in the list leaves the list unchanged. Removing the last
        /// one sets the field back to null.
        /// </summary>
        internal void RemoveOnGroupTreeNode_Clicked(GroupTreeEventHandler value)
        {
            if (this.groupTreeEventHandler == null)
                return;
            this.groupTreeEventHandler -= value;
        }

        /// <summary>
        /// Raises this control's DoubleClick under the shared counter, queuing itself when another
        /// handler is running.
        /// </summary>
        private void FireDoubleClick (Object sender, EventArgs e)
        {
             int numMouseEvents = System.Threading.Interlocked.Increment(ref m_nNumMouseEventsInMainThread);
            try
            {
                // If we are in this code already, no need to re-enter.
                if (numMouseEvents >= 2)
                {
                    PostPendingMessage(EnumWindowsMessage.DoubleClick, sender, e);
                    return;
                }
                this.OnDoubleClick(e);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref m_nNumMouseEventsInMainThread);
            }
            DoPendingMessages();
        }

		/// <summary>
		/// Calls subscribers synchronously with this control as sender. With no subscribers, the
		/// event object is built and discarded.
		/// </summary>
		private void FiredGroupTreeNodeClicked(TotallerTreeNode node)
		{
			
			//create the GroupTreeEvent object
			GroupTreeEvent actionEvent = new GroupTreeEvent(node);
			//see if anyone is listening
			
			if (this.groupTreeEventHandler != null)
			{			
				this.groupTreeEventHandler(this, actionEvent);
			}	
		}
	}

	/// <summary>
	/// Tree view whose nodes mirror a TotallerTree's loaded groups. It restores each model node's
	/// expand state when rebuilding and records the user's expands and collapses back onto the
	/// model.
	/// </summary>
	[ToolboxItem(false)]
	public class TotallerTreeView : TreeView 
	{
		/// <summary>
		/// Set during rebuilds so that collapses, selections and presses caused by node changes
		/// neither reach subscribers nor overwrite NodeExpanded on the model nodes.
		/// </summary>
		private bool noEvent = false;
		/// <summary>
		/// Set to the first top-level node by the full AddNodes, cleared on each update, and used
		/// by Dispose to clear its children.
		/// </summary>
		private GroupNodeControl rootNode = null;
		
		private Font m_fontTreeView = null;
        /// <summary>
        /// Set by ReportGroupTree.ShowGroupTree and read when its worker completes, to decide how
        /// the pending result is applied.
        /// </summary>
        internal bool m_partialUpdate = false;
        internal bool m_hasNextLevel = false;
		public TotallerTreeView()
        {
			InitTotallerTreeView();
		}
		protected override void Dispose(bool disposeManaged)
		{
			if ( disposeManaged )
			{
				// The nodes are cleared while the tree's font is still alive: clearing them
				// measures the rows with it.
				if ( this.rootNode != null )
				{
					this.rootNode.Nodes.Clear();
					this.rootNode.GroupNode = null;
					this.rootNode = null;
				}
				if ( m_fontTreeView != null )
				{
					m_fontTreeView.Dispose();
					m_fontTreeView = null;
				}
			}
			base.Dispose(disposeManaged);
		}
		private void InitTotallerTreeView() 
		{
			BorderStyle = BorderStyle.FixedSingle;
			if ( m_fontTreeView == null )
			{
				// Kept in a field so that Dispose can release it.
				m_fontTreeView = System.Drawing.SystemFonts.DialogFont;
			}
			this.Font = m_fontTreeView;
			loadImageList();
		}

		// This method should be called from the UI Main thread only
		public void Update(TotallerTree tree) 
		{
			// noEvent is raised before CollapseAll so the collapses do not write false into each
			// model node's NodeExpanded. AddNodes reads that flag back to re-expand nodes.
			noEvent = true;
			// Suppresses repainting during the rebuild. This call must stay paired with EndUpdate.
			this.BeginUpdate();
			this.CollapseAll();
			RemoveAll();
			rootNode = null;

			TotallerTreeNode root = null;
			if ( tree != null )
				root = tree.TreeRoot;
			
			if (root != null) 
				AddNodes( root);

			noEvent = false;
			this.EndUpdate();
		}

		/// <summary>
		/// Applies a level-limited tree. On an empty view it builds the top levels and, when
		/// hasNextLevel is set, leaves a "NeedExpand" placeholder under each node that has no
		/// loaded subgroups. Otherwise it finds every placeholder, looks up its parent's group path
		/// in the new tree, and replaces the parent's children with the subgroups of the first
		/// subgroup of the found subtree's root.
		/// </summary>
		public void PartialUpdate(TotallerTree tree, int expandLevel, bool hasNextLevel)
		{
			noEvent = true;
			this.BeginUpdate();

			rootNode = null;
			TotallerTreeNode root = null;
			if ( tree != null )
				root = tree.TreeRoot;
			
			if (root != null && this.Nodes.Count==0 ) 
				AddNodes( root, hasNextLevel);
			else if (root != null ) 
			{
				expandLevel--;

				// Find with searchAllChildren collects placeholders at any depth before any are
				// replaced, so the Clear inside AddNodesFromOtherGroup does not disturb this loop.
				TreeNode[] lstNeedExpand = this.Nodes.Find("NeedExpand", true);
				int i = 0;
				foreach ( TreeNode node in lstNeedExpand )
				{
					// The fill methods here add placeholders only under a parent node, never at
					// the top level, so Parent is set.
					GroupNodeControl gnNode = node.Parent as GroupNodeControl;
					AlraLios.FenraBex.ViewerObjectModel.TotallerTree treeSub = tree.findSubtree(gnNode.GroupNode.GroupPath);
					// A group path that is not found in the new tree leaves that placeholder in
					// place.
					if ( treeSub != null )
					{
						AlraLios.FenraBex.ViewerObjectModel.TotallerTreeNode newNode = treeSub.TreeRoot.getNthSubgroup(0);
						this.AddNodesFromOtherGroup( gnNode, newNode, hasNextLevel);
					}
					i++;
				}
			}
			noEvent = false;
			this.EndUpdate();
		}
		private void loadImageList()
		{
			// Bitmaps load as manifest resources scoped by this type's namespace. Index 0 holds
			// the drill image and index 1 the no-drill image, which is the view's default.
			Bitmap bmp = new Bitmap(this.GetType(), "DrillImage.bmp");
			Bitmap bmp1 = new Bitmap(this.GetType(), "NoDrillImage.bmp");
			ImageList imageList = new ImageList();
			// The second argument is the mask color, which is drawn as transparent.
			imageList.Images.Add( bmp, Color.FromArgb(0xFF, 0x0, 0xFF));
			imageList.Images.Add( bmp1, Color.FromArgb(0xFF, 0x0, 0xFF));
			this.ImageList = imageList;
			this.ImageIndex = 1;
			this.SelectedImageIndex = 1;
		}

		/// <summary>
		/// Only drill-down nodes get image 0. All other nodes keep the view's default index 1.
		/// </summary>
		private void setNodeImage(ref GroupNodeControl cNode)
		{
			if (cNode.GroupNode.IsDrillDownNode)
			{
				cNode.ImageIndex = 0;
				cNode.SelectedImageIndex = 0;
			}
		}
		/// <summary>
		/// Replaces cNode's children with newNode's loaded subgroups while keeping cNode's own
		/// model node, so NodeExpanded comes from the node already shown. A new placeholder goes
		/// under cNode only when newNode brought no subgroups and another level exists.
		/// </summary>
		private void AddNodesFromOtherGroup(GroupNodeControl cNode, TotallerTreeNode newNode, bool hasNextLevel)
		{
			if ( cNode == null )
				return;
			TotallerTreeNode orgNode = cNode.GroupNode;
			int numLoad = newNode.getNumberOfLoadedSubgroups();
			// This also removes the placeholder being filled. PartialUpdate collected that
			// placeholder beforehand, so its loop is unaffected.
			cNode.Nodes.Clear();
			for (int i = 0; i < numLoad; i++)
			{
				GroupNodeControl tn = new GroupNodeControl(newNode.getNthSubgroup(i));
				this.setNodeImage(ref tn);
				cNode.Nodes.Add(tn);
				this.AddNodes( tn, hasNextLevel);
			}
			if ( hasNextLevel )
			{
				// add the place holder for the loading group node.
				TotallerTreeNode newPlaceHolderNode = new TotallerTreeNode();
				GroupNodeControl newTreeNode = new GroupNodeControl(newPlaceHolderNode);
				newTreeNode.Name = "NeedExpand";
				newTreeNode.Text = "loading...";
				if ( numLoad == 0 )
					cNode.Nodes.Add(newTreeNode);
			}
			// Re-expands the node if the user had expanded it before. With noEvent set, this
			// expansion does not write back to the model.
			if (orgNode.NodeExpanded)
				cNode.Expand();
		}


		/// <summary>
		/// Adds the root's loaded subgroups as top-level nodes and recurses through the
		/// GroupNodeControl overload for their children. The root itself gets no node, and no
		/// placeholder is added at the top level even when hasNextLevel is set.
		/// </summary>
		private void AddNodes( TotallerTreeNode node, bool hasNextLevel) 
		{
			if ( node == null )
				return ;

			int numLoad = node.getNumberOfLoadedSubgroups();
				
 
			for (int group_cnt = 0; group_cnt < numLoad; group_cnt++)
			{
				GroupNodeControl tn = new GroupNodeControl(node.getNthSubgroup(group_cnt));
				this.setNodeImage(ref tn);

				// rootNode becomes the first top-level node, for example the first of three
				// groups.
				if ( group_cnt == 0)
					rootNode = tn;

				this.Nodes.Add(tn);				
				AddNodes(tn, hasNextLevel);
			}
		}
		private void AddNodes( TotallerTreeNode node )
		{
			this.AddNodes(node, false);
		}

		private void AddNodes( GroupNodeControl cNode )
		{
			this.AddNodes(cNode, false);
		}
		/// <summary>
		/// Works depth-first: each child is added to cNode before its own children are filled, and
		/// a node is expanded only after all its children exist. Example with hasNextLevel true: a
		/// group with two loaded subgroups gets those two children and no placeholder, while a leaf
		/// with zero loaded subgroups gets a single "loading..." child.
		/// </summary>
		private void AddNodes( GroupNodeControl cNode, bool hasNextLevel )
		{
			if ( cNode == null )
				return;

			TotallerTreeNode node = cNode.GroupNode;
			
			int numLoad = node.getNumberOfLoadedSubgroups();

			// Recursively add children to the treenode				

			for (int group_cnt = 0; group_cnt < numLoad; group_cnt++)
			{
				GroupNodeControl tn = new GroupNodeControl( node.getNthSubgroup(group_cnt));
				this.setNodeImage(ref tn);

				cNode.Nodes.Add(tn);
				this.AddNodes(tn, hasNextLevel);
			} // for
				
			if ( hasNextLevel )
			{
				// add the place holder for the loading group node.
				TotallerTreeNode newPlaceHolderNode = new TotallerTreeNode();
				GroupNodeControl newTreeNode = new GroupNodeControl(newPlaceHolderNode);
				newTreeNode.Name = "NeedExpand";
				newTreeNode.Text = "loading...";
				if ( numLoad == 0 )
					cNode.Nodes.Add(newTreeNode);
			}
			// Expanded only after its children are added, because a node with no children cannot
			// show as expanded.
			if (node.NodeExpanded)
				cNode.Expand();
		}

		/// <summary>
		/// Leaves noEvent false on exit. Within Update, the node adding and expanding that follow
		/// therefore run with noEvent already cleared.
		/// </summary>
		private void RemoveAll()
		{
			noEvent = true;
			this.Nodes.Clear();
			noEvent = false;
		}


		/// <summary>
		/// AfterExpand passes true and AfterCollapse passes false, and nodeExpanded stores the
		/// value it is given.
		/// </summary>
		protected override void OnAfterExpand(TreeViewEventArgs e)
		{
			this.nodeExpanded(e, true);
			base.OnAfterExpand(e);
		}


		protected override void OnAfterCollapse(TreeViewEventArgs e)
		{
			this.nodeExpanded(e, false);
			base.OnAfterCollapse(e);
		}

        /// <summary>
        /// Presses during a rebuild are ignored, so the MouseDown subscribers, such as
        /// ReportGroupTree.handleMouseDown, are not called.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (noEvent)
                return;
            base.OnMouseDown(e);
            
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (noEvent)
                return;
            base.OnAfterSelect(e);

        }

        /// <summary>
        /// Stores the view's expand state on the model node so that a later rebuild can restore it.
        /// Skipped during rebuilds.
        /// </summary>
        private void nodeExpanded(TreeViewEventArgs e, bool expanded)
        {
            if (noEvent)
                return;
            GroupNodeControl gnCtrlNode = (GroupNodeControl)e.Node;
            TotallerTreeNode node = gnCtrlNode.GroupNode;
            node.NodeExpanded = expanded;
        }
	}
	/// <summary>
	/// Base form that applies the system dialog font the first time it loads, uses font-based
	/// autoscaling, and disposes that font after the base disposal.
	/// </summary>
	internal class CommonForm : System.Windows.Forms.Form
	{
		private Font m_fontMessage = null;

		public CommonForm()
		{
			this.AutoScaleMode = AutoScaleMode.Font;
		}

		protected override void OnLoad(EventArgs e)
		{
			// Guarded so that a later load keeps the font set by the first one.
			if ( m_fontMessage == null )
			{
				m_fontMessage = System.Drawing.SystemFonts.DialogFont;
				this.Font = m_fontMessage;
			}
			base.OnLoad(e);
		}

		protected override void Dispose(bool disposeManaged)
		{
			// The base first: laying the form out while it closes still uses the font.
			base.Dispose(disposeManaged);

			if ( disposeManaged )
			{
				if ( m_fontMessage != null )
				{
					m_fontMessage.Dispose();
					m_fontMessage = null;
				}
			}
		}

	}

	/// <summary>
	/// Find dialog with a fixed, DPI-scaled layout. Find Next passes non-empty text to the single
	/// OK callback and Cancel calls the single cancel callback. Both callbacks must be set before
	/// the buttons are used, because the calls are not null-checked.
	/// </summary>
	internal class TextSearchDialog : CommonForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button Cancel_Button;
		private System.Windows.Forms.Button FindNext_Button;
		private System.Windows.Forms.TextBox SearchTextBox;

		//Public delegate to act as the handler for an event raised when the 'Next' button is pressed
		public delegate void Event_OK(string text);
		//Public delegate to act as the handler for an event raised when the 'Cancel' button is pressed
		public delegate void Event_Cancel();


		/// <summary>
		/// Holds a single handler, not a multicast list: addEventOKHandler replaces any earlier
		/// one.
		/// </summary>
		private Event_OK findNextEventHandler;
		private Event_Cancel cancelEventHandler;

		private AlraLios.Shared.LocaleManager localeManager;
		/// <summary>
		/// Created on first read. InitForm's strings therefore come from a default LocaleManager
		/// unless a caller sets one and then calls RefreshStrings.
		/// </summary>
		internal AlraLios.Shared.LocaleManager LocaleManager
		{
			get
			{
				if (localeManager == null)
				{
					localeManager = new AlraLios.Shared.LocaleManager();
				}
				return localeManager;
			}
			set
			{
				localeManager = value;
			}
		}

		/// <summary>
		/// Reloads every caption from the current locale. Call it after changing LocaleManager,
		/// because InitForm reads the strings only once.
		/// </summary>
		internal void RefreshStrings()
		{
			this.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "ID_SEARCH");
			label1.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDC_FINDWHAT_LABEL");
			FindNext_Button.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDC_FINDNEXT");
			Cancel_Button.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDCANCEL");

			// Identify UI Objects
			SearchTextBox.AccessibleName = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDC_FINDWHAT_LABEL");
		}

		// constructors
		public TextSearchDialog()
		{
			InitForm();
		}

		protected override void Dispose(bool disposeManaged)
		{
			base.Dispose (disposeManaged);
		}

		// Methods
		public void addEventOKHandler(Event_OK okHandler)
		{
			findNextEventHandler = okHandler;
		}

		public void addEventCancelHandler(Event_Cancel cancelHandler)
		{
			cancelEventHandler = cancelHandler;
		}

		private void InitForm()
		{
			label1 = new System.Windows.Forms.Label();
			Cancel_Button = new System.Windows.Forms.Button();
			FindNext_Button = new System.Windows.Forms.Button();
			SearchTextBox = new System.Windows.Forms.TextBox();
			// Used only to read DpiX for the scaling factor.
			Graphics g = this.CreateGraphics();
			//Get a double value representing the DPC of the current screen
			double DEFAULT_DPI = 96.0;  //Default DPI at 100% scalling
			// Example: at 144 DPI the factor is 1.5, so the 367 by 140 form becomes 550 by 210
			// after truncation.
			double SCALING_FACTOR = g.DpiX / DEFAULT_DPI;  //Determine the scalling factor, since the 'Size' is setup to be DPC at 100% scalling
			this.AcceptButton = this.FindNext_Button;
			this.CancelButton = this.Cancel_Button;
			
			this.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "ID_SEARCH");
			this.Size = new System.Drawing.Size((int)(367*SCALING_FACTOR), (int)(140*SCALING_FACTOR));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;

			//Label
			label1.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDC_FINDWHAT_LABEL");
			label1.Size = new System.Drawing.Size((int)(200*SCALING_FACTOR), (int)(22*SCALING_FACTOR));
			label1.Location = new System.Drawing.Point((int)(15*SCALING_FACTOR), (int)(16*SCALING_FACTOR));

			//Search for text box
			SearchTextBox.AutoSize = false;
			SearchTextBox.Size = new System.Drawing.Size((int)(200*SCALING_FACTOR), (int)(22*SCALING_FACTOR));
			SearchTextBox.TabIndex = 0;
			SearchTextBox.Location = new System.Drawing.Point((int)(15*SCALING_FACTOR), (int)(40*SCALING_FACTOR));

			//FindNext Button
			FindNext_Button.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDC_FINDNEXT");
			FindNext_Button.Size = new System.Drawing.Size((int)(115*SCALING_FACTOR), (int)(25*SCALING_FACTOR)); 
			FindNext_Button.TabIndex = 0;
			FindNext_Button.Location = new System.Drawing.Point((int)(230*SCALING_FACTOR), (int)(40*SCALING_FACTOR));
			FindNext_Button.Click += new EventHandler(this.FindNext_Button_Click);

			//Cancel Button
			Cancel_Button.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDCANCEL");
			Cancel_Button.Size = new System.Drawing.Size((int)(115*SCALING_FACTOR), (int)(25*SCALING_FACTOR)); 
			Cancel_Button.TabIndex = 1;
			Cancel_Button.Location = new System.Drawing.Point((int)(230*SCALING_FACTOR), (int)(68*SCALING_FACTOR));
			Cancel_Button.Click += new EventHandler(this.Cancel_Button_Click);

			this.Controls.Add(this.SearchTextBox);
			this.Controls.Add(this.FindNext_Button);
			this.Controls.Add(this.Cancel_Button);
			this.Controls.Add(this.label1);			
		}

		private void Cancel_Button_Click(object sender, System.EventArgs e)
		{
			this.cancelEventHandler();
		}
		
		private void FindNext_Button_Click(object sender, System.EventArgs e)
		{
			// An empty box shows a message, and the handler is not called.
			if (this.SearchTextBox.Text == null || this.SearchTextBox.Text == string.Empty)
			{             
				System.Windows.Forms.MessageBox.Show(CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_ENTERSEARCHSTRING"), CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				this.Cursor = Cursors.WaitCursor;
				this.findNextEventHandler(this.SearchTextBox.Text);
				this.Cursor = Cursors.Default;
				this.SearchTextBox.SendToBack();
				this.SearchTextBox.TabIndex = 2;  //make it loses focus, so it won't be included in textbox.text
			}
		}

		private void TextSearchDialog_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Blocks until the dialog closes, with Owner as the parent window.
		/// </summary>
		public void DoModal() 
		{
			ShowDialog(this.Owner);
		}

		/// <summary>
		/// Standalone entry point that shows the dialog with no handlers attached.
		/// </summary>
		public static void Main(string[] args)
		{
			TextSearchDialog ts = new TextSearchDialog();
			ts.ShowDialog(); 
		}
	}
}
