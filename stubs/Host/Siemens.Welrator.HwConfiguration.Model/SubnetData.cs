// Stand-in for the host framework: the data of a subnet (an object's type) and its relation to the nodes on it.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public class SubnetData
    {
        public static readonly RelationId SubnetNodes = new RelationId("SubnetNodes");
    }
}
