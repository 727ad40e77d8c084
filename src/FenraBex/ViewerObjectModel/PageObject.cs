namespace AlraLios.FenraBex.ViewerObjectModel
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using AlraLios.Shared;
    using AlraLios.Shared.Search;

    /// <summary>
    /// One page of a report: its size and margins (twips), its sections with their objects, the
    /// lines and boxes drawn over them, and where it stands among the report's pages.
    /// </summary>
    public class PageObject : IHasSearchableChildren, ISearchableElement
    {
        private SectionInstances m_SectionInstances = new SectionInstances();
        private LineObjectInstances m_LineObjectInstances = new LineObjectInstances();
        private List<BoxObjectInstance> m_BoxObjectInstances = new List<BoxObjectInstance>();
        private List<string> m_FieldValueDataContexts = new List<string>();

        public PageObject()
        {
        }

        public SectionInstances SectionInstances
        {
            get { return m_SectionInstances; }
        }

        public LineObjectInstances LineObjectInstances
        {
            get { return m_LineObjectInstances; }
        }

        public List<BoxObjectInstance> BoxObjectInstances
        {
            get { return m_BoxObjectInstances; }
        }

        public void addLineObjectInstance(LineObjectInstance line)
        {
            m_LineObjectInstances.Add(line);
        }

        public void addBoxObjectInstance(BoxObjectInstance box)
        {
            m_BoxObjectInstances.Add(box);
        }

        public int boxInstancesN
        {
            get { return m_BoxObjectInstances.Count; }
        }

        public BoxObjectInstance getBoxObjectInstance(int index)
        {
            return m_BoxObjectInstances[index];
        }

        public int lineInstancesN
        {
            get { return m_LineObjectInstances.Count; }
        }

        public LineObjectInstance getLineObjectInstance(int index)
        {
            return m_LineObjectInstances[index];
        }

        /// <summary>
        /// The height of the page without the page header and footer (those not underlaid).
        /// </summary>
        public int getPageHeightWithoutRenderPageSection()
        {
            int height = Size.Height;
            foreach (SectionInstance section in m_SectionInstances)
            {
                if ((section.Kind == AreaSectionKind.PageHeader || section.Kind == AreaSectionKind.PageFooter) && !section.IsUnderlaySection)
                    height -= section.Size.Height;
            }
            return height;
        }

        public TwipSize Size { get; set; }
        public PageMargins Margins { get; set; }
        public TwipSize PhysSize { get; set; }
        public TwipSize RptDefPageSize { get; set; }
        public PageMargins RptDefPageMargins { get; set; }
        public PaperOrientation PageOrientation { get; set; }
        public bool ForSubreport { get; set; }
        public bool ForExport { get; set; }
        public bool LastPage { get; set; }
        public bool LastPageKnown { get; set; }
        public bool MissingTotalPageCount { get; set; }
        public bool ContainPlaceHolders { get; set; }
        public int PageNumber { get; set; }
        public int LastPageNumber { get; set; }
        public PageInfo PageInfo { get; set; }

        public string PrinterName { get; set; }
        public string DriverName { get; set; }
        public string PortName { get; set; }
        public PaperSize PaperSize { get; set; }
        public short PaperLength { get; set; }
        public short PaperWidth { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
        public bool UseDefaultPrinter { get; set; }
        public bool UseDefaultPrinterSettings { get; set; }

        public short PrintJobID { get; set; } = -1;
        public int ProcessID { get; set; } = -1;
        public string DataDateTimeStamp { get; set; }
        public int RecordID { get; set; } = -1;

        public short ZoomFactor { get; set; } = 1;
        public bool ShowGroupTree { get; set; } = true;

        /// <summary>
        /// The data contexts that field values on this page refer to by index.
        /// </summary>
        public void SetFieldValueDataContextList(List<string> contexts)
        {
            m_FieldValueDataContexts = new List<string>(contexts);
        }

        public int GetFieldValueDataContextListSize()
        {
            return m_FieldValueDataContexts.Count;
        }

        public string GetNthFieldValueDataContext(int index)
        {
            return m_FieldValueDataContexts[index];
        }

        /// <summary>
        /// Whether an object on the page holds the text; the first nInstancesToIgnore objects
        /// that hold it are passed over, and each one passed takes one off the count.
        /// </summary>
        public bool findString(string searchString, ref int nInstancesToIgnore)
        {
            foreach (SectionInstance section in m_SectionInstances)
            {
                foreach (ReportObjectInstance instance in section.ReportObjectInstances)
                {
                    if (!instance.findString(searchString, ref nInstancesToIgnore))
                        continue;
                    if (nInstancesToIgnore == 0)
                        return true;
                    nInstancesToIgnore--;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether a section of the page belongs to the group.
        /// </summary>
        public bool findGroup(TotallerNodeID nodeID)
        {
            foreach (SectionInstance section in m_SectionInstances)
            {
                if (section.TotallerNodeID != null && section.TotallerNodeID.matchID(nodeID))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The hyperlinks embedded in text (EmbeddedHTMLTag), where the page drawing records them.
        /// </summary>
        public System.Collections.ArrayList EmbeddedHTMLTags { get; } = new System.Collections.ArrayList();

        /// <summary>
        /// Lets go of the pictures the page holds.
        /// </summary>
        public void CleanUpContent()
        {
            foreach (SectionInstance section in m_SectionInstances)
            {
                foreach (ReportObjectInstance instance in section.ReportObjectInstances)
                {
                    ImageObjectInstance image = instance as ImageObjectInstance;
                    if (image != null && image.bitmap != null)
                    {
                        image.bitmap.Dispose();
                        image.bitmap = null;
                    }
                }
            }
        }

        public List<ISearchableElement> GetSearchableChildren()
        {
            List<ISearchableElement> children = new List<ISearchableElement>();
            foreach (SectionInstance section in m_SectionInstances)
                children.Add(section);
            return children;
        }

        public ISearchStrategy GetSearchStrategy()
        {
            return new SearchChildrenStrategy(this);
        }
    }

    /// <summary>
    /// A section printed on a page (a page header, a group header, one detail record...), with
    /// the objects it holds; offsets of the objects are relative to the section.
    /// </summary>
    public class SectionInstance : IHasSearchableChildren, ISearchableElement
    {
        private ReportObjectInstances m_ReportObjectInstances = new ReportObjectInstances();

        public SectionInstance()
        {
        }

        public ReportObjectInstances ReportObjectInstances
        {
            get { return m_ReportObjectInstances; }
        }

        public TwipPoint OffsetInPage { get; set; }
        public TwipSize Size { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public AreaSectionKind Kind { get; set; }
        public TotallerNodeID TotallerNodeID { get; set; }
        public bool IsUnderlaySection { get; set; }
        public string SectionName { get; set; }
        public SectionOptionsInstance OptionsInstance { get; set; }
        public bool ForExport { get; set; }

        /// <summary>
        /// The group names from the top of the tree down to this section's group.
        /// </summary>
        public string GroupNamePath
        {
            get { return TotallerNodeID != null ? TotallerNodeID.GroupNamePath : null; }
        }

        public List<ISearchableElement> GetSearchableChildren()
        {
            List<ISearchableElement> children = new List<ISearchableElement>();
            foreach (ReportObjectInstance instance in m_ReportObjectInstances)
            {
                ISearchableElement element = instance as ISearchableElement;
                if (element != null)
                    children.Add(element);
            }
            return children;
        }

        public ISearchStrategy GetSearchStrategy()
        {
            return new SearchChildrenStrategy(this);
        }
    }
}
