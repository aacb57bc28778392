// Stand-in for the host framework: the mode bits of a config object, by the name the PN driver reads them under; the same bits as OperationalModes.

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public static class ConfigObjectMode
    {
        public const OperationalModes StackRootElement = OperationalModes.StackRootElement;
    }
}
