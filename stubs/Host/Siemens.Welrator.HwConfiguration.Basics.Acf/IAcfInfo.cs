// Stand-in for the host framework: the meta information an ACF is created from.
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    public interface IAcfInfo
    {
        NameVersion Key { get; }
        string Name { get; }
        DlcVersion Version { get; }
        ITypeAttributeInfo GetAcfTypeAttribute(string name);
    }
}
