// Stand-in for the host framework: the formats an object-model object is saved in.

namespace Siemens.Automation.OMSPlus.Managed
{
    public enum StorageFormat { Format_OMS, Format_XML }
}
