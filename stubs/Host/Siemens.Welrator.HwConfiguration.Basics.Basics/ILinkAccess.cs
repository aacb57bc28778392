// Stand-in for the host framework: a config object's links to other config objects.
using System.Collections.Generic;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface ILinkAccess
    {
        IConfigBase ParentObject { get; }
        IConfigBase GetLinkedObject(string relation);
        IList<IConfigBase> GetLinkedObjects(string relation);
    }
}
