// Stand-in for the host framework: turns browsing filters into expression trees (a filter it cannot translate is asked per browsable).
namespace Siemens.Automation.Basics.Browsing
{
    public interface IExpressionTreeGenerator
    {
        object MustCallMatchesFilter(GenericFilter filter);
    }
}
