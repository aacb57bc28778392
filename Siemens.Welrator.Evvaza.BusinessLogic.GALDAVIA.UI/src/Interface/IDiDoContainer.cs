using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Interface
{
    /// <summary>
    /// Contract used by the settings screen to fill and update the CWL and CCWL combo boxes.
    /// </summary>
    internal interface IDiDoContainer
    {
        /// <summary>
        /// Gets and set the ISymbolValueHandler
        /// </summary>
        ISymbolValueHandler SymbolValueHandler { get; set; }

        /// <summary>
        /// Method to fill enum values to Digitial Input Combo Box control
        /// </summary>
        void FillDiEntriesToControl(ComboBox comboBoxControl);

        /// <summary>
        /// Method to update selected DI value to the control
        /// </summary>
        void UpdateDiSelectedValue(ComboBox comboBoxControl);
    }
}
