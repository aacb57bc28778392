/*
 * Shared string keys: two domain service identifiers, a facade type name, MDD attribute and tag
 * names, and a few symbol names.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Helper.Constants
{
    static class StringConstants
    {
        /// <summary>
        /// AcfFC2 passes this string to DlcManager.Load and casts the result, so this text decides
        /// which service AcfFC2 receives as its facade.
        /// </summary>
        internal const string EvvazaBasicsFacade = "Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade";

        internal const string AcfFC2 = "AcfFC2";

        // File Reader services
        internal const string serviceID = "FC2.Messages";

        internal const string ConnectionServiceId = "Siemens.Automation.DomainServices.ConnectionService";

        /// <summary>
        /// AcfFC2's OnlineService property loads by this id, and AcfFC2 hands the result to the
        /// telegram selector.
        /// </summary>
        internal const string OnlineServiceId = "Siemens.Automation.DomainServices.OnlineService";

        /// <summary>
        /// Attribute-name keys. The PROFIDRIVE_ ones sit beside the plain ParameterNb and
        /// AccessLevel names.
        /// </summary>
        internal const string ParameterNb = "ParameterNb";

        internal const string AccessLevel = "AccessLevel";

        internal const string PROFIDRIVE_ParameterNumber = "PROFIDRIVE_ParameterNumber";

        internal const string PROFIDRIVE_SubIndex = "PROFIDRIVE_SubIndex";

        internal const string PROFIDRIVE_Format = "PROFIDRIVE_Format";

        internal const string Bico = "Bico";

        internal const string StartAddress = "StartAddress";

        // Tag used in MDD
        internal const string WRITEABLE_IN = "WRITEABLE_IN";

        // Parameters used
        internal const string ParameterP108 = "v_p000108_0000";

        internal const string UploadStartedVariable = "v_UploadingStarted";
    }
}
