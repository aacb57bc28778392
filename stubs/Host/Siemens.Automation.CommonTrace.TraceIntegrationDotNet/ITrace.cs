// Stand-in for the host framework: a tracer of one component.
namespace Siemens.Automation.CommonTrace.TraceIntegrationDotNet
{
    public interface ITrace
    {
        void Error(string method, string message);
    }
}
