// Stand-in for the host framework: where a message points to and the values filled into its text.
namespace Siemens.Automation.CommonServices
{
    public class MessageCellParameters
    {
        public MessageCellParameters(ILocationNavigator locationNavigator, object[] parameters)
        {
            LocationNavigator = locationNavigator;
            Parameters = parameters;
        }

        public MessageCellParameters(ILocationNavigator locationNavigator, string helpId, bool countsAsError, params object[] parameters)
            : this(locationNavigator, parameters)
        {
            HelpId = helpId;
            CountsAsError = countsAsError;
        }

        public ILocationNavigator LocationNavigator { get; }
        public object[] Parameters { get; }
        public string HelpId { get; }
        public bool CountsAsError { get; }
    }
}
