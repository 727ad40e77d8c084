/*
 * Represents a single report file in Server Explorer as a leaf that can be dragged onto a
 * designer. The report's description is a ServerFileReport, which supplies the label, serves as
 * the drag and browse component, and is what gets serialized. Asking this node for children lists
 * nothing. Instead it starts a background thread that waits for the parent's current refresh to
 * finish and then refreshes the parent.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using AlraLios.Shared;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Microsoft.VSDesigner.ServerExplorer;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.CommonObjectModel;
using System.IO;
using System.Threading;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")] 
    public class ServerFileReportNode : Node, ISerializable
    {
        public ServerFileReportNode(ServerFileReport rpt)
        {
            Init();
            ServerFileReport = rpt;
        }

        public ServerFileReportNode(SerializationInfo info, StreamingContext context) 
        {
            Init();
            ServerFileReport = new ServerFileReport(info, context);
        }

        /// <summary>
        /// Runs the parent refresh on its own thread, so CreateChildren can return at once instead
        /// of waiting.
        /// </summary>
        protected class RefreshParentThread
        {
            public RefreshParentThread(Microsoft.VSDesigner.ServerExplorer.INodeSite parentNodeSite)
            {
                m_parentNodeSite = parentNodeSite;
                m_thread = new Thread(new ThreadStart(Run));
            }

            public void Start()
            {
                m_thread.Start();
            }

            protected void Run()
            {
                // Waits first, so a new refresh is not started while one is still running on the
                // parent.
                m_parentNodeSite.WaitForRefreshCompletion();
                m_parentNodeSite.StartRefresh();
            }

            protected Thread m_thread = null;
            protected Microsoft.VSDesigner.ServerExplorer.INodeSite m_parentNodeSite = null;
        }

        #region Fields

        protected  Image m_icon = null;
        protected  ServerFileReport m_servFileRpt = null;

        #endregion

        /// <summary>
        /// Loads report.ico relative to the runtime type's namespace on every construction.
        /// </summary>
        protected void Init()
        {
            m_icon = new Icon(GetType(), "report.ico").ToBitmap();
        }
        public override Image Icon
        {
            get { return m_icon; }
        }

        public override string Label
        {
            get { return Path.GetFileName(ServerFileReport.ReportPath); }
            set { }
        }

        public ServerFileReport ServerFileReport
        {
            get 
            {
                // Lazily creates an empty ServerFileReport, so Label and serialization never see
                // null.
                if (m_servFileRpt == null)
                {
                    m_servFileRpt = new ServerFileReport();
                }
                return m_servFileRpt; 
            }
            set { m_servFileRpt = value; }
        }

        /// <summary>
        /// Case-insensitive label comparison; for example, Sales.rpt against SALES.RPT gives 0.
        /// </summary>
        public override int CompareUnique(Microsoft.VSDesigner.ServerExplorer.Node node)
        {
            return string.Compare(Label, node.Label, true);
        }

        /// <summary>
        /// Walks from this node's site to its parent node and then to the parent's site, which the
        /// helper thread refreshes.
        /// </summary>
        public override Microsoft.VSDesigner.ServerExplorer.Node[] CreateChildren()
        {
            Microsoft.VSDesigner.ServerExplorer.INodeSite nodeSite = GetNodeSite();
            Microsoft.VSDesigner.ServerExplorer.Node parentNode = nodeSite.GetParentNode();
            Microsoft.VSDesigner.ServerExplorer.INodeSite parentNodeSite = parentNode.GetNodeSite();
            
            RefreshParentThread refreshParent = new RefreshParentThread(parentNodeSite);
            refreshParent.Start();

            return null;
        }

		/// <summary>
		/// A drag produces one component: the ServerFileReport returned by GetBrowseComponent, cast
		/// to IComponent.
		/// </summary>
		public override IComponent[] CreateDragComponents(IDesignerHost host)
		{
			return new IComponent[]{(IComponent) GetBrowseComponent()};
		}

        public override object GetBrowseComponent()
        {
            return ServerFileReport;
        }

        public override ContextMenuItem[] GetContextMenuItems()
        {
            return null;
        }

        public override bool HasDragComponents()
		{
			return true;
		}

        public override bool IsAlwaysLeaf()
        {
            return true;
        }

        /// <summary>
        /// Double-clicking a report has no effect from this node.
        /// </summary>
        public override void OnDoubleClick()
        {
        }

        /// <summary>
        /// Writes only the ServerFileReport's data, which the deserialization constructor reads
        /// back.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)] 
        [PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")] 
        [PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")] 
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            ServerFileReport.GetObjectData(info, context);
        }
    }
}
