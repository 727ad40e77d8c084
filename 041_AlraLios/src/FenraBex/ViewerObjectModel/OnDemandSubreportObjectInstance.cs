namespace AlraLios.FenraBex.ViewerObjectModel
{
    using AlraLios.Shared;
    using AlraLios.Shared.Search;

    public class OnDemandSubreportObjectInstance : SubreportObjectInstanceBase, ISearchableTextElement
    {
        /// <summary>
        /// Kind is left as SubreportObjectInstance by the base constructor.
        /// </summary>
        public OnDemandSubreportObjectInstance()
        {}

		public string DisplayString
		{
			get {return(m_DisplayString);}
            set {m_DisplayString = value;}
		}

        public int OnDemandSubreportIndex 
        {
            get { return m_OnDemandSubreportIndex; }
            set { m_OnDemandSubreportIndex = value; }
        }

        public override string getObjectText()
        {
            // A null or empty DisplayString falls back to SubreportName, which may itself be null.
            if (DisplayString != null && DisplayString.Length > 0)
                return DisplayString;
            else
                return SubreportName;
        }

        public ISearchStrategy GetSearchStrategy()
        {
            // Matching runs against getObjectText, as there is no child page to search.
            return new SearchTextStrategy(this);            
        }

        int m_OnDemandSubreportIndex;
        string m_DisplayString = null;
    }
}
