namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification
{
    /// <summary>
    /// Generic service notification factory interface.
    /// </summary>
    internal interface INotificationProviderFactory
    {
        /// <summary>
        /// Returns the notification provider for type T; the caller casts it to the typed service
        /// it needs.
        /// </summary>
        IChangeNotificationProvider GetNotificationProvider<T>();
    }
}
