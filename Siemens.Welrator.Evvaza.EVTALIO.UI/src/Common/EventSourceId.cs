namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common
{
    // WARNING: order of definitions must not change. otherwise it is not possible to load older versions of g_prj
    internal enum EventSourceId : byte
    {
        /// <summary>
        /// The values are implicit and sequential from 0, and are stored as a byte. Put new members
        /// only at the end, or stored data will decode to the wrong source.
        /// </summary>
        Any = 0,
        ParameterGrid,
        ToolBar,
        SecondaryNavigation,
        SettingsService,
        BrowsableCollectionProvider,
        AccessLevelProvider
    }
}
