// Stand-in for the host framework: the data of one config-object method call.
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace HostStandIn
{
    public class MethodData : IMethodData
    {
        public MethodData(IFeedbackContext feedbackContext) { FeedbackContext = feedbackContext; }

        public MethodData(string name, IFeedbackContext feedbackContext = null)
        {
            Name = name;
            FeedbackContext = feedbackContext;
        }

        public string Name { get; set; }
        public NameObjectCollection Arguments { get; } = new NameObjectCollection();
        public object ReturnValue { get; set; }
        public IConfigBase ConfigObject { get; set; }
        public IFeedbackContext FeedbackContext { get; }
    }
}
