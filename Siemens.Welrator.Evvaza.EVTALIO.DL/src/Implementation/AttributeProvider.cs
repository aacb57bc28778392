using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.Implementation
{
    /// <summary>
    /// Abstracts attribute access from MDD
    /// </summary>
    internal class AttributeProvider
    {
        /// <summary>
        /// Get the attribute value based on attribute path and attribute name,
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="item">Item group name</param>
        /// <param name="xddElement">Xdd element name</param>
        /// <returns>Attribute value</returns>
        internal ICompositeAttribute GetCompositeAttribute(object configObject, string item, string xddElement)
        {
            // The cast throws InvalidCastException when the object is not an IConfigObject, and a
            // null object fails here too.
            IAttributeAccess attrObject = ((IConfigObject)configObject).AttributeAccess;
            // The access code is filled by the call but never read, so a failed lookup reaches the
            // caller only as the returned value.
            AttributeAccessCode attributeAccessCode = new AttributeAccessCode();
            // The path is built as "Xdd:" plus item, a slash and the element, so "Xdd:Param/LABEL"
            // reads the LABEL child of Param.
            return attrObject.GetAnyAttribute<ICompositeAttribute>("Xdd:" + item + "/" + xddElement, attributeAccessCode, null);
        }

        /// <summary>
        /// Get the attribute value based on attribute path and attribute name
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="item">Item group name</param>
        /// <returns>Attribute value</returns>
        internal ICompositeAttribute GetCompositeAttribute(object configObject, string item)
        {
            // Same cast rule as the overload above.
            IAttributeAccess attrObject = ((IConfigObject)configObject).AttributeAccess;
            AttributeAccessCode attributeAccessCode = new AttributeAccessCode();
            // Without an element name the path is "Xdd:" plus item alone, which reads the
            // variable's own attribute.
            return attrObject.GetAnyAttribute<ICompositeAttribute>("Xdd:" + item, attributeAccessCode, null);
        }
    }
}
