namespace AlraLios.Windows.Forms
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;
    using AlraLios.FenraBex.ViewerObjectModel;
    using AlraLios.Shared;

    /// <summary>
    /// Kept out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class ReportGroupTree : System.Windows.Forms.UserControl
	{
        private TotallerTreeView treeView = null;
        private ReportDocumentManager docManager = null;

        private GroupTreeEventHandler groupTreeEventHandler = null;

        /// <summary>
        /// Counts the tree handlers (mouse down, after select, double click) that are running now.
        /// A handler that starts while another is still running sees 2 or more, so it queues itself
        /// in m_PendingMessages instead of running nested.
        /// </summary>
        private int m_nNumMouseEventsInMainThread = 0;
        private ArrayList m_PendingMessages = new ArrayList();
        /// <summary>
        /// Set while the queue is being replayed. A replayed handler's own call to
        /// DoPendingMessages then returns at once instead of starting a second pass.
        /// </summary>
        private bool m_bDoingPendingMessages = false;
        internal enum EnumWindowsMessage
        {
            DoubleClick,
            AfterSelect,
            MouseDown
        }

        /// <summary>
        /// One deferred tree event, replayed later with its original sender and arguments.
        /// </summary>
        internal class PendingMessage
        {
            internal EnumWindowsMessage m_eWinMessage = EnumWindowsMessage.DoubleClick;
            internal object m_Source = null;
            internal EventArgs m_Args = null;
            internal PendingMessage (EnumWindowsMessage msg, object source, EventArgs args)
            {
                m_eWinMessage = msg;
                m_Source = source;
                m_Args = args;
            }
        }
        private RaltaNixViewer viewer = null;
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

        // Constructor
        public ReportGroupTree ()
		{
            InitReportGroupTree();
            
        }


        /// <summary>
        /// Failures go to Viewer. Viewer is still null when the constructor calls this, so failures
        /// at that point are not reported.
        /// </summary>
        public void InitReportGroupTree ()
        {
            try
            {
            treeView = new TotallerTreeView ();
            treeView.Dock = DockStyle.Fill;
            treeView.Size = new Size (200,500);

            // add event handler delegates to the treeView
            treeView.DoubleClick += new System.EventHandler(this.FireDoubleClick);
            treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelectTreeNode);
            treeView.MouseDown += new MouseEventHandler(this.handleMouseDown);
            }
            catch (Exception exc)
            {
                if (Viewer != null)
                    Viewer.HandleExceptionEvent (this, exc);
            }
            catch
            {
                // Reached only for thrown objects that are not System.Exception. They are wrapped
                // so Viewer always receives an Exception.
                FenraBexException exc = new FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000023)");
                if (Viewer != null)
                    Viewer.HandleExceptionEvent (this, exc);
            }

            // treeView stays null only if its own constructor threw. A failure after that still
            // adds the tree.
            if (treeView != null)
                this.Controls.Add(treeView);
            
        }

        protected override void Dispose(bool disposeManaged)
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            if (treeView != null)
            {
                // un-add event handler delegates to the treeView
                treeView.DoubleClick -= new System.EventHandler(this.FireDoubleClick);
                treeView.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelectTreeNode);
                treeView.MouseDown -= new MouseEventHandler(this.handleMouseDown);
            }
            base.Dispose(disposeManaged);
        }

        public ReportDocumentManager ReportDocumentManager
        {
            get
            {
                return docManager;
            }
            set
            {
                if (!ReferenceEquals (docManager, value))
                    docManager = value;
            }
        }
        /// <summary>
        /// A null URI, no document manager, or an unknown document leaves the tree as it is. A
        /// document with no group tree clears it, since Update(null) empties the view.
        /// </summary>
        public void ShowGroupTree (string docURI)
        {
            if ((object) docURI == null)
            {
                return;
            }

            if (docManager != null)
            {
                ReportDocumentBase rDoc = docManager.FindDocument(docURI);
                if (rDoc != null)
                {
                    TotallerTree treeData = rDoc.GetGroupTree ();
                    // the following will clear the current tree and reload the new one.
                    treeView.Update (treeData);
                }
            }
        }

		// Reset Group Tree Section 
		public void Reset() {

			// send a null value to alert the tree code to reset
			treeView.Update(null);
		}

		// an event handler to handle a DocumentChange event
        internal void OnDocumentChange (object sender, DocumentChangeEvent e)
        {
            // need a current rDoc to set up for the new tree.
            
            ReportDocumentBase rDoc = e.ReportDocument;
            // Unlike ShowGroupTree, a null group tree here keeps the current nodes instead of
            // clearing them.
            if (rDoc != null)
            {
                TotallerTree treeData = rDoc.GetGroupTree ();
                // the following will clear the current tree and reload the new one.
                if (treeData != null)
                    treeView.Update (treeData);
            }
        }


        // an event handler to handle a mouse click - single click
        private void handleMouseDown(Object sender, MouseEventArgs e)
        {
            // The first entry counts 1 and runs. The count drops in finally before
            // DoPendingMessages, so queued events replay at a count of 1 and run instead of
            // queuing again.
            int numEvents = System.Threading.Interlocked.Increment(ref m_nNumMouseEventsInMainThread);
            try
            {
			    if (numEvents >= 2)
			    {
				    PostPendingMessage(EnumWindowsMessage.MouseDown, sender, e);
				    return;
			    }

			    // see which mouse button  was clicked
			    if (e.Button == MouseButtons.Left)
			    {
				    // see if the node is selected, if it is, collapse or expand it,
				    // as necessary - have to check for a plus or minus being clicked on.
				    TreeNode item = treeView.GetNodeAt(e.X,e.Y);
				    if (item != null)
				    {
					    // use 19 pixels as the width of the plus or minus and
					    // make a rectangle the size of the character and any
					    // node image that is associated with this node.
					    int plusMinusLeft = 19;
					    // The hit area reaches 19 pixels left of the label to cover the plus/minus
					    // and node image. For Bounds.Left 40 and Width 60 it spans x from 21 up to
					    // 100.
					    Rectangle r = new Rectangle(
						    item.Bounds.Left - plusMinusLeft,
						    item.Bounds.Top,
						    item.Bounds.Width + plusMinusLeft,
						    item.Bounds.Height);
					
					    // see if the click was on the plus or minus

					    if (r.Contains(e.X, e.Y))
					    {
						    // we need a TTN type node object
						    GroupNodeControl gnc = (GroupNodeControl)item;
							
						    TotallerTreeNode treeNode = gnc.GroupNode;
                            if( sender is TotallerTreeView )
						    {
							    // The progress animation and wait cursor bracket the click
							    // handlers. They are set only when the sender is the tree view.
							    this.viewer.ShowProgressAnimation (true);
                                ((TotallerTreeView)sender).Cursor = Cursors.WaitCursor;
						    }
						    FiredGroupTreeNodeClicked(treeNode);
						    if( sender is TotallerTreeView )
						    {
							    this.viewer.ShowProgressAnimation (false);
							    ((TotallerTreeView)sender).Cursor = Cursors.Default;
						    }

					    }

				    }
			    }
			    // if this happens to be a 'PopupMenu' it will get passed along to them
			    // need to fire the Click event from this to allow that to happen.
			    EventArgs ee = new EventArgs();
			    // Raised for every button, not only the left one, and also when the click missed a
			    // node.
			    this.OnClick(ee);
            }
            finally
            {
                Interlocked.Decrement(ref m_nNumMouseEventsInMainThread);
            }
			DoPendingMessages();
        }

        private void PostPendingMessage(EnumWindowsMessage msg, object source, EventArgs args)
        {
            PendingMessage pMsg = new PendingMessage(msg, source, args);
            m_PendingMessages.Add(pMsg);
        }

        /// <summary>
        /// Replays queued events in arrival order. Count is reread on each pass, so events queued
        /// by a replayed handler run in the same pass. The list is cleared only after the loop
        /// completes.
        /// </summary>
        private void DoPendingMessages()
        {
            if (m_bDoingPendingMessages)
			{
				return;
			}
            m_bDoingPendingMessages = true;
	        try
	        {
                PendingMessage pMsg = null;
		        for(int i = 0; i < m_PendingMessages.Count; i++)
		        {
			        pMsg = (PendingMessage)m_PendingMessages[i];
			        switch(pMsg.m_eWinMessage)
			        {
				        case(EnumWindowsMessage.DoubleClick):
					        {
						        FireDoubleClick(pMsg.m_Source, pMsg.m_Args);
						        break;
					        }
				        case(EnumWindowsMessage.AfterSelect):
					        {
						        OnAfterSelectTreeNode(pMsg.m_Source, (TreeViewEventArgs)pMsg.m_Args);
						        break;
					        }
				        case(EnumWindowsMessage.MouseDown):
					        {
						        handleMouseDown(pMsg.m_Source, (MouseEventArgs)pMsg.m_Args);
						        break;
					        }
			        }
		        }
		        m_PendingMessages.Clear();
            }
            finally
	        {
		        m_bDoingPendingMessages = false;
	        }
        }

        // the following is used to handle a tree node select event from the keyboard
        private void OnAfterSelectTreeNode(object sender, TreeViewEventArgs e)
        {
            int numEvents = System.Threading.Interlocked.Increment(ref m_nNumMouseEventsInMainThread);
            try
            {
			    if (numEvents >= 2)
			    {
				    PostPendingMessage(EnumWindowsMessage.AfterSelect, sender, e);
				    return;
			    }

                // see if this node selection came from a keyboard navigation
			    if (e.Action == TreeViewAction.ByKeyboard)
			    {

				    // we need a TTN type node object
				    GroupNodeControl gnc = (GroupNodeControl)e.Node;
				    TotallerTreeNode treeNode = gnc.GroupNode;
				    if( sender is TotallerTreeView ) ((TotallerTreeView)sender).Cursor = Cursors.WaitCursor;
				    FiredGroupTreeNodeClicked(treeNode);
				    if( sender is TotallerTreeView ) ((TotallerTreeView)sender).Cursor = Cursors.Default;
			    }
            }
            finally
            {
                Interlocked.Decrement(ref m_nNumMouseEventsInMainThread);
            }
			DoPendingMessages();
        }

        /// <summary>
        /// Handlers combine in order. Adding one twice invokes it twice, and removal takes off its
        /// last occurrence.
        /// </summary>
        internal void AddOnGroupTreeNode_Clicked (GroupTreeEventHandler value)
        {
            if (groupTreeEventHandler == null)
                groupTreeEventHandler = value;
            else
                groupTreeEventHandler += value;
        }
        internal void RemoveOnGroupTreeNode_Clicked (GroupTreeEventHandler value)
        {
            if (groupTreeEventHandler == null)
                return;
            groupTreeEventHandler -= value;
        }


        private void FireDoubleClick (object sender, EventArgs e)
		{
            int numEvents = System.Threading.Interlocked.Increment(ref m_nNumMouseEventsInMainThread);
			try
			{
				if (numEvents >= 2)
				{
					PostPendingMessage(EnumWindowsMessage.DoubleClick, sender, e);
					return;
				}
				this.OnDoubleClick(e);
			}
            finally
            {
                Interlocked.Decrement(ref m_nNumMouseEventsInMainThread);
            }
            DoPendingMessages();
		}

		/// <summary>
		/// With no subscribers the click has no effect.
		/// </summary>
		private void FiredGroupTreeNodeClicked(TotallerTreeNode node) 
		{   
			GroupTreeEvent ev = new GroupTreeEvent(node);
            if (groupTreeEventHandler != null)
			    groupTreeEventHandler(this, ev);
        }

	}
}
