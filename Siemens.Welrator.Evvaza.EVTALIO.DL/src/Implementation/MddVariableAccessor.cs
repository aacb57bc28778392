using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Constant;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.Implementation
{
    /// <summary>
    /// Access the information of variables
    /// </summary>
    internal class MddVariableAccessor : IMddVariableAccessor
    {
        /// <summary>
        /// Dictionary to store the variable name and group name.
        /// </summary>
        private static readonly Dictionary<string, string> s_UnitGroupMap = new Dictionary<string, string>();

        /// <summary>
        /// The parameter menu name for the case that the parameter not directly in one menu.
        /// </summary>
        private const string s_AllParameterMenu = "mnu_lst_AlleParameter";

        /// <summary>
        /// Get the parameter from MDD
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="parameterName">The name of the variable</param>
        /// <returns>The parameter information got from MDD</returns>
        object IMddVariableAccessor.GetParameterByName(object configObject, string parameterName)
        {
            // Every parameter is looked up through this one menu, so a parameter missing from it
            // is not found even if it exists elsewhere.
            Dictionary<string, ICompositeAttribute> allParameters = new MddAccessorProvider().GetMddMenuAccessor().GetMenuParameters(configObject, s_AllParameterMenu) as Dictionary<string, ICompositeAttribute>;
            ICompositeAttribute parameter = null;
            // A failed lookup or a null dictionary leaves the parameter null, and the method
            // returns null instead of throwing.
            allParameters?.TryGetValue(parameterName, out parameter);
            return parameter;
        }

        /// <summary>
        /// Get the additional attribute of the parameter from MDD.
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="parameterName">The name of the variable</param>
        /// <returns>The braced contents received from MDD after splitting via backslash</returns>
        object IMddVariableAccessor.GetParameterAdditionalAttributeByName(object configObject, string parameterName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            return attributeProvider.GetCompositeAttribute(configObject, parameterName, XddElement.AdditionalAttributes);
        }

        /// <summary>
        /// Get the element type of the variable by reading the parameter file
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="paramName">The parameter name</param>
        /// <returns>The element type read from the parameter file</returns>
        object IMddVariableAccessor.GetElementType(object configObject, string paramName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            return attributeProvider.GetCompositeAttribute(configObject, paramName, XddElement.ElementType);
        }
        /// <summary>
        /// Get the label of the variable from MDD file
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The label that got from Label/LABEL in MDD file</returns>
        string IMddVariableAccessor.GetLabel(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            return attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.Label)?.Value;
        }

        /// <summary>
        /// Get the default value of the variable.
        /// Only used for some flags and userParam defined in the mdd.
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The tail contents after separating the name and range from the DefaultValue attribute.</returns>
        object IMddVariableAccessor.GetDefaultValue(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            return attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.DefaultValue)?.Value;
        }

        /// <summary>
        /// Get the current value of the variable,
        /// Not true currentValue of mdd variable. Correct currentValue have to get from device
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The current value of the variable</returns>
        object IMddVariableAccessor.GetCurrentValue(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            // Reads the attribute at the variable's own path with no element name.
            return attributeProvider.GetCompositeAttribute(configObject, variableName)?.Value;
        }

        /// <summary>
        /// Get the readonly property of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The readonly property of the variable</returns>
        bool IMddVariableAccessor.IsReadOnly(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            // Only the exact value "READ" means read-only; a missing HANDLING element or any other
            // value gives false.
            return attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.Handling)?.Value == "READ";
        }

        /// <summary>
        /// Get the display format of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The display format of the variable</returns>
        string IMddVariableAccessor.GetDisplayFormat(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            return attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.DisplayFormat)?.Value;
        }

        /// <summary>
        /// Get the edit format of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The edit format of the variable</returns>
        string IMddVariableAccessor.GetEditFormat(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            return attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.EditFormat)?.Value;
        }

        /// <summary>
        /// Get the validity of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>Indicates whether the variable is valid or not</returns>
        bool IMddVariableAccessor.IsValid(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            // A variable counts as valid unless VALIDITY is exactly "FALSE", so a missing element
            // also gives true.
            return attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.Validity)?.Value != "FALSE";
        }

        /// <summary>
        /// Get the unit of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The unit of the variable</returns>
        string IMddVariableAccessor.GetUnit(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            ICompositeAttribute attribute = attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.ConstantUnit);
            // A CONSTANT_UNIT element takes precedence; the unit is looked up through another
            // parameter only when it is absent.
            if (attribute != null) // some variable unit is directly defined in the variable.
            {
                return attribute.Value;
            }
            else // some other variable unit is defined by another parameter
            {
                return GetUnitCauseParamValue(configObject, variableName);
            }
        }

        /// <summary>
        /// Get the type of the variable;
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The data type of the variable</returns>
        object IMddVariableAccessor.GetType(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            return attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.Type)?.Value;
        }

        /// <summary>
        /// Get the data type of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The data type of the variable</returns>
        Type IMddVariableAccessor.GetDataType(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            ICompositeAttribute attribute = attributeProvider.GetCompositeAttribute(configObject, variableName);
            // A missing attribute or a missing type name gives null.
            if (attribute != null && attribute.Type != null)
            {
                // Type.GetType returns null for a name it cannot resolve, so callers must handle
                // null here as well.
                return Type.GetType(attribute.Type);
            }
            return null;
        }

        /// <summary>
        /// Get the minimum value of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The minimum value of the variable</returns>
        object IMddVariableAccessor.GetMinValue(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            return attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.MinValue)?.Value;
        }

        /// <summary>
        /// Get the maximum value of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The maximum value of the variable</returns>
        object IMddVariableAccessor.GetMaxValue(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            return attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.MaxValue)?.Value;
        }

        /// <summary>
        /// Get the children of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The child dictionary of the variable</returns>
        object IMddVariableAccessor.GetChildrenForVariable(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            Dictionary<string, ICompositeAttribute> children = new Dictionary<string, ICompositeAttribute>();
            ICompositeAttribute attribute = null;
            object types = ((IMddVariableAccessor)this).GetType(configObject, variableName);

            // A variable without TYPE yields an empty dictionary.
            if (types == null)
            {
                return children;
            }

            string type = types.ToString();
            // Only ENUMERATED and BIT_ENUMERATED have children; every other type falls through
            // with attribute still null and gives an empty dictionary.
            if (type == "ENUMERATED")
            {
                attribute = attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.Enumerated);
            }

            if (type == "BIT_ENUMERATED")
            {
                attribute = attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.BitEnumerated);
            }

            if (attribute != null)
            {
                foreach (ICompositeAttribute child in attribute.Children)
                {
                    // Add throws when two children share a name.
                    children.Add(child.Name, child);
                }
            }
            return children;
        }

        /// <summary>
        /// Get the child list of the array
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="itemArrayName">The name of the array</param>
        /// <returns>The child of the array</returns>
        object IMddVariableAccessor.GetChildListForArray(object configObject, string itemArrayName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            Dictionary<string, ICompositeAttribute> children = new Dictionary<string, ICompositeAttribute>();
            // Without an ELEMENTS element the array yields an empty dictionary.
            ICompositeAttribute attribute = attributeProvider.GetCompositeAttribute(configObject, itemArrayName, XddElement.Elements);
            if (attribute == null)
            {
                return children;
            }

            foreach (ICompositeAttribute child in attribute.Children)
            {
                // Add throws when two elements share a name.
                children.Add(child.Name, child);
            }
            return children;
        }

        /// <summary>
        /// Get the help link of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The help link of the variable</returns>
        string IMddVariableAccessor.GetHelpLink(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            ICompositeAttribute attribute = attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.Help);
            return attribute?.Value;
        }

        /// <summary>
        /// Get the tooltip of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The tooltip of the variable</returns>
        string IMddVariableAccessor.GetTooltip(object configObject, string variableName)
        {
            AttributeProvider attributeProvider = new AttributeProvider();
            string label = attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.Label)?.Value;
            string Tooltip = attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.Help)?.Value;
            // A missing label or help text becomes empty, so the result always contains the
            // separator.
            return label + "\n" + Tooltip;
        }

        /// <summary>
        /// Get the unit from another variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The unit of the variable</returns>
        private string GetUnitCauseParamValue(object configObject, string variableName)
        {
            // An empty result means no unit was found at any step.
            string resultUnit = string.Empty;
            // Get the key of the unit which is another variable_name 
            string int_unit_string = string.Empty;
            AttributeProvider attributeProvider = new AttributeProvider();
            // The static cache maps a variable to its unit-group name across all instances and
            // configuration objects; it is filled without locking.
            if (s_UnitGroupMap.ContainsKey(variableName))
            {
                int_unit_string = s_UnitGroupMap[variableName];
            }
            else
            {
                // Get the addition attributes from the key variable name, to find out the unit group name
                ICompositeAttribute unitGroup = attributeProvider.GetCompositeAttribute(configObject, variableName, XddElement.AdditionalAttributes);
                if (unitGroup != null)
                {
                    foreach (ICompositeAttribute child in unitGroup.Children)
                    {
                        if (child.Name == "UNIT")
                        {
                            int_unit_string = child.Value;
                            // Only a found UNIT entry is cached, so a variable without one is
                            // looked up again on every call.
                            s_UnitGroupMap.Add(variableName, int_unit_string);
                            break;
                        }
                    }
                }
            }

            // With no unit group the method stops here and returns the empty string.
            if (int_unit_string == string.Empty)
            {
                return int_unit_string;
            }

            // Find the parameter {UnitGroupName}. e.g. "UNIT_SEL_TEMPERATURE"
            ICompositeAttribute unitGroup1 = attributeProvider.GetCompositeAttribute(configObject, int_unit_string);
            if (unitGroup1 == null)
            {
                return string.Empty;
            }

            // The value is used as a dictionary key, so it must match an enumeration child name
            // exactly.
            string unitKey = unitGroup1.Value; // ValueRange: 0, 1, 2

            // Check all variable with the info provided above: 1. Get the variable. 2. Get the child value from the variable
            foreach (ICompositeAttribute child in (((IMddVariableAccessor)this).GetChildrenForVariable(configObject, int_unit_string) as Dictionary<string, ICompositeAttribute>)?[unitKey].Children)
            {
                // Only the DESCRIPTION child of the selected entry supplies the unit text; without
                // it the result stays empty.
                if (child.Name == "DESCRIPTION")
                {
                    resultUnit = child.Value;
                    break;
                }
            }
            return resultUnit;
        }
    }
}
