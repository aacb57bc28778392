// Stand-in for the host framework: one item of an exchange action: the type the object is exchanged to.
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IActionDataExchangeItem
    {
        IConfigObjectTypeInfo ConfigObjectType { get; }
    }
}
