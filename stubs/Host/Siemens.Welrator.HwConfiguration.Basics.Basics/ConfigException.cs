// Stand-in for the host framework: a failure in the configuration logic.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public class ConfigException : Exception
    {
        public ConfigException(string message) : base(message) { }
    }
}
