// Stand-in for the host framework: small enums of Siemens.TechTrace.Editor.Interfaces.TraceManagement.Data.Serializer.
namespace Siemens.TechTrace.Editor.Interfaces.TraceManagement.Data.Serializer
{
    public enum WriteDeviceDataReason { Save = 0, Copy = 1 }
}
