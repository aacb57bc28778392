/*
 * Registers and removes callbacks for changes to an attribute named by a string. Callbacks receive
 * data-binding PropertyAdapterUpdateEventArgs.
 */
using System;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Notification
{
    [CLSCompliant(false)]
    public interface INotificationService
    {
        void RegisterAttributeChanged(string attributeName, EventHandler<PropertyAdapterUpdateEventArgs> callback);

        void UnRegisterAttributeChanged(string attributeName, EventHandler<PropertyAdapterUpdateEventArgs> callback);
    }
}
