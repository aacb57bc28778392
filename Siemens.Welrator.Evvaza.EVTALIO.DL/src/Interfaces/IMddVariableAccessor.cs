using System;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Implementation;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces
{
    /// <summary>
    /// Get he parameter information from the xdd file.
    /// </summary>
    public interface IMddVariableAccessor
    {
        /// <summary>
        /// Get the parameter from MDD
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable.</param>
        /// <returns>The parameter information got from MDD</returns>
        object GetParameterByName(object configObject, string variableName);

        /// <summary>
        /// Get the additional attribute of the parameter from MDD.
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable.</param>
        /// <returns>The braced contents received from MDD after splitting via backslash</returns>
        object GetParameterAdditionalAttributeByName(object configObject, string variableName);

        /// <summary>
        /// Get the label of the variable from MDD file
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable.</param>
        /// <returns>The label that got from Label/LABEL in MDD file</returns>
        string GetLabel(object configObject, string variableName);

        /// <summary>
        /// Get the element type of the variable by reading the parameter file
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable.</param>
        /// <returns>The element type read from the parameter file</returns>
        object GetElementType(object configObject, string variableName);

        /// <summary>
        /// Get the default value of the variable.
        /// Only used for some flags and userParam defined in the mdd.
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable.</param>
        /// <returns>The tail contents after separating the name and range from the DefaultValue attribute. </returns>
        object GetDefaultValue(object configObject, string variableName);

        /// <summary>
        /// Get the current value of the variable.
        /// Not true currentValue of mdd variable. Correct currentValue have to get from device.
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable.</param>
        /// <returns>The current value of the variable</returns>
        object GetCurrentValue(object configObject, string variableName);

        /// <summary>
        /// Get the readonly property of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The readonly property of the variable</returns>
        bool IsReadOnly(object configObject, string variableName);

        /// <summary>
        /// Get the validity of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>Indicates whether the variable is valid or not</returns>
        bool IsValid(object configObject, string variableName);

        /// <summary>
        /// Get the display format of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The display format of the variable</returns>
        string GetDisplayFormat(object configObject, string variableName);

        /// <summary>
        /// Get the edit format of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The edit format of the variable</returns>
        string GetEditFormat(object configObject, string variableName);

        /// <summary>
        /// Get the unit of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The unit of the variable</returns>
        string GetUnit(object configObject, string variableName);

        /// <summary>
        /// Get the type of the variable; will be used to get the child property of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The data type of the variable</returns>
        object GetType(object configObject, string variableName);

        /// <summary>
        /// Get the data type of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The data type of the variable</returns>
        Type GetDataType(object configObject, string variableName);

        /// <summary>
        /// Get the minimum value of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The minimum value of the variable</returns>
        object GetMinValue(object configObject, string variableName);

        /// <summary>
        /// Get the maximum value of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The maximum value of the variable</returns>
        object GetMaxValue(object configObject, string variableName);

        /// <summary>
        /// Get the help link of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The help link of the variable</returns>
        string GetHelpLink(object configObject, string variableName);

        /// <summary>
        /// Get the tooltip of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The tooltip of the variable</returns>
        string GetTooltip(object configObject, string variableName);

        /// <summary>
        /// Get the children dictionary of the variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="variableName">The name of the variable</param>
        /// <returns>The child dictionary of the variable</returns>
        object GetChildrenForVariable(object configObject, string variableName);

        /// <summary>
        /// Get the child list of array variable
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="itemArrayName">The variable name of the array</param>
        /// <returns>The child list of the variable</returns>
        object GetChildListForArray(object configObject, string itemArrayName);
    }
}
