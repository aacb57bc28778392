using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters
{
    /// <summary>
    /// UiAdapter implementation to expose Value.
    /// </summary>
    internal class ValuePropertyAdapter : PropertyAdapterBase
    {
        public ValuePropertyAdapter(IPropertyContainer owner) : base(owner)
        {
        }

        #region PropertyAdapter

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public override string PropertyName => "Value";

        /// <summary>
        /// Gets a value indicating whether the property is read only.
        /// </summary>
        public override bool ReadOnly => OwnerContainer.IsReadOnly;

        /// <summary>
        /// Gets the type converter.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // do not support editing in case of menu
                if(OwnerContainer.DomainVariant is IMenuVariant)
                {
                    return null;
                }

                // Menus get no converter, so their value cell cannot be edited.
                return GridExtensionsFactory.Instance.VariantValueTypeConverter;
            }
        }

        /// <summary>
        /// Gets the value from the ODS and returns it.
        /// </summary>
        /// <returns>Current value of the ODS provider</returns>
        public override object GetValue(IDomainVariant domainVariant)
        {
            if(domainVariant is IVariableVariant variable)
            {
                return variable.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="newValue">New value for ODS provider</param>
        public override void SetValue(IDomainVariant domainVariant, object newValue)
        {
            if(domainVariant is IVariableVariant variable)
            {
                // A null result counts as a failure and is shown as a fatal error with no
                // description.
                IResult result = variable.SetValue(newValue);
                PropertyAdapterUpdateEventArgs args = result?.IsOkay == true ?
                    new PropertyAdapterUpdateEventArgs(true, true) :
                new PropertyAdapterUpdateEventArgs(new RolloutInfo() { ErrorDescription = result?.ErrorDescription, ErrorState = ErrorState.FatalError },
                                                   PropertyChangedReason.UserChange, true, true);

                // Raised for success and failure alike, so the grid refreshes the cell and shows
                // or clears the error.
                Update(args);
            }
            else
            {
                base.SetValue(domainVariant, newValue);
            }
        }

        /// <inheritdoc/>
        public override object GetService(Type serviceType)
        {
            // Input validation is offered only when the cell is editable; read-only cells fall
            // back to the base, which returns null.
            if(!ReadOnly)
            {
                if(serviceType == typeof(IPropertyValidateValue))
                {
                    return GridExtensionsFactory.Instance.PropertyValidateValue;
                }
            }

            return base.GetService(serviceType);
        }

        #endregion
    }
}
