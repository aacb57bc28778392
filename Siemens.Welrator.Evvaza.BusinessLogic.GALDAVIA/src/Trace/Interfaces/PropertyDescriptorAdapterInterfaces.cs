using System;
using System.Linq;
using System.Reflection;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Interfaces
{
    /// <summary>
    /// Descriptor for hosted ppoperties.
    /// It contains the property info as well.
    /// </summary>
    public struct HostedPropertyDescriptor
    {
        /// <summary>
        /// Gets the property name.
        /// </summary>
        public string PropertyName { get; private set; }
        /// <summary>
        /// Gets the local description of the property.
        /// </summary>
        public Siemens.Automation.Basics.MultiLanguageString PropertyNameInternational { get; private set; }


        /// <summary>
        /// Gets the HostedProperty type.
        /// </summary>
        public Type PropertyType { get; private set; }

        /// <summary>
        /// Gets the property info.
        /// It is null for dynamically added properties.
        /// </summary>
        public System.Reflection.PropertyInfo PropertyInfo { get; private set; }


        /// <summary>
        /// Constructs a hosted property descriptor based on a reflected property info.
        /// </summary>
        /// <param name="propertyInfo">Property info.</param>
        /// <param name="propertyNameInternational">Locale depended property description.</param>
        public HostedPropertyDescriptor(System.Reflection.PropertyInfo propertyInfo, Siemens.Automation.Basics.MultiLanguageString propertyNameInternational): this()
        {
            // Only this constructor rejects a null source; the name-based constructor accepts null
            // for every argument.
            if (propertyInfo == null)
            {
                throw new ArgumentNullException("propertyInfo");
            }
            // Name and type are taken from the reflected property, so PropertyName always equals
            // PropertyInfo.Name here.
            this.PropertyName = propertyInfo.Name;
            this.PropertyType = propertyInfo.PropertyType;
            this.PropertyInfo = propertyInfo;
            this.PropertyNameInternational = propertyNameInternational;
        }


        /// <summary>
        /// Constructs a hosted property descriptor. To access the object, PVC generates a dynamic type.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        /// <param name="propertyNameInternational">The description of property.</param>
        /// <param name="propertyType">Type of the property.</param>
        public HostedPropertyDescriptor(string propertyName, Siemens.Automation.Basics.MultiLanguageString propertyNameInternational, Type propertyType)
            : this()
        {

            // PropertyName is stored as given and may be null, unlike the event args below, which
            // replace null with an empty string.
            this.PropertyName = propertyName;
            this.PropertyType = propertyType;
            // A null PropertyInfo marks a property with no reflected member, which is how callers
            // can tell the two constructors apart.
            this.PropertyInfo = null;
            this.PropertyNameInternational = propertyNameInternational;
        }
    }


    /// <summary>
    /// Provides event arg for hosted property adapter events.
    /// </summary>
    /// <remarks>
    /// The hosted adapter uses this class to propagate the source property names.
    /// <para>You are not supposed to listen to the events published by the simple property adapter 
    /// as listed in <see cref="PropertyAdapterBaseClass{T}"/>.</para>
    /// </remarks>
    public class HostedPropertyAdapterUpdateEventArgs : PropertyAdapterUpdateEventArgs
    {
        /// <summary>
        /// The hosted property name.
        /// </summary>
        public string PropertyName { get; private set; }

        /// <summary>
        /// Extends the hosted property adapter update event with the property name.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        /// <param name="args">Simple property adapter base class update event yet to extend.</param>
        public HostedPropertyAdapterUpdateEventArgs(string propertyName, PropertyAdapterUpdateEventArgs args)
            : base(Validate(args).ErrorInfo, Validate(args).PropertyChangedReason, Validate(args).UpdateControlState, Validate(args).UpdateControlStateExclusive)
        {
            // Validate returns args unchanged, so a null args throws a NullReferenceException in
            // the base call before this line runs; the base receives the four values read from
            // args.
            this.PropertyName = propertyName ?? string.Empty;
        }


        /// <summary>
        /// Validation of the embedded update event.
        /// </summary>
        /// <param name="args">Update event yet to validate.</param>
        /// <returns>Verified update event.</returns>
        private static PropertyAdapterUpdateEventArgs Validate(PropertyAdapterUpdateEventArgs args)
        {
            // No check is made; the same reference is returned, and it is called four times per
            // construction.
            return args;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="HostedPropertyAdapterUpdateEventArgs"/>> class.
        /// </summary>
        /// <param name="propertyName">Contains the name of the property that changed. This parameter is only valid for events from the ... .</param>
        /// <param name="updateControlState">Indicates whether the state of the controls have to be updated.</param>
        /// <param name="updateControlStateExclusive">In the case that state of the controls are updated,
        ///                                           indicates whether the updating is exclusive or not.
        ///                                           Mixing of states of several objects is not supported.</param>
        public HostedPropertyAdapterUpdateEventArgs(string propertyName, bool updateControlState, bool updateControlStateExclusive)
            : base(updateControlState, updateControlStateExclusive)
        {
            // A null name becomes an empty string, so PropertyName is never null in any
            // constructor.
            this.PropertyName = propertyName ?? string.Empty;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="HostedPropertyAdapterUpdateEventArgs"/>> class.
        /// </summary>
        /// <param name="propertyName">Contains the name of the property that changed. This parameter is only valid for events from the ... .</param>
        /// <param name="errorInfo">The currently set error information.</param>
        /// <param name="updateControlStateExclusive">Indicates whether the updating is exclusive or not. Mixing of states of several objects is not supported.</param>

        public HostedPropertyAdapterUpdateEventArgs(string propertyName, IErrorInfo errorInfo, bool updateControlStateExclusive)
            : base(errorInfo, updateControlStateExclusive)
        {
            // Null is mapped to an empty string here as in every other constructor.
            this.PropertyName = propertyName ?? string.Empty;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="HostedPropertyAdapterUpdateEventArgs"/>> class.
        /// The update of the controls will be exclusive.
        /// </summary>
        /// <param name="propertyName">Contains the name of the property that changed. This parameter is only valid for events from the ... .</param>
        /// <param name="changedReason">Specifies why this property has been changed. Inform the View 
        /// Control about the reason for property change. View Control must know, for example, whether to show error status 
        /// only with visual effect or with a dashed border and whether a message box is to be shown.</param>
        /// <param name="updateControlState">Indicates whether the state of the controls have to be updated.</param>
        /// <param name="updateControlStateExclusive">In the case that state of the controls are updated,
        ///                                           indicates whether the updating is exclusive or not.
        ///                                           Mixing of states of several objects is not supported.</param>
        public HostedPropertyAdapterUpdateEventArgs(string propertyName, PropertyChangedReason changedReason, bool updateControlState, bool updateControlStateExclusive)
            : base(changedReason, updateControlState, updateControlStateExclusive)
        {
            // Null is mapped to an empty string so handlers can compare names without a null
            // check.
            this.PropertyName = propertyName ?? string.Empty;
        }


        /// <summary>
        /// Constructs a new instance of the <see cref="HostedPropertyAdapterUpdateEventArgs"/> class.
        /// </summary>
        /// <param name="propertyName">Contains the name of the property that changed. This parameter is only valid for events from the ... .</param>
        /// <param name="updateControlState">Indicates whether the state of the controls have to be updated.</param>
        /// <param name="updateControlStateExclusive">In the case that state of the controls are updated,
        ///                                           indicates whether the updating is exclusive or not.
        ///                                           Mixing of states of several objects is not supported.</param>
        /// <param name="errorInfo">Information about error state.</param>
        /// <param name="changedReason">Specifies why this property has been changed. Inform the View 
        /// Control about the reason for property change. View Control must know, for example, whether to show error status 
        /// only with visual effect or with a dashed border and whether a message box is to be shown.</param>
        public HostedPropertyAdapterUpdateEventArgs(string propertyName, IErrorInfo errorInfo, PropertyChangedReason changedReason,
                                                    bool updateControlState, bool updateControlStateExclusive)
            : base(errorInfo, changedReason, updateControlState, updateControlStateExclusive)
        {
            // Null is mapped to an empty string; this overload passes all four update values
            // straight to the base.
            this.PropertyName = propertyName ?? string.Empty;
        }

    }
}
