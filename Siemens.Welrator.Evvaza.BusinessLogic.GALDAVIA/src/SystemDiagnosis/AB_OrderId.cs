namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    using HwConfiguration.Diagnostic.Online;

    /// <summary>
    /// Builds the order number from 19 bytes of the shared symbol.
    /// </summary>
    public class AB_OrderId: AttributeBuilderBase
    {
        #region Ctor

        /// <summary>
        /// AttributeBuilder for the attribute 'OrderId'
        /// </summary>
        /// <param name="attributeBuilderContainer">The container for the attribute builder</param>
        /// <param name="attributeName">The attribute name for the attribute</param>
        public AB_OrderId(AttributeBuilderContainer attributeBuilderContainer, string attributeName)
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
            object[] objArray = (object[])SymbolProvider.Symbol.ConvertTo(m_Symbol.DataType, m_Symbol.CurrentValue);

            // The loop reads indices 12 to 30, so 31 elements would be enough. The check asks for
            // 33.
            if (objArray.Length > 32)
            {
                char[] ch = new char[19];
                for (int i = 0; i < ch.Length; i++)
                {
                    // The direct cast to byte throws if the converted element is not boxed as a
                    // byte.
                    ch[i] = (char)((byte)objArray[12 + i] & 0xff);
                }
                var bN_DF = new string(ch);
                // Makes sure there is a space after the first four characters. For example,
                // "ABCDEFG" becomes "ABCD EFG"; a string that already has a space there is left as
                // it is.
                if (bN_DF[4] != ' ')
                {
                    bN_DF = bN_DF.Substring(0, 4) + " " + bN_DF.Substring(4);
                }
                attributeValue = bN_DF;
            }
            return result;
        }
        #endregion
    }
}
