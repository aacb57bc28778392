// Stand-in for the host framework: one item of a module exchange: the type the object is exchanged for.
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IActionDataExchangeItem
    {
        IConfigObjectTypeInfo ConfigObjectType { get; }
    }
}
