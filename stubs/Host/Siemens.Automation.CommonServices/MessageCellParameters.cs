// Stand-in for the host framework: the parameters of one logged message: location, help id and message arguments.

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
    }
}
