using System;
using System.Collections;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    /// <summary>
    /// Names one report part: the object and the data context it shows.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class ReportPartID
    {
        [XmlAttribute] public string ObjectName;
        [XmlAttribute] public string DataContext;
        [XmlAttribute] public string ReportUri;

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }

    [CLSCompliant(true)]
    [XmlRoot]
    [XmlInclude(typeof(ReportPartID))]
    public class ReportPartIDs : ArrayList
    {
        public new ReportPartID this[int index]
        {
            get { return (ReportPartID)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>Gives the parts that name no data context of their own the one given.</summary>
        public void CompleteDataContext(string dataContext)
        {
            foreach (ReportPartID id in this)
                if (id.DataContext == null || id.DataContext.Length == 0)
                    id.DataContext = dataContext;
        }

        /// <summary>The parts as a table of strings (for view state): Count, and ObjectName, DataContext and ReportUri with each index.</summary>
        public Hashtable SaveToHashtable()
        {
            Hashtable table = new Hashtable();
            table["Count"] = Count;
            for (int i = 0; i < Count; i++)
            {
                table["ObjectName" + i] = this[i].ObjectName;
                table["DataContext" + i] = this[i].DataContext;
                table["ReportUri" + i] = this[i].ReportUri;
            }
            return table;
        }

        /// <summary>Reverses SaveToHashtable.</summary>
        public static ReportPartIDs LoadFromHashtable(Hashtable table)
        {
            ReportPartIDs ids = new ReportPartIDs();
            int count = (int)table["Count"];
            for (int i = 0; i < count; i++)
            {
                ReportPartID id = new ReportPartID();
                id.ObjectName = (string)table["ObjectName" + i];
                id.DataContext = (string)table["DataContext" + i];
                id.ReportUri = (string)table["ReportUri" + i];
                ids.Add(id);
            }
            return ids;
        }
    }

    /// <summary>
    /// Carries ReportPartIDs in a web service response.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class ReportPartIDsHolder
    {
        [XmlArrayItem(typeof(ReportPartID))] public ReportPartIDs ReportPartIDs;
    }

    [CLSCompliant(true)]
    [XmlRoot]
    public class ReportPartNavigationResult
    {
        [XmlAttribute] public int PageNumber;
        [XmlAttribute] public int SectionNumber;
        [XmlElement(IsNullable = true)] public TotallerNodeID DrillDownContext;
    }

    /// <summary>
    /// Asks for report parts, a page of them at a time.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class ReportPartRequestContext : RequestContext
    {
        [XmlArrayItem(typeof(ReportPartID))] public ReportPartIDs ReportPartIDs = new ReportPartIDs();
        [XmlAttribute] public string Bookmark;
        [XmlAttribute] public bool SearchForward = true;
        [XmlAttribute] public int PageNumber;
        [XmlAttribute] public int PageSize;

        public ReportPartRequestContext()
        {
        }

        public ReportPartRequestContext(RequestContext context) : base(context)
        {
        }
    }

    [CLSCompliant(true)]
    [XmlRoot]
    public class DrillReportPartRequestContext : RequestContext
    {
        [XmlArrayItem(typeof(ReportPartID))] public ReportPartIDs ReportPartIDs = new ReportPartIDs();
        [XmlAttribute] public int XOffset;
        [XmlAttribute] public int YOffset;

        public DrillReportPartRequestContext()
        {
        }

        public DrillReportPartRequestContext(RequestContext context) : base(context)
        {
        }
    }

    [CLSCompliant(true)]
    [XmlRoot]
    public class ReportPartNavigationRequest : RequestContext
    {
        [XmlElement(IsNullable = true)] public ReportPartID ReportPart;
    }

    /// <summary>
    /// The SOAP header in which a web service client names its version.
    /// </summary>
    public class ReportServiceVersionHeader : System.Web.Services.Protocols.SoapHeader
    {
        public string Version;
    }
}
