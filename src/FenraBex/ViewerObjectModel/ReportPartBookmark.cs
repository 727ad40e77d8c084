/*
 * Reads a report part reference (report URI, object name and data context) from the current TSLV
 * record and sets whether it is a bookmark or a drill-down. Clone copies those same fields into a
 * new instance.
 */
using System;
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;
	using AlraLios.FenraBex.TSLV;

	/// <summary>
	/// Summary description for ReportPartBookmark.
	/// </summary>
	public class ReportPartBookmark:ReportPartID
	{
		private AlraLios.Shared.ReportPartBookmarkType m_BookmarkType = ReportPartBookmarkType.Bookmark;

		public ReportPartBookmark()
		{
		}
		public ReportPartBookmarkType BookmarkType
		{
			get
			{
				return m_BookmarkType;
			}
		}

		public override object  Clone()
		{
			// The bookmark type is copied, so a clone reports the same type as the original.
			ReportPartBookmark newInstance = new ReportPartBookmark();
			newInstance.m_BookmarkType = m_BookmarkType;
			newInstance.DataContext = DataContext;
			newInstance.ObjectName = ObjectName;
			newInstance.ReportUri = ReportUri;
			return newInstance;
		}
		[CLSCompliant(false)]
		public bool load(TSLVReader tslvReader, bool bIsReportPartBookmark, bool bIsReportPartDrillDown)
		{
			bool val = false;

			// When the current record has no unread bytes, nothing is read, the fields keep their
			// values and false is returned.
			int lengthToRead = tslvReader.UnreadBytesForCurRec();
			if (lengthToRead > 0)
			{
				ReportUri = tslvReader.ReadString(ref val);
				if(val)
					return val;
				ObjectName = tslvReader.ReadString(ref val);

				if(val)
					return val;
				DataContext = tslvReader.ReadString(ref val); 
				// The type is set after the third read whatever flag that read left. When neither
				// flag is true, the previous type stays, which is Bookmark by default.
				if (bIsReportPartBookmark)
				{
					m_BookmarkType = AlraLios.Shared.ReportPartBookmarkType.Bookmark;
				}
				else if (bIsReportPartDrillDown)
				{
					m_BookmarkType = AlraLios.Shared.ReportPartBookmarkType.Drilldown;
				}
			}
			return val;
		}
	}
}
