// Stand-in for the host framework: the ACFs of one config object.
using System;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    public interface IAcfManager
    {
        IConfigBase ConfigObject { get; }
        IBaseActions BaseActions { get; }
        IAcf GetAcfByName(string name);
        object GetSingleAcfByInterface(Type interfaceType);
    }
}
