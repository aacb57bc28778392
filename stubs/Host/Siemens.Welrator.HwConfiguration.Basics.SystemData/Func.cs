// Stand-in for the host framework: a dumper: writes the data of a target into a folder.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData
{
    public delegate void Func(ICoreObject target, string path);
}
