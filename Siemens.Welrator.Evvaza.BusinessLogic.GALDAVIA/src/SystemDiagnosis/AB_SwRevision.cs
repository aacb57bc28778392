namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    #region using directives

    using HwConfiguration.Diagnostic.Online;
    using System;

    #endregion

    /// <summary>
    /// AttributeBuilder for the attribute 'SwRevision'
    ///  </summary>
    public class AB_SwRevision : AttributeBuilderBase
    {
        #region Ctor

        /// <summary>
        /// AttributeBuilder for the attribute 'SwRevision'
        /// </summary>
        /// <param name="attributeBuilderContainer">The container for the attribute builder</param>
        /// <param name="attributeName">The attribute name for the attribute</param>
        public AB_SwRevision(AttributeBuilderContainer attributeBuilderContainer, string attributeName)
        {
            AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;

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
            if (m_Symbol.CurrentValue == null)
            {
                var retvalue = new OnlineAccessResult() { ErrorCode = -1, ResultCode = Automation.DomainServices.OnlineErrorState.NotFound };
                return retvalue;
            }
            var result = new OnlineAccessResult() { ErrorCode = 0, ResultCode = Automation.DomainServices.OnlineErrorState.SuccessFul };
            // The length check below guards the highest index read, 53.
            object[] objArray = (object[])SymbolProvider.Symbol.ConvertTo(m_Symbol.DataType, m_Symbol.CurrentValue); ;

            if (objArray.Length > 53)
            {
                // Bytes 50 to 53 are combined big-endian into one uint. For example, bytes 1, 2,
                // 3, 4 give 0x01020304.
                var n = (uint)Convert.ToByte(objArray[50]) << 24;
                n += (uint)Convert.ToByte(objArray[51]) << 16;
                n += (uint)Convert.ToByte(objArray[52]) << 8;
                n += Convert.ToByte(objArray[53]);
                attributeValue = n;
            }
            return result;
        }

        #endregion Methods
    }
}
