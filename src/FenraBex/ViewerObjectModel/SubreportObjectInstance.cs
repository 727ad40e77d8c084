namespace AlraLios.FenraBex.ViewerObjectModel
{	
    using AlraLios.Shared;
    using System.Collections.Generic;
    using AlraLios.Shared.Search;

    public class SubreportObjectInstance : SubreportObjectInstanceBase, IHasSearchableChildren
    {
        public SubreportObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.SubreportObjectInstance;
        }

        public PageObject SubreportPage
        {
            get {return m_SubreportPage;}
            set {m_SubreportPage = value;}
        }        

        /// <summary>
        /// An on-demand subreport shows as a link with DisplayString; an embedded one as its page.
        /// </summary>
        public bool IsOnDemandSubreport { get; set; }
        public string DisplayString { get; set; }

        /// <summary>
        /// Searches the subreport page for the string.
        /// </summary>
        /// <param name="searchString">string to search for</param>
        /// <param name="nInstancesToIgnore">locations to skip</param>
        /// <returns><c>true</c> found.  <c>false</c> not Found.</returns>
        public override bool findString(string searchString, ref int nInstancesToIgnore)
        {
            // nInstancesToIgnore goes by ref to the page, so skips made there stay counted for the
            // caller. With no page nothing is found and the count is untouched.
            if (m_SubreportPage != null)
                return m_SubreportPage.findString(searchString, ref nInstancesToIgnore);
            else
                return false;
        }

        /// <summary>
        /// Returns the subreport page as the only searchable child, if there is one.
        /// </summary>
        public List<ISearchableElement> GetSearchableChildren()
        {
            // A fresh list on each call, holding zero or one element.
            List<ISearchableElement> children = new List<ISearchableElement>();
            if (SubreportPage != null)
                children.Add(SubreportPage);
            return children;
        }

        public ISearchStrategy GetSearchStrategy()
        {
            // Search descends into the children listed above rather than matching this object's
            // own text.
            return new AlraLios.Shared.Search.SearchChildrenStrategy(this);
        }

		//
		// Data members
		//

		PageObject  m_SubreportPage     = null;
	}
}
