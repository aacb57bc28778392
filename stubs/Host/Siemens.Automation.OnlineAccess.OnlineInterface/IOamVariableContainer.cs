// Stand-in for the host framework: one variable request to a device: the raw request and the device's raw answer.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public interface IOamVariableContainer
    {
        int NumberOfVariables { get; set; }
        byte[] RawRequestBuffer { get; set; }
        byte[] RawResultBuffer { get; set; }
    }
}
