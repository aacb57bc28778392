// Stand-in for the host framework: the PLC tags of the controllers.
using System.Collections;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface ITagService
    {
        IList FindControllerTargetTagsByName(string name, ICoreObject controller);
        IBLTag CreateRootTag(ICoreObject controller, IObjectTypeInfo tagType);
    }
}
