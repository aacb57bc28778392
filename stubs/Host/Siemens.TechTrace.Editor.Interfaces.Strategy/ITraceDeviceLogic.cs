// Stand-in for the host framework: the device part of a trace configuration: its device data, errors and pages.
using System;
using System.Collections.Generic;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement.Data.Serializer;

namespace Siemens.TechTrace.Editor.Interfaces.Strategy
{
    public interface ITraceDeviceLogic
    {
        IEnumerable<MultiLanguageString> ErrorDescriptions { get; }
        IPropertyValidateValue GetPropertyValidator(string propertyName);
        event EventHandler DeviceDataChanged;
        void WriteDeviceData(XmlWriter xmlWriter, WriteDeviceDataReason reason);
        void UpdateStart();
        void UpdateFinish();
    }
}
