// Stand-in for the host framework: the formats the system-data logger dumps in.

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData
{
    public enum LoggerFormat { OCT_LoggerXML, OCT_LoggerOMS }
}
