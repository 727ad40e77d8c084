/*
 * Holds two fixed search flags, case matching and whole-word matching. It gives them value
 * equality, so two instances with the same flags compare equal.
 */
namespace AlraLios.Shared.Search
{
	public class SearchOptions
	{	
		private readonly bool matchCase;
		private readonly bool matchWholeWord;

		public SearchOptions(bool matchCase, bool matchWholeWord)
		{
			this.matchCase = matchCase;
			this.matchWholeWord = matchWholeWord;
		}

	    public bool IsMatchCase()
		{
			return matchCase;
		}

		public bool IsMatchWholeWord()
		{
			return matchWholeWord;
		}

	    public override bool Equals(object other)
	    {
	        if (this == other) return true;
	        if (!(other is SearchOptions)) return false;
            SearchOptions otherSearchOptions = (SearchOptions) other;
            return matchCase == otherSearchOptions.matchCase && 
                        matchWholeWord == otherSearchOptions.matchWholeWord;
	    }

        public override int GetHashCode()
        {
            int result = 17;
            // The hash starts at 17 and is multiplied by each flag's hash, so instances that
            // Equals calls equal get the same result.
            result = result * System.Convert.ToBoolean(matchCase).GetHashCode();
            result = result * System.Convert.ToBoolean(matchWholeWord).GetHashCode();
            return result;
        }
	}
}
