// Stand-in for the host framework: further operational mode bits of a config base, tested against OperationalMode.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public static class ConfigBaseOperationalMode
    {
        /// <summary>The object is a slave of a template and is not edited itself.</summary>
        public const OperationalModes TemplateModeSlave = (OperationalModes)2048;
    }
}
