/*
 * Holds the settings that describe one report (title, file, printer, data fetch time and zone,
 * selection formulas, parameters, table log-on details, page content size and interactive sort
 * order) in a form that XmlSerializer can write and read back. Scalar settings become XML
 * attributes, and the collections and page size become child elements. The copy constructor backs
 * Clone and gives the copy its own collection and page size objects, so changing the clone does
 * not change the source.
 */
using System;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    [System.CLSCompliant(true)]
    [XmlRoot]
    public class ReportInfo : ICloneable
	{
		private string m_ReportTitle			= String.Empty;
		private string m_ReportFileName			= String.Empty;
		private string m_PrinterName			= String.Empty;
		/// <summary>
		/// The parameter and log-on collections are created here, so their getters return non-null
		/// unless a caller assigns null, while InteractiveSortInfos starts as null.
		/// </summary>
		private ParameterFields m_ParameterFieldInfo	= new ParameterFields();
		private TableLogOnInfos m_LogOnInfo		= new TableLogOnInfos();
		private TwipSize m_PageContentSize		= new TwipSize(); 
		private DateTime m_DataFetchDateTime	= DateTime.MinValue;
		/// <summary>
		/// XmlSerializer leaves out an attribute whose value is null, so the time zone and the two
		/// formulas appear in the XML only once they are set.
		/// </summary>
		private string m_DataFetchTimeZone		= null;
		private	string m_RecordSelectionFormula	= null;
        private string m_ViewTimeSelectionFormula = null;
		private SortInfos m_InteractiveSortInfos = null;
	
		public ReportInfo()
		{
			m_PageContentSize.Width = 0;
			m_PageContentSize.Height = 0;
		}
		
		/// <summary>
		/// Strings and the DateTime are assigned directly, and each collection is copied through
		/// its own Clone.
		/// </summary>
		public ReportInfo(ReportInfo reportInfo)
		{
			ReportTitle = reportInfo.ReportTitle;
			ReportFileName = reportInfo.ReportFileName;
			PrinterName = reportInfo.PrinterName;
			DataFetchDateTime = reportInfo.DataFetchDateTime;
			DataFetchTimeZone = reportInfo.DataFetchTimeZone;
			RecordSelectionFormula = reportInfo.RecordSelectionFormula;
			ViewTimeSelectionFormula = reportInfo.ViewTimeSelectionFormula;
			// When the source has no sort infos the copy keeps null, but a null parameter or
			// log-on collection in the source leaves the copy's empty default from the field
			// initializers.
			if (reportInfo.InteractiveSortInfos != null)
				InteractiveSortInfos = (SortInfos)reportInfo.InteractiveSortInfos.Clone();
			if (reportInfo.ParameterFieldInfo != null)
				ParameterFieldInfo = (ParameterFields)reportInfo.ParameterFieldInfo.Clone();

			if (reportInfo.LogOnInfo != null)
				LogOnInfo = (TableLogOnInfos)reportInfo.LogOnInfo.Clone();

			// Width and height are copied into this instance's own size object rather than taking
			// the source's PageContentSize object.
			m_PageContentSize.Width = reportInfo.PageContentSize.Width;
			m_PageContentSize.Height = reportInfo.PageContentSize.Height;
		}

		[XmlAttribute]
		public string ReportTitle
		{
			get { return this.m_ReportTitle; }
			set { this.m_ReportTitle = value; }
		}

		[XmlAttribute]
		public string ReportFileName
		{
			get { return this.m_ReportFileName; }
			set { this.m_ReportFileName = value; }
		}

		[XmlAttribute]
		public string PrinterName
		{
			get { return this.m_PrinterName; }
			set { this.m_PrinterName = value; }
		}

		[XmlAttribute]
		public DateTime DataFetchDateTime
		{
			get { return this.m_DataFetchDateTime; }
			set { this.m_DataFetchDateTime = value; }
		}
		
		[XmlAttribute]
		public string DataFetchTimeZone
		{
			get { return this.m_DataFetchTimeZone; }
			set { this.m_DataFetchTimeZone = value; }
		}

		[XmlAttribute]
		public string RecordSelectionFormula
		{
			get { return this.m_RecordSelectionFormula; }
			set { this.m_RecordSelectionFormula = value; }
		}

        [XmlAttribute]
        public string ViewTimeSelectionFormula
        {
            get { return this.m_ViewTimeSelectionFormula; }
            set { this.m_ViewTimeSelectionFormula = value; }
        }

		/// <summary>
		/// XmlElement on a collection writes each item as a repeated ParameterFieldInfoItem element
		/// directly under the report, with no wrapping element.
		/// </summary>
		[XmlElement("ParameterFieldInfoItem", typeof(ParameterField))]
		public ParameterFields ParameterFieldInfo 
		{
			get { return this.m_ParameterFieldInfo; }
			set { this.m_ParameterFieldInfo = value; }
		}

		[XmlElement("TableLogOnInfoItem", typeof(TableLogOnInfo))]
		public TableLogOnInfos LogOnInfo 
		{
			get { return this.m_LogOnInfo; }
			set { this.m_LogOnInfo = value; }
		}

		[XmlElement("PageContentSizeItem", typeof(TwipSize))]
		public TwipSize PageContentSize 
		{
			get { return this.m_PageContentSize; }
			set { this.m_PageContentSize = value; }
		}

		[XmlElement("InteractiveSortInfos", typeof(SortInfos))]
		public SortInfos InteractiveSortInfos
		{
			get { return this.m_InteractiveSortInfos; }
			set { this.m_InteractiveSortInfos = value; }
		}

		/// <summary>
		/// Virtual, so subclasses can return their own type. The result never shares collections
		/// with this instance.
		/// </summary>
		public virtual object Clone()
		{
			return new ReportInfo(this);
		}
	}
}
