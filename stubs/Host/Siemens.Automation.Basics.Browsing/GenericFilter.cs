// Stand-in for the host framework: a browsing filter that decides per browsable.
namespace Siemens.Automation.Basics.Browsing
{
    public abstract class GenericFilter : IBrowsingFilter
    {
        protected abstract bool MatchesFilter(IBrowsable browsable);
        protected abstract object GetExpressionTree(IExpressionTreeGenerator treeGenerator);
        protected abstract IBrowsingFilter Clone();

        /// <summary>Whether the browsable passes the filter.</summary>
        public bool Matches(IBrowsable browsable) => MatchesFilter(browsable);
    }
}
