namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    #region using directives

    using HwConfiguration.Diagnostic.Online;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
    using Siemens.Welrator.SystemDiagnosis.Sdal;

    #endregion

    /// <summary>
    /// AttributeBuilder for the attribute 'OperatingMode'
    /// </summary>
    public class AB_OperatingMode : AttributeBuilderBase
    {
        #region Ctor

        /// <summary>
        /// AttributeBuilder for the attribute 'OperatingMode'
        /// </summary>
        /// <param name="attributeBuilderContainer">The container for the attribute builder</param>
        /// <param name="attributeName">The attribute name for the attribute</param>
        public AB_OperatingMode(AttributeBuilderContainer attributeBuilderContainer, string attributeName)
        {
            AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;
        }

        #endregion Ctor

        #region Methods

        /// <summary>
        /// Calculation of the attribute value
        /// </summary>
        /// <remarks>
        /// Redirection of the execution of the attribute to the
        /// method in the derivated class<br></br>
        /// may be overwritten<br></br>
        /// Call is asynchronous and possibly cyclic
        /// </remarks>
        /// <param name="value">The output value of attribute</param>
        /// <returns>Online Access Result</returns>
        protected override OnlineAccessResult InternalGetAttribute(out object value)
        {
            // Bypasses the base class, so there is no symbol read and Value and LastResult are not
            // updated.
            return CalculateAttributeValue(out value);
        }

        /// <summary>
        /// Method for internal use. Starts the execution of the attribute calculation process.
        /// </summary>
        protected override void StartGetAttribute()
        {
            // hook up state changed event handler
            if (AttributeBuilderContainer.Symbols != null)
            {
                // Driven by drive state changes, not by cyclic symbol polling.
                AttributeBuilderContainer.Symbols.StateObserver.StateChangedHandler += Changed;
            }

            // Gives an immediate value. Because m_Symbol is null here, there is no symbol error
            // override.
            Changed(null, null);
        }

        /// <summary>
        /// Method for internal use. Ends the execution of the attribute calculation process.
        /// </summary>
        protected override void EndGetAttribute()
        {
            if (AttributeBuilderContainer.Symbols != null)
            {
                AttributeBuilderContainer.Symbols.StateObserver.StateChangedHandler -= Changed;
            }
        }

        /// <summary>
        /// Method to calculates the online value
        /// </summary>
        /// <remarks>returns the neww data if the execution was succeded
        /// othervise the old value remains</remarks>
        /// <param name="attributeValue">The online value</param>
        /// <returns>Result of the online execution</returns>
        public override OnlineAccessResult CalculateAttributeValue(out object attributeValue)
        {
            // Defaults to Run, including when there are no symbols.
            var current_operatingmode = OperatingState.UserDefined;
            current_operatingmode = OperatingState.Run;
            OnlineAccessResult result = new OnlineAccessResult()
            { ErrorCode = 0, ResultCode = Automation.DomainServices.OnlineErrorState.SuccessFul };

            if (AttributeBuilderContainer.Symbols != null)
            {
                if ((AttributeBuilderContainer.Symbols.StateObserver.DriveState & DriveState.Running) == DriveState.Running)
                {
                    current_operatingmode = OperatingState.Run;
                }

                // Checked after Running, so Fault takes priority when both flags are set.
                if ((AttributeBuilderContainer.Symbols.StateObserver.DriveState & DriveState.Fault) == DriveState.Fault)
                {
                    current_operatingmode = OperatingState.Fault;
                }

                if ((AttributeBuilderContainer.Symbols.StateObserver.DriveState & DriveState.Offline) == DriveState.Offline)
                {
                    // When offline, the result fails but the mode is still set. The base class
                    // then clears Value on failure.
                    result = new OnlineAccessResult() { ErrorCode = -1, ResultCode = Automation.DomainServices.OnlineErrorState.OMSFailure };
                }
            }

            attributeValue = current_operatingmode;
            return result;
        }
        #endregion Methods
    }
}
