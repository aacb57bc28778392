/*
 * Names text keys as compile-time string constants, so callers can pass a key, for example to a
 * MultiLanguageString, without reading the text through GaNResources. The value of each constant
 * equals its own name.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources
{
    /// <summary>Keys of GaNResources texts, used as MultiLanguageString keys.</summary>
    internal static class TextIds
    {
        /// <summary>
        /// A key only yields a text if the resource file holds an entry spelled exactly the same.
        /// Renaming one side needs the other changed too.
        /// </summary>
        internal const string Text_DriveConfig = "Text_DriveConfig";
        internal const string Text_DrivePilotSeriesWarning_Caption = "Text_DrivePilotSeriesWarning_Caption";
        internal const string Text_DrivePilotSeriesWarning_Core = "Text_DrivePilotSeriesWarning_Core";
        internal const string Text_DrivePilotSeriesWarning_Info = "Text_DrivePilotSeriesWarning_Info";
        internal const string Text_Export = "Text_Export";
        internal const string Text_Fault = "Text_Fault";
        internal const string Text_Konfiguration = "Text_Konfiguration";
        internal const string Text_ParameterImportFail = "Text_ParameterImportFail";
        internal const string Text_ParameterImportSuccess = "Text_ParameterImportSuccess";
        internal const string Text_WarningNoOnlineValueMotor = "Text_WarningNoOnlineValueMotor";
    }
}
