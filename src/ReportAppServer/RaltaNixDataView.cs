using System.ComponentModel;

namespace AlraLios.ReportAppServer
{
	/// <summary>
	/// The data of one group of a report open on the report application server: the report's
	/// client document and the path of the group in its group tree. Server Explorer shows it for a
	/// group of a report's tree.
	/// </summary>
	public class RaltaNixDataView : Component
	{
		private ReportClientDocumentWrapper m_ReportDoc;
		private string m_GroupPath = string.Empty;

		public ReportClientDocumentWrapper ReportDoc
		{
			get { return m_ReportDoc; }
			set { m_ReportDoc = value; }
		}

		/// <summary>The group's path in the group tree; empty for the whole report.</summary>
		public string GroupPath
		{
			get { return m_GroupPath; }
			set { m_GroupPath = value; }
		}
	}
}
