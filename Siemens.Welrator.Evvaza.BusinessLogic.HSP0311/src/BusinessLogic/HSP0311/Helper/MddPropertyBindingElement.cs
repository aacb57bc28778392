/*
 * Pairs an identifier of any type T with a variable-name string; the constructor stores both as
 * given and the properties read or replace them without checks, so a null name or a default
 * identifier passes through unchanged.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper
{
    /// <summary>
    /// Helper class for simplified initialisation of ParameterToMddBinding class.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class MddPropertyBindingElement<T>
    {
        private T m_PropertyID;
        /// <summary />
        public T PropertyID
        {
            get { return m_PropertyID; }
            set { m_PropertyID = value; }
        }
        private string m_MddVarName;
        /// <summary />
        public string MddVarName
        {
            get { return m_MddVarName; }
            set { m_MddVarName = value; }
        }
        /// <summary />
        internal MddPropertyBindingElement(T a_PropertyID, string a_MddVarName)
        {
            // No validation happens here, so whatever the caller passes is what later readers of
            // PropertyID and MddVarName get.
            m_PropertyID = a_PropertyID;
            m_MddVarName = a_MddVarName;
        }
    }
}
