using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Constant;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.Implementation
{
    /// <summary>
    /// Access the parameters of menu
    /// </summary>
    internal class MddMenuAccessor : IMddMenuAccessor
    {
        /// <summary>
        /// Get the items under the menu
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="menuName">The name of the menu</param>
        /// <returns>The items under the menu</returns>
        object IMddMenuAccessor.GetMenuParameters(object configObject, string menuName)
        {
            // The result is always a dictionary, empty when the menu has no ITEMS element.
            Dictionary<string, ICompositeAttribute> menuParameters = new Dictionary<string, ICompositeAttribute>();
            AttributeProvider attributeProvider = new AttributeProvider();
            ICompositeAttribute items = attributeProvider.GetCompositeAttribute(configObject, menuName, XddElement.Items);
            if (items != null)
            {
                foreach (ICompositeAttribute item in items.Children)
                {
                    // Add throws ArgumentException when two items share a name, so item names must
                    // be unique within a menu.
                    menuParameters.Add(item.Name, item);
                }
            }
            return menuParameters;
        }

        /// <summary>
        /// Get the label of the menu
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="menuName">The name of the menu</param>
        /// <returns>The label of the menu</returns>
        string IMddMenuAccessor.GetLabel(object configObject, string menuName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            // Returns null when the menu has no LABEL element.
            return attributeProvider.GetCompositeAttribute(configObject, menuName, XddElement.Label)?.Value;
        }

        /// <summary>
        /// Get the access of the menu
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="menuName">The name of the menu</param>
        /// <returns>The access of the menu</returns>
        string IMddMenuAccessor.GetAccess(object configObject, string menuName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            // Returns null when the menu has no ACCESS element.
            return attributeProvider.GetCompositeAttribute(configObject, menuName, XddElement.Access)?.Value;
        }
    }
}
