/*
 * SearchForString searches from a Stack<int> path and returns a SearchPath; GotoSearchHit turns a
 * hit's index stack into an ISearchableTextElement.
 */
using System.Collections.Generic;
using AlraLios.Shared;

namespace AlraLios.Shared.Search
{
    public interface ISearchStrategy
    {
        SearchPath SearchForString(
            Stack<int> path,
            SearchOptions searchOptions,
            string searchString);

        ISearchableTextElement GotoSearchHit(Stack<int> searchHit);
    }
}
