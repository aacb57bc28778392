namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common
{
    // WARNING: order of definitions must not change. otherwise it is not possible to load older versions of g_prj
    internal enum EventTypeName : byte
    {
        /// <summary>
        /// Each member's value is its position counted from 0, for example AccessLevelChanged is
        /// 13. Inserting or reordering members shifts the stored values, so add new ones only at
        /// the end.
        /// </summary>
        GridToolTipInfoRequested = 0,
        GridToolTipLinkClicked,
        GridRowExpanded,
        GridRowCollapsed,
        GridBodyKeyPress,
        GridSelectionCreated,
        GridBeforeUpdate,
        GridAfterUpdate,
        SecondaryNavigationSelectionChanged,
        SecondaryNavigationExpanded,
        SecondaryNavigationCollapsed,

        /// <summary>
        /// The stored numbers continue across this blank line, so SettingsGuiLanguageChanged is 11.
        /// </summary>
        SettingsGuiLanguageChanged,
        BrowsableCollectionChanged,
        AccessLevelChanged,
        StructureParameterChanged
    }
}
