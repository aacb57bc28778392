// Stand-in for the host framework: the system-data logger: debug dumps of compiled data.
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData
{
    public interface ISystemDataLogger
    {
        bool Activated { get; }
        void AddDumper(LoggerFormat format, Func dumper);
        void DumpTarget(IConfigObject target);
        void Clear();
    }
}
