/*
 * Defines the contracts for Server Explorer nodes that carry a report document.
 * IReportAppServerNode adds a report application session, directory item, connection directory
 * manager and machine name. IEnterpriseNode adds an instance flag, a URI and enterprise object
 * info. ExtensibleNodeInfo pairs a node class name with either a ProgID or an integer node type.
 */
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;
using Microsoft.VSDesigner.ServerExplorer;
using EnvDTE;
using CRVsPackageLib;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared;						// for EnterpriseReport
using AlraLios.Web.Services;
using AlraLios.Windows.Forms;
using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.XmlSerialize;

namespace AlraLios.VSDesigner.ServerExplorer
{
	public interface IReportAppServerNodeBase
	{
		AlraLios.FenraBex.Engine.ReportDocument ReportDocument{get;set;}
	}

	/// <summary>
	/// A node implementing this exposes everything needed to talk to a report application server
	/// for its item, on top of the report document from the base interface.
	/// </summary>
	public interface IReportAppServerNode : IReportAppServerNodeBase
	{
		AlraLios.ReportAppServer.DataDefModel.ISCRDirectoryItem DirectoryItem { get; set; }
		AlraLios.ReportAppServer.ClientDoc.ReportAppSession ReportAppSession { get; set; }
		AlraLios.ReportAppServer.Controllers.ISCRConnectionDirManager ConnDirManager { get; set; }
		string MachineName { get; set; }
	}

	/// <summary>
	/// Enterprise nodes are identified by EnterpriseUri, and IsInstance tells a report instance
	/// apart from the report itself.
	/// </summary>
	public interface IEnterpriseNode : IReportAppServerNodeBase
	{
		bool IsInstance { get; set; }
		string EnterpriseUri { get;set; }
		EnterpriseReport EnterpriseObjectInfo { get;set; }
	}

	/// <summary>
	/// Each instance is keyed by one of two identifiers, chosen by the constructor used. The unused
	/// one keeps its default: a null ProgID or a NodeType of 0.
	/// </summary>
	public class ExtensibleNodeInfo
	{
		protected string m_sProgID;
		protected int	 m_nNodeType;
		protected string m_sNodeClass;

		/// <summary>
		/// Builds the ProgID form of the entry; NodeType stays 0 unless it is set later through the
		/// property.
		/// </summary>
		public ExtensibleNodeInfo (string sProgID, string sNodeClass)
		{
			m_sProgID = sProgID;
			m_sNodeClass = sNodeClass;
		}

		/// <summary>
		/// Builds the numeric node-type form of the entry; ProgID stays null unless it is set
		/// later.
		/// </summary>
		public ExtensibleNodeInfo (int nNodeType, string sNodeClass)
		{
			m_nNodeType = nNodeType;
			m_sNodeClass = sNodeClass;
		}

		public string ProgID
		{
			get { return m_sProgID; }
			set { m_sProgID = value; }
		}

		public int NodeType
		{
			get { return m_nNodeType; }
			set { m_nNodeType = value; }
		}

		public string NodeClass
		{
			get { return m_sNodeClass; }
			set { m_sNodeClass = value; }
		}
	}
}
