// Stand-in for the host framework: an object to download along with the target.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public class ExpandDownload
    {
        public ExpandDownload(ICoreObject coreObject) { CoreObject = coreObject; }
        public ICoreObject CoreObject { get; }
    }
}
