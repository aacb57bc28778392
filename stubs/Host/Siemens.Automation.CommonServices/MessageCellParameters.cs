// Stand-in for the host framework: the parameters of one logged message: location, help id and message arguments.

// Stand-in for the host framework: where a message points to and the values filled into its text.
namespace Siemens.Automation.CommonServices
{
    public class MessageCellParameters
    {
        public MessageCellParameters(ILocationNavigator locationNavigator, object[] parameters)
            : this(locationNavigator, string.Empty, true, parameters) { }

        public MessageCellParameters(ILocationNavigator locationNavigator, string helpContext, bool counted, params object[] parameters)
        {
            LocationNavigator = locationNavigator;
            HelpContext = helpContext;
            Counted = counted;
            Parameters = parameters ?? new object[0];
        }

        public ILocationNavigator LocationNavigator { get; }
        public string HelpContext { get; }
        public bool Counted { get; }
        public object[] Parameters { get; }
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
