using System;
using System.Collections;
using System.Xml.Serialization;

using AlraLios.Shared;

namespace AlraLios.Web
{
    /// <summary>
    /// Which report parts a parts viewer shows, as its ReportParts property gives them (inline or
    /// in an XML file): the parts shown first, each with the parts a drill-down on it shows next,
    /// and the data context they start in.
    /// </summary>
    [XmlRoot("ReportParts")]
    public class ReportPartsDefinition
    {
        [XmlAttribute]
        public string DataContext = String.Empty;

        [XmlElement("ReportPart", typeof(ReportPartNode))]
        public ArrayList ReportPartNodes = new ArrayList();

        /// <summary>The parts shown first.</summary>
        public ReportPartIDs GetReportPartIDs()
        {
            return ToIDs(ReportPartNodes);
        }

        /// <summary>The parts a drill-down on the named part shows; empty when it names none.</summary>
        public ReportPartIDs FindDrillDownParts(string reportPartName)
        {
            ReportPartNode node = Find(ReportPartNodes, reportPartName);
            return node == null ? new ReportPartIDs() : ToIDs(node.DrillDownParts);
        }

        private static ReportPartNode Find(ArrayList nodes, string name)
        {
            foreach (ReportPartNode node in nodes)
            {
                if (node.Name == name)
                    return node;
                ReportPartNode found = Find(node.DrillDownParts, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        private ReportPartIDs ToIDs(ArrayList nodes)
        {
            ReportPartIDs ids = new ReportPartIDs();
            foreach (ReportPartNode node in nodes)
            {
                ReportPartID id = new ReportPartID();
                id.ObjectName = node.Name;
                id.DataContext = DataContext;
                ids.Add(id);
            }
            return ids;
        }
    }

    /// <summary>One report part of a ReportPartsDefinition and the parts its drill-down shows.</summary>
    public class ReportPartNode
    {
        [XmlAttribute]
        public string Name;

        [XmlElement("ReportPart", typeof(ReportPartNode))]
        public ArrayList DrillDownParts = new ArrayList();
    }
}
