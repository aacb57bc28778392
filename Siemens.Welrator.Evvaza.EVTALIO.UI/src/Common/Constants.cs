/*
 * Groups the module's string constants into nested static classes by purpose: accessible names of
 * UI controls, grid column keys, command IDs, a service key, MDD names, resource keys, a settings
 * ID, fixed display texts and view identifiers. None of them holds state or behavior. Each is a
 * compile-time literal, so the C# compiler copies the value into every place that uses it, and
 * renaming a member does not change the string used at run time.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common
{
    // generic constants, which are to be used throughout the whole module.
    internal static class Constants
    {
        /// <summary>
        /// Accessible names for dialogs, panels, the toolbar, the grid and password controls; most
        /// are identifier-like, but ChangeSafetyPassword holds a phrase with spaces.
        /// </summary>
        internal static class AccessibleNames
        {
            public const string AccessLevelPasswordDialog = "AccessLevelPassword_Dialog";

            public const string AccessLevelPassword = "AccessLevel_Password";

            public const string ButtonOk = "ButtonOk";

            public const string ButtonCancel = "ButtonCancel";

            public const string ParameterListContentPanel = "ParameterList_ContentPanel";

            public const string SeparatorPanel = "SeparatorPanel";

            public const string SpeedySplitter = "SpeedySplitter";
            public const string ParameterListPalette = "ParameterList_Palette";
            public const string SecondaryNavigationTree = "SecondaryNavigationTree";

            public const string ParameterListToolBarPanel = "ParameterList_ToolBarPanel";
            public const string ParameterListToolbar = "ParameterList_Toolbar";
            public const string ParameterListAccessLevelSelector = "ParameterList_AccessLevelSelector";
            public const string ParameterListGrid = "ParameterList_Grid";
            

            public const string SIPasswordDialog = "SIPassword_Dialog";
           
            public const string SIPasswordMotorIcon = "SIPasswordMotorIcon";
            public const string SIPassword = "SI_Password";

            public const string PasswordErrorIcon = "PasswordErrorIcon";

            public const string ChangeSafetyPassword = "Change Safety Password";
        }

        /// <summary>
        /// Keys identifying grid columns. BicoForIntellisense's value is "BicoIntellisense", not
        /// its member name, so compare against the value.
        /// </summary>
        internal static class ColumnKeys
        {
            public const string Number = "Number";
            public const string Label = "Label";
            public const string Value = "Value";
            public const string AccessLevel = "AccessLevel";
            public const string Unit = "Unit";
            public const string DataSetType = "DataSetType";
            public const string Minimum = "Minimum";
            public const string Maximum = "Maximum";
            public const string BicoForIntellisense = "BicoIntellisense";
        }

        // check that string ids match their counterparts in the toolbar ddo xml
        public static class CommandIDs
        {
            /// <summary>
            /// All four IDs share the "Common." prefix.
            /// </summary>
            public const string Delete = "Common.Delete";
            public const string Copy = "Common.Copy";
            public const string Cut = "Common.Cut";
            public const string Paste = "Common.Paste";
        }

        public static class DlcServiceKeys
        {
            /// <summary>
            /// Internal although its class is public, so only this assembly can read the key.
            /// </summary>
            internal const string ThreadSynchronizer = "Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer";
        }

        public static class MddNames
        {
            /// <summary>
            /// One array name per DataSetType member, matched by suffix: CDS to r_par_cds, DDS to
            /// r_par_dds, and so on.
            /// </summary>
            public const string CDSParamArray = "r_par_cds";
            public const string DDSParamArray = "r_par_dds";
            public const string EDSParamArray = "r_par_eds";
            public const string MDSParamArray = "r_par_mds";
            public const string PDSParamArray = "r_par_pds";
            public const string AccessLevelSelection = "v_if_p000003";
            public const string AccessSelectionParameter = "v_p000003";
            public const string AccessServiceParameter = "v_p003950";
            public const string StructureParametersMenu = "mnu_lst_StrukturVeraenderndeParameter";
        }

        /// <summary>
        /// Resource keys rather than display texts; several values differ from their member names,
        /// such as InternalEvent mapping to "Label_InternalEvent", so match on the value.
        /// </summary>
        public static class ResourceKeys
        {
            public const string ToolBarTooltipAccessLevel = "ToolBarTooltipAccessLevel";

            public const string AccessLevelSelectionStandard = "AccessLevelSelectionStandard";
            public const string AccessLevelSelectionExpert = "AccessLevelSelectionExpert";
            public const string AccessLevelSelectionService = "AccessLevelSelectionService";

            public const string AccessLevelIncorrectPassword = "AccessLevelIncorrectPassword";
            public const string AccessLevelDialogText = "AccessLevelDialogText";
            public const string All = "All";
            public const string ErrorWrongDataType = "Error_WrongDataType";
            public const string ErrorValueOutOfRange = "Error_ValueOutOfRange";

            public const string BicoDialogSearchLabel = "BicoDialogSearchLabel";
            public const string BicoDialogNodeName = "BicoDialogNodeName";

            public const string FindProgressBoxCaption = "FindProgressBoxCaption";
            public const string FindProgressBoxCoreText = "FindProgressBoxCoreText";
            public const string FindProgressBoxText = "FindProgressBoxText";

            // column headers
            public const string ParameterName = "ParameterName";
            /// <summary>
            /// Header keys for the five data sets, spelled the same as the DataSetType members.
            /// </summary>
            public const string CDS = "CDS";
            public const string DDS = "DDS";
            public const string MDS = "MDS";
            public const string EDS = "EDS";
            public const string PDS = "PDS";
            public const string TextReserved = "Text_Reserved";

            // internal event related messages
            public const string InternalEvent = "Label_InternalEvent";
            public const string InternalEventTipInfo = "TipInfo_InternalEvent";

            public const string StatusR9773_31 = "Label_SI_status_r9773_31";

            // SI disabled info message
            public const string SafetyNotEnabled = "Text_SafetyNotEnabledMsg";
        }

        public static class Settings
        {
            /// <summary>
            /// Slash-separated setting ID for the current GUI language.
            /// </summary>
            public const string GuiLanguageSettingId = "_PREDEFINED/LANGUAGE/CURRENT_GUI_LANGUAGE";
        }

        public static class Texts
        {
            /// <summary>
            /// Composite format string with a single {0} inside the &lt;p&gt; element; for example,
            /// formatting it with "Ready" yields ...&lt;p&gt;Ready&lt;/p&gt;.... string.Format does
            /// no XML escaping, so the argument must already be valid XML element content.
            /// </summary>
            public const string CascadingTooltip =
                "<?xml version=\"1.0\" encoding=\"utf-16\"?><CascadingTooltip><body><p>{0}</p></body></CascadingTooltip>";

            /// <summary>
            /// Three dashes shown in place of a value that is not yet available.
            /// </summary>
            public const string ValueNotYetAvailable = "---";

            /// <summary>
            /// Masking character used when displaying a password.
            /// </summary>
            public const string PasswordDisplay = "*";
        }

        internal static class ViewNameDlc
        {
            public const string MenuParameterListView = "MenuParameterListView";
            /// <summary>
            /// Fully qualified type name of the parameter list view's domain logic. It is a plain
            /// string, so renaming or moving that type does not update it.
            /// </summary>
            public const string ParameterListViewDomainLogicDlcId = "Siemens.Welrator.Evvaza.EVTALIO.UI.Views.ParameterList.ParameterListViewDomainLogicDlc";
        }
    }
}
