using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.DataBinding;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.DataBinding
{
   /// <summary>
   /// Implementation of <see cref="IDataBinder"/> that uses data binding adapters whose value 
   /// never will be changed anymore after the initialization process.
   /// </summary>
   internal class FixedAdapterDataBinder : IDataBinder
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
         // Without the matching Unbind the adapter holds a reference to this binder and keeps it
         // alive.
         m_DataSource.PropertyChanged += this.DataSourceOnPropertyChanged;
      }

      /// <summary>
      /// Unbinds the instance.
      /// </summary>
      public void Unbind()
      {
         // Unbind before Bind, or called twice, throws because the data source is null.
         m_DataSource.PropertyChanged -= this.DataSourceOnPropertyChanged;
         m_DataSource = null;
         m_Target = null;
      }

      /// <summary>
      /// Event handler called if data source will be changed.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="PropertyAdapterUpdateEventArgs"/> instance containing the event data.</param>
      private void DataSourceOnPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
      {
         // Every property change on the source refreshes the target.
         m_Target.Update();
      }
   }
}
