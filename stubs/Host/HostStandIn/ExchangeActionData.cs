// Stand-in for the host framework: the data of a module exchange as the host runs it: the device is exchanged for a module of a new type, in the roles of source and target.
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class ExchangeActionData : IExchangeActionData, IActionDataExchangeItem
    {
        private readonly ActionRoles m_Roles;

        public ExchangeActionData(StandInConfigObject current, IConfigObjectTypeInfo newType, ActionRoles roles)
        {
            CurrentObject = current;
            ConfigObjectType = newType;
            m_Roles = roles;
        }

        public IConfigBase CurrentObject { get; }
        public IConfigObjectTypeInfo ConfigObjectType { get; }
        public object FirstItem => this;
        public IFeedbackContext FeedbackContext { get; } = new FeedbackContext();
        public ActionReturnCode ReturnCode { get; set; }
        /// <summary>The exchanged device is the one object taking part.</summary>
        public ActionRoles GetRoles(IConfigObject configObject) => m_Roles;
    }
}
