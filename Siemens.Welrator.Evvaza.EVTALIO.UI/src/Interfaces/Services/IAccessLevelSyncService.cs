using System;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services
{
    /// <summary>
    /// Provides access level synchronization service.
    /// </summary>
    internal interface IAccessLevelSyncService : IViewService
    {
        /// <summary>
        /// Gets the current access level.
        /// </summary>
        AccessLevel CurrentAccessLevel { get; }

        /// <summary>
        /// Occurs when the AccessLevel has been changed.
        /// </summary>
        event EventHandler<EventArgs> AccessLevelChanged;

        /// <summary>
        /// Set the access level.
        /// This method executes a LevelDomainEvent, which may raise a <see cref="AccessLevelChanged"/> event; also it affects the current access level..
        /// </summary>
        /// <param name="newAccessLevel">Requested access level.</param>
        /// <param name="accessLevelPassword">Password for requesting a different access level</param>
        /// <returns>If request is executed successfully.</returns>
        IResult SetAccessLevel(AccessLevel newAccessLevel, uint accessLevelPassword);
    }
}
