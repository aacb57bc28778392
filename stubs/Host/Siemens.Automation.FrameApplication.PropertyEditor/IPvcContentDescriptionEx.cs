// Stand-in for the host framework: a page of the property editor: its layout (XML) and the objects its controls call by name.
using System.Collections.Generic;
using System.Xml;
using Siemens.Automation.Basics;

namespace Siemens.Automation.FrameApplication.PropertyEditor
{
    public interface IPvcContentDescriptionEx
    {
        XmlNode XmlNode { get; }
        IReadOnlyDictionary<string, object> CreateTargetObjects(IWorkingContext uiWorkingContext, PropertyPageConfiguration propertyPageConfiguration);
    }
}
