// Stand-in for the host framework: the columns an auto-completion list shows.
using System.Collections.Specialized;

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IAutoCompletionDisplayInfo
    {
        StringCollection GetVirtualDisplayColumnNames();
        AutoCompleteSolutionColumn GetColumn(string virtualColumnName);
        string GetRealAttributeName(string virtualColumnName);
    }
}
