// Stand-in for the host framework: an error of the configuration.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public class ConfigException : Exception
    {
        public ConfigException(string message) : base(message) { }
    }
}
