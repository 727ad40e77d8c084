/*
 * A subreport instance flagged as on demand when constructed. Its searchable text is
 * DisplayString, or the subreport name when that is null or empty, and it searches that text
 * rather than the subreport page.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
    using AlraLios.Shared;
    using AlraLios.Shared.Search;

    /// <summary>
    /// A subreport instance that the viewers show as a link (IsOnDemandSubreport, DisplayString) and
    /// open on a drill.
    /// </summary>
    public class OnDemandSubreportObjectInstance : SubreportObjectInstance, ISearchableTextElement
    {
        public OnDemandSubreportObjectInstance()
        {
            IsOnDemandSubreport = true;
        }

        public int OnDemandSubreportIndex 
        {
            get { return m_OnDemandSubreportIndex; }
            set { m_OnDemandSubreportIndex = value; }
        }

        public override string getObjectText()
        {
            if (DisplayString != null && DisplayString.Length > 0)
                return DisplayString;
            else
                return SubreportName;
        }

        /// <summary>
        /// Hides the base method, so a call made through a SubreportObjectInstance reference still
        /// gets the children strategy instead of this text strategy.
        /// </summary>
        public new ISearchStrategy GetSearchStrategy()
        {
            return new SearchTextStrategy(this);            
        }

        int m_OnDemandSubreportIndex;
    }
}
