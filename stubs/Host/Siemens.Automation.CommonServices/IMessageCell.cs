// Stand-in for the host framework: one logged message, with the messages logged under it.
using System.Collections.Generic;

namespace Siemens.Automation.CommonServices
{
    public interface IMessageCell
    {
        string Text { get; }
        IList<IMessageCell> ChildrenMessage { get; }
    }
}
