/*
 * A node for one group in a report's group tree. It wraps a totaller node and the shared report
 * document, and its children are the subgroups the rowset controller returns for its group path.
 * Its label is the totaller node's name, cached after the first non-empty read, and nodes are
 * ordered by the text of their group paths. Serialization stores the totaller node as an XML
 * string plus the report document's own data. Deserialization rebuilds both after the base
 * constructor has run. Its browse component is a data view bound to the client document and, when
 * a totaller node is set, to this group path.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Drawing;
using Microsoft.VisualStudio;
using System.ComponentModel.Design;
using Microsoft.VSDesigner;
using Microsoft.VSDesigner.ServerExplorer;

using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.Design;

using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.XmlSerialize;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Summary description for ReportAppServerTotallerNode.
	/// </summary>
	/// 
	[
	Serializable,
	UserContext("serveritem", "crystalservices")
	]
	public class ReportAppServerTotallerNode : ReportAppServerObjectNode
	{
		#region members
		/// <summary>
		/// Label cache; an empty value means the name has not been read yet.
		/// </summary>
		protected string                                m_sLabel                      = String.Empty;
		protected ISCRTotallerNode                      m_TotallerNode                = null;

		protected static readonly string                TAG_TOTALLERNODE              = "RAS_TOTALLERNODE";
		protected static readonly string                TAG_ENTRPTDOC                 = "RAS_ENTRPTDOC";

		/// <summary>
		/// The resource is resolved relative to ReportAppServerReportNode, not this class.
		/// </summary>
		protected static Image                          sm_TotallerNodeIcon           = new System.Drawing.Icon(typeof(ReportAppServerReportNode), "reportdataview.ico").ToBitmap();
		#endregion

		#region Constructors
		public ReportAppServerTotallerNode() {}
		/// <summary>
		/// The base constructor first runs the container's Deserialize on the same info. This
		/// class's Serialize writes none of the container's tags itself, and the totaller node and
		/// document are restored by this class's Deserialize afterwards.
		/// </summary>
		public ReportAppServerTotallerNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			Deserialize(info, context);
		}
		#endregion

		#region overrides
		protected override void Init()
		{
			base.Init ();
			m_icon = sm_TotallerNodeIcon;
		}

		public override string Label
		{
			get
			{
				// Without a totaller node the label is empty. A null or empty name is not cached,
				// so it is read again on the next call.
				if (m_TotallerNode == null)
					return String.Empty;
				else if (m_sLabel != null  &&  m_sLabel.Length > 0)
					return m_sLabel;

				m_sLabel = m_TotallerNode.Name;
				return m_sLabel;
			}
			set {}
		}

		public ISCRTotallerNode TotallerNode
		{
			get { return m_TotallerNode; }
			set { m_TotallerNode = value; }
		}

		public string GroupPath
		{
			get
			{
				// Requires TotallerNode to be set. The group path object is fetched again on each
				// read and released in finally once its string form is taken. A null path or a
				// null string gives an empty string.
				ISCRGroupPath gp = TotallerNode.GroupPath;
				try
				{
					if (gp == null)
						return String.Empty;

					string sGroupPath = gp.ToString();
					if (sGroupPath == null)
						return String.Empty;
					
					return sGroupPath;
				}
				finally
				{
					if (gp != null)
						if (System.Runtime.InteropServices.Marshal.IsComObject(gp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(gp);
				}
			}
		}

		/// <summary>
		/// Returns 1 for any node that is not a totaller node. Otherwise group paths are compared
		/// ignoring case, which needs a totaller node on both sides because GroupPath reads it.
		/// </summary>
		public override int CompareUnique(Node node)
		{
			ReportAppServerTotallerNode casted_node = node as ReportAppServerTotallerNode;
			if (casted_node == null)
				return 1;

			return string.Compare(this.GroupPath, casted_node.GroupPath, true);
		}

		public override Object GetBrowseComponent()
		{
			RaltaNixDataView dv = new RaltaNixDataView();
			// The cast requires the client document to be a ReportClientDocumentWrapper. Without a
			// totaller node the view gets no group path.
			dv.ReportDoc = (ReportClientDocumentWrapper) ReportDocument.ReportClientDocument;
			if (TotallerNode != null)
				dv.GroupPath = GroupPath;

			return dv;
		}

		public override Node[] CreateChildren()
		{
			Node[] children = null;
			try
			{
				// A node without a totaller node has null children. Exceptions propagate
				// unchanged.
				if (TotallerNode != null)
					children = GetSubTotallerNodes (ReportDocument, TotallerNode);
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
			}
			return children;
		}

		public override bool IsAlwaysLeaf ()
		{
			return false;
		}

		#endregion

		// utilities
		private static Node[] GetSubTotallerNodes(ReportDocument rptDoc, ISCRTotallerNode rptTotallerNode)
		{
			Node[] nodes = null;

			ISCRRowsetController rowsetController = rptDoc.ReportClientDocument.RowsetController;
			ISCRGroupPath grpPath = rptTotallerNode.GroupPath;
			ISCRTotallerNodes subNodes = rowsetController.GetSubTotallerNodes(grpPath);
			if (subNodes == null)
				return nodes;

			int count = subNodes.Count;
			nodes = new Node[count];
			ISCRTotallerNode aNode                    = null;
			ReportAppServerTotallerNode itemNode      = null;
			for (int i = 0; i < count; ++i)
			{
				aNode = subNodes[i];
				itemNode = new ReportAppServerTotallerNode();
				itemNode.ReportDocument = rptDoc;
				itemNode.TotallerNode = aNode;
				nodes[i] = itemNode;
			}

			return nodes;
		}

		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			Serialize(info, context);
		}

		#region Serialization
		/// <summary>
		/// Writes the XML form of the totaller node under TAG_TOTALLERNODE, then lets the report
		/// document add its own entries to the same info. When the totaller node does not support
		/// ISPersistXml, nothing is written, not even the document. Exceptions are swallowed, and
		/// the serializer's COM wrapper is released in finally.
		/// </summary>
		void Serialize(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			ISAXmlSerializer xmlSerializer = null;
			try
			{
				xmlSerializer = new XmlSerializerClass();

				ISPersistXml persistXmlObject = this.TotallerNode as ISPersistXml;
				if (persistXmlObject == null)
					return;
				string sGridRep = null;
				sGridRep = xmlSerializer.SaveObjectToString(persistXmlObject);

				info.AddValue(TAG_TOTALLERNODE, sGridRep);

				// store the ReportDocument
				ReportDocument.GetObjectData(info, context);
			}
			catch (System.Exception)
			{
			}
			finally
			{
				if (xmlSerializer != null)
				{
					if (Marshal.IsComObject(xmlSerializer)) Marshal.ReleaseComObject(xmlSerializer);
					xmlSerializer = null;
				}
			}
		}

		/// <summary>
		/// GetString throws when the tag is missing; that exception is swallowed and also skips
		/// rebuilding the report document. A totaller node is restored only from a non-empty
		/// string. The document is rebuilt from the same info through ReportDocument's
		/// deserialization constructor.
		/// </summary>
		void Deserialize(SerializationInfo info, StreamingContext context)
		{
			ISAXmlSerializer xmlSerializer = null;
			try
			{
				xmlSerializer = new XmlSerializerClass();

				string sTotNode = null;
				sTotNode = info.GetString(TAG_TOTALLERNODE);

				if (sTotNode != null && sTotNode.Length > 0)
				{
					ISPersistXml persistXmlObject = null;
					persistXmlObject = xmlSerializer.CreateObjectFromString(sTotNode);

					// If the restored object is not an ISCRTotallerNode, TotallerNode becomes
					// null.
					ISCRTotallerNode totallerNode = persistXmlObject as ISCRTotallerNode;
					this.TotallerNode = totallerNode;
				}

				this.ReportDocument = new ReportDocument(info, context);
			}
			catch (System.Exception) {}
			finally
			{
				if (xmlSerializer != null)
				{
					if (Marshal.IsComObject(xmlSerializer)) Marshal.ReleaseComObject(xmlSerializer);
					xmlSerializer = null;
				}
			}
		}
		#endregion
	}
}
