// Stand-in for the host framework: a trace configuration as it is read: its device, signals and the device's own data.
using System;
using System.Collections.Generic;
using System.Xml;
using Siemens.Automation.ObjectFrame;

namespace Siemens.TechTrace.Editor.Interfaces.TraceManagement
{
    public interface ITraceConfigurationReadOnly
    {
        Guid Id { get; }
        string ConfigurationName { get; }
        ICoreObject DeviceCoreObject { get; }
        IEnumerable<ITraceConfigurationSignal> Signals { get; }
        /// <summary>A reader over the device data the device logic wrote last, or null when there is none.</summary>
        XmlReader GetDeviceData();
    }
}
