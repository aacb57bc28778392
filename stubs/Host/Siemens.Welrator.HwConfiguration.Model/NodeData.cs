// Stand-in for the host framework: the data of a network node (an object's type) and its relation to its parent.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public class NodeData
    {
        public static readonly RelationId Parent = new RelationId("Parent");
    }
}
