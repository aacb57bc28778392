// Stand-in for the host framework: an object that has to be compiled before the download.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public class NeedCompile
    {
        public NeedCompile(ICoreObject coreObject) { CoreObject = coreObject; }
        public ICoreObject CoreObject { get; }
    }
}
