using System;
using AlraLios.ReportAppServer.ClientDoc;

namespace AlraLios.ReportAppServer
{
	/// <summary>
	/// The client document a ReportDocument opens its report in: remembers the enterprise logon the
	/// report was opened with, and closes the report when that logon changes.
	/// </summary>
	[CLSCompliant(false)]
	public class ReportClientDocumentWrapper : ReportClientDocumentClass
	{
		private InternalEnterpriseLogonInfo m_EnterpriseLogonInfo;

		internal InternalEnterpriseLogonInfo EnterpriseLogonInfo
		{
			get { return m_EnterpriseLogonInfo; }
			set
			{
				if (m_EnterpriseLogonInfo != null)
					m_EnterpriseLogonInfo.ParentDoc = null;
				m_EnterpriseLogonInfo = value;
				if (value != null)
					value.ParentDoc = this;
			}
		}

		/// <summary>Closes the report when it is open, so that it opens again with the new logon.</summary>
		internal void CloseDocIfNeeded()
		{
			if (IsOpen)
				Close();
		}
	}
}
