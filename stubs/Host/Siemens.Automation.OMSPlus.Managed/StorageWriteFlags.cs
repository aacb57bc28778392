// Stand-in for the host framework: flags for saving an object-model object.

namespace Siemens.Automation.OMSPlus.Managed
{
    [System.Flags]
    public enum StorageWriteFlags { Default = 0 }
}
