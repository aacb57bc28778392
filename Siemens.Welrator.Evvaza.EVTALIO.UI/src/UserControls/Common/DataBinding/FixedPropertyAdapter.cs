using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.DataBinding
{
   /// <summary>
   /// Implementation of the <see cref="IPropertyAdapter"/> containing a fixed
   /// reference.
   /// </summary>
   internal class FixedPropertyAdapter : PropertyAdapterBaseImpl
   {
      /// <summary>
      /// Fixed instance.
      /// </summary>
      private object m_Value;

      /// <summary>
      /// Initializes a new instance of the <see cref="FixedPropertyAdapter"/> class.
      /// </summary>
      /// <param name="value">The value.</param>
      public FixedPropertyAdapter(object value)
      {
         m_Value = value;
      }

      /// <summary>
      /// Gets the value.
      /// </summary>
      protected override object GetValue()
      {
         return m_Value;
      }

      /// <summary>
      /// Sets the instance.
      /// </summary>
      /// <param name="value">The value.</param>
      protected override void SetValue(object value)
      {
         m_Value = value;
         // Every set raises a notification, even when the new value is equal to the old one.
         NotifyPropertyChanged(new PropertyAdapterUpdateEventArgs(true, false));
      }
   }
}
