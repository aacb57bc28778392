namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    #region using directives

    using HwConfiguration.Diagnostic.Online;
    using System;

    #endregion

    /// <summary>
    /// AttributeBuilder for the attribute 'HwRevision'
    /// </summary>
    public class AB_HwRevision : AttributeBuilderBase
    {
        #region Ctor

        /// <summary>
        /// AttributeBuilder for the attribute 'HwRevision'
        /// </summary>
        /// <param name="attributeBuilderContainer">The container for the attribute builder</param>
        /// <param name="attributeName">The attribute name for the attribute</param>
        public AB_HwRevision(AttributeBuilderContainer attributeBuilderContainer, string attributeName)
        {
            AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;

            // The hardware, software and order-number builders all read the same symbol; each
            // picks its own bytes from it.
            m_Symbol = AttributeBuilderContainer.Symbols.getSymbol(1, 8820);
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
            var result = new OnlineAccessResult() { ErrorCode = 0, ResultCode = Automation.DomainServices.OnlineErrorState.SuccessFul };
            // Null means no value has been read yet; report NotFound and leave the value null.
            if (m_Symbol.CurrentValue == null)
            {
                var retvalue = new OnlineAccessResult() { ErrorCode = -1, ResultCode = Automation.DomainServices.OnlineErrorState.NotFound };
                return retvalue;
            }
            // This conversion reads CurrentValues, not CurrentValue as checked above.
            object[] objArray = (object[])SymbolProvider.Symbol.ConvertTo(m_Symbol.DataType, m_Symbol.CurrentValues);
            // Index 49 needs at least 50 elements. A shorter array still reports success, with a
            // null value.
            if (objArray.Length > 49)
            {
                // Only the single byte at index 49 is used, widened to an int.
                attributeValue = Convert.ToInt32(objArray[49]);
            }

            return result;
        }

        #endregion Methods
    }
}
