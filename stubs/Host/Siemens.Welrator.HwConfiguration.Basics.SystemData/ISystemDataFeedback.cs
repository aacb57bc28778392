// Stand-in for the host framework: the messages of the system-data generators.
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData
{
    public interface ISystemDataFeedback
    {
        IFeedbackContext FeedbackContext { get; }
        void Log(string messageId, params object[] parameters);
        void LogEx(string serviceId, string messageId, params object[] parameters);
    }
}
