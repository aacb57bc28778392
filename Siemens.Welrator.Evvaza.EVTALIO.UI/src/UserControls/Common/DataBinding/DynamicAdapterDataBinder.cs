using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Events;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.DataBinding
{
   /// <summary>
   /// Implementation of <see cref="IDataBinder"/> that uses data binding adapters whose value 
   /// may be changed dynamically, i.e. future values need to be observable by using the 
   /// <see cref="INotifyPropertyChanged"/> pattern. Furthermore the data binding adapters
   /// value type should derive from <see cref="IDomainVariant"/>.
   /// </summary>
   /// <typeparam name="T">Type of domain control.</typeparam>
   internal class DynamicAdapterDataBinder<T> : IDataBinder where T : IDomainVariant
   {
      /// <summary>
      /// Data source.
      /// </summary>
      private IPropertyAdapter m_DataSource;

      /// <summary>
      /// Target.
      /// </summary>
      private IBindingTarget m_Target;

      /// <summary>
      /// Domain variant to bind later.
      /// </summary>
      private T m_DomainVariant;

      /// <summary>
      /// The notification provider.
      /// </summary>
      private readonly IChangeNotificationService<T> m_NotificationProvider;

      /// <summary>
      /// Initializes a new instance of the <see cref="DynamicAdapterDataBinder{T}"/> class.
      /// </summary>
      /// <param name="notificationFactory">The notification factory.</param>
      public DynamicAdapterDataBinder(INotificationProviderFactory notificationFactory)
      {
         // The "as" cast gives null if the factory returns some other provider type, and Bind
         // would then fail.
         m_NotificationProvider = notificationFactory.GetNotificationProvider<T>() as IChangeNotificationService<T>;
      }

      /// <summary>
      /// Gets the data source.
      /// </summary>
      IPropertyAdapter IDataBinder.DataSource => m_DataSource;

      /// <summary>
      /// Gets the target.
      /// </summary>
      IBindingTarget IDataBinder.Target => m_Target;

      /// <summary>
      /// Binds the v specified target with the given data source.
      /// </summary>
      /// <param name="target">The binding target.</param>
      /// <param name="dataSource">The data source.</param>
      public void Bind(IBindingTarget target, IPropertyAdapter dataSource)
      {
         m_DataSource = dataSource;
         m_Target = target;

         // The source value must already be of type T at bind time; changes to the adapter after
         // that are not followed.
         m_DomainVariant = (T)m_DataSource.PropertyValue;
         // Target updates come from domain change notifications rather than the adapter's
         // PropertyChanged event.
         m_NotificationProvider.Subscribe(m_DomainVariant, OnDynamicPropertyChangeHandler);
      }

      /// <summary>
      /// Unbinds the instance.
      /// </summary>
      public void Unbind()
      {
         // Must be called after Bind. The same variant and handler are used for the unsubscribe,
         // so the subscription is really removed.
         m_NotificationProvider.Unsubscribe(m_DomainVariant, OnDynamicPropertyChangeHandler);
         m_DataSource = null;
         m_Target = null;
      }

      /// <summary>
      /// Called when [dynamic property change handler].
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="ChangeInfoEventArgs{T}"/> instance containing the event data.</param>
      private void OnDynamicPropertyChangeHandler(object sender, ChangeInfoEventArgs<T> e)
      {
         // The target pulls the new value itself; the event data is not used.
         m_Target.Update();
      }
   }
}
