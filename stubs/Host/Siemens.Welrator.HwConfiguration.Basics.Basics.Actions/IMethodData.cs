// Stand-in for the host framework: the call of one config-object method: its name, arguments and return value.
using Siemens.Automation.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IMethodData
    {
        string Name { get; set; }
        NameObjectCollection Arguments { get; }
        object ReturnValue { get; set; }
        IConfigBase ConfigObject { get; set; }
    }
}
