/*
 * Carries the details of a section-format event as a read-only snapshot. The internal constructor
 * copies the group flags, section code and subreport name out of FormatSectionEventData once, and
 * the properties only return those copies.
 */
using System;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	public class FormatSectionEventArgs : EventArgs
	{
		/// <summary>
		/// Leaves every field at its default, so the flags read false, SectionCode reads 0 and
		/// SubreportName reads null.
		/// </summary>
		public FormatSectionEventArgs()
		{
		}

		internal FormatSectionEventArgs(FormatSectionEventData formatSectionEventData)
		{
			m_IsEndOfGroup = formatSectionEventData.IsEndOfGroup;
			m_IsRepeatGroupHeader = formatSectionEventData.IsRepeatGroupHeader;
			m_IsStartOfGroup = formatSectionEventData.IsStartOfGroup;
			m_SubreportName = formatSectionEventData.SubreportName;
			m_SectionCode = formatSectionEventData.SectionCode;
		}

		public virtual bool IsEndOfGroup
		{
			get
			{
				return m_IsEndOfGroup;
			}
		}

		public virtual bool IsRepeatGroupHeader
		{
			get
			{
				return m_IsRepeatGroupHeader;
			}
		}

		public virtual bool IsStartOfGroup
		{
			get
			{
				return m_IsStartOfGroup;
			}
		}

		public virtual int SectionCode
		{
			get
			{
				return m_SectionCode;
			}
		}

		public virtual string SubreportName
		{
			get
			{
				return m_SubreportName;
			}
		}

		private bool m_IsEndOfGroup;
		private bool m_IsRepeatGroupHeader;
		private bool m_IsStartOfGroup;
		private int m_SectionCode;
		private string m_SubreportName;
	}
}
