/*
 * Exposes the sync service's access level as a grid property. Values are read from the service,
 * converted with the grid extensions' type converter, and written back through SetAccessLevel. The
 * constructor subscribes to AccessLevelChanged and Dispose unsubscribes, so the adapter must be
 * disposed to release the service's reference to it. SetValue raises a property-changed
 * notification on every path except an unchanged level, so bound views re-read the level the
 * service actually holds.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.AccessLevelHandlers
{
    /// <summary>
    /// The access level picker of the tool bar: shows the current access level of the sync service and
    /// sets a chosen one; the privileged levels (Service, Factory) ask for the access-level password first.
    /// </summary>
    internal class AccessLevelComboPropertyAdapter : PropertyAdapterBaseImpl, IDisposable
    {
        private readonly IAccessLevelSyncService m_AccessLevelService;

        public AccessLevelComboPropertyAdapter(IGenericServiceProvider serviceProvider)
        {
            m_AccessLevelService = serviceProvider.GetService<IAccessLevelSyncService>();
            m_AccessLevelService.AccessLevelChanged += OnAccessLevelChanged;
        }

        public override string PropertyName => "AccessLevel";
        public override Type PropertyType => typeof(AccessLevel);
        public override TypeConverter TypeConverter => GridExtensionsFactory.Instance.AccessLevelTypeConverter;

        protected override object GetValue() => m_AccessLevelService.CurrentAccessLevel;

        protected override void SetValue(object value)
        {
            var newLevel = (AccessLevel)TypeConverter.ConvertFrom(value);
            // Picking the level that is already current does nothing: no dialog and no
            // notification.
            if (newLevel == m_AccessLevelService.CurrentAccessLevel)
                return;

            // The password stays zero for levels below L4Service, which are set without asking.
            uint password = 0;
            // Relies on the enum order: L4Service and every higher value need a password.
            if (newLevel >= AccessLevel.L4Service)
            {
                using (var dialog = new PasswordDialogProvider())
                {
                    string text = dialog.GetPassword();
                    // Cancelled: the level stays.
                    if (text == null)
                    {
                        // Notifies anyway, so bound views read GetValue again, which still returns
                        // the old level.
                        NotifyPropertyChanged(new PropertyAdapterUpdateEventArgs(true, true));
                        return;
                    }
                    // The text must parse as an unsigned 32-bit integer: "1234" passes, while
                    // "12a" or "-1" show the invalid-password message without calling the service.
                    if (!uint.TryParse(text, out password))
                    {
                        dialog.ShowInvalidPassword();
                        NotifyPropertyChanged(new PropertyAdapterUpdateEventArgs(true, true));
                        return;
                    }
                }
            }

            // When the service rejects the request, the same message is shown; the notification
            // that follows makes views show the level that is really in effect.
            if (!m_AccessLevelService.SetAccessLevel(newLevel, password).IsOkay)
                using (var dialog = new PasswordDialogProvider())
                    dialog.ShowInvalidPassword();
            NotifyPropertyChanged(new PropertyAdapterUpdateEventArgs(true, true));
        }

        /// <summary>
        /// Level changes made elsewhere through the service also refresh the picker.
        /// </summary>
        private void OnAccessLevelChanged(object sender, EventArgs e) =>
            NotifyPropertyChanged(new PropertyAdapterUpdateEventArgs(true, true));

        public void Dispose() => m_AccessLevelService.AccessLevelChanged -= OnAccessLevelChanged;
    }
}
