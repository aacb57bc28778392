namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Helper
{
    /// <summary>
    /// This class is used for supplying command name strings used for traposer for .Net-2 interface
    /// </summary>
    public class CommandNames
    {
        /// <summary>
        /// Command name strings looked up by name; changing them breaks the lookup.
        /// </summary>
        public const string TraversingBlockCreateControl = "Siemens.Welrator.Evvaza.GALDAVIA.CreateControl";
        public const string TraversingBlockUpdateControl = "Siemens.Welrator.Evvaza.GALDAVIA.UpdateControl";
    }

    /// <summary>
    /// Represents the service IDs used in this application.
    /// </summary>
    public class DlcServiceIds
    {
        /// <summary>
        /// Service identifiers passed to the DLC manager; they must match the registered names
        /// exactly.
        /// </summary>
        public const string CommandProcessorId = "Siemens.Automation.CommonServices.CommandProcessor";
        public const string OnlineServiceId = "Siemens.Automation.DomainServices.OnlineService";
        public const string DiagnosticsCommandDlc = "Siemens.Welrator.HwConfiguration.Basics.Browsing.StarterObjectCommandTarget";
    }
}
