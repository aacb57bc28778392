// Stand-in for the host framework: writes and reads raw data sets (records) of a PROFINET IO submodule; 0 means success.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public interface IOamPnioDataSetControl
    {
        int WriteRaw(int slot, int subslot, int index, byte[] data, out byte[] errorInfo);
        int ReadRaw(int slot, int subslot, int index, byte[] data, out long dataLength, out byte[] errorInfo);
    }
}
