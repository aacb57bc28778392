namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    #region using directives

    using HwConfiguration.Diagnostic.Online;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
    using Siemens.Welrator.SystemDiagnosis.Sdal;

    #endregion

    /// <summary>
    /// AttributeBuilder for the attribute 'DiagComponentStateDetail'
    /// </summary>
    public class AB_DiagComponentStateDetail : AttributeBuilderBase
    {
        #region Ctor

         /// <summary>
        /// AttributeBuilder for the attribute 'DiagComponentStateDetail'
        /// </summary>
        /// <param name="attributeBuilderContainer">The container for the attribute builder</param>
        /// <param name="attributeName">The attribute name for the attribute</param>
        public AB_DiagComponentStateDetail(AttributeBuilderContainer attributeBuilderContainer, string attributeName)
        {
            AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;

            // With no symbols, m_Symbol stays null. The calculation returns before reading it.
            if (AttributeBuilderContainer.Symbols != null)
            {
                m_Symbol = AttributeBuilderContainer.Symbols.getSymbol(2, 2139);
            }
         }

        #endregion Ctor

        #region Methods

        /// <summary>
        /// Method to calculates the online value
        /// </summary>
        /// <remarks>returns the neww data if the execution was succeded
        /// othervise the old value remains</remarks>
        /// <param name="attributeValue">The online value</param>
        /// <returns>Result of the online execution</returns>
        public override OnlineAccessResult CalculateAttributeValue(out object attributeValue)
        {
            attributeValue = null;
            
            ComponentStateDetail stateDetail = ComponentStateDetail.Ok;
            var result = new OnlineAccessResult() { ErrorCode = 0, ResultCode = Automation.DomainServices.OnlineErrorState.SuccessFul };


            // Without symbols, this combined state is reported as a success.
            stateDetail = ComponentStateDetail.Ok | ComponentStateDetail.NotRelevant | ComponentStateDetail.InAlarm;
            //No Symbols are available
            if (AttributeBuilderContainer.Symbols == null)
            {
                attributeValue = stateDetail;
                return new OnlineAccessResult() { ErrorCode = 0, ResultCode = Automation.DomainServices.OnlineErrorState.SuccessFul };
            }

            stateDetail = ComponentStateDetail.Ok;

            //Value could not be read
            if (m_Symbol.CurrentValue == null)
            {
                var retvalue = new OnlineAccessResult() { ErrorCode = -1, ResultCode = Automation.DomainServices.OnlineErrorState.NotFound };
                return retvalue;
            }   

            // Bit 3 is checked after bit 7, so Defective overrides Maintenance when both are set.
            if (SymbolDescription.getBit(m_Symbol.CurrentValue, 7))
            {
                stateDetail = ComponentStateDetail.Maintenance;
                attributeValue = stateDetail;
            }

            if (SymbolDescription.getBit(m_Symbol.CurrentValue, 3))
            {
                stateDetail = ComponentStateDetail.Defective;
                attributeValue = stateDetail;
            }
            
            attributeValue = stateDetail;
            return result;
        }

        #endregion Methods
    }
}
