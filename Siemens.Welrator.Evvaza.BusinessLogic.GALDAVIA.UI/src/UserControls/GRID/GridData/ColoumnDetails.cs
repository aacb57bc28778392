using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData
{
    /// <summary>
    /// Describes one grid column together with the parameter symbol it shows and its current
    /// values.
    /// </summary>
    internal struct ColoumnDetails
    {
        public string ColoumnName;
        public Symbol ParamSymbol;
        public ushort ParameterNumber;
        public object[] ParameterCurrentValue;

        // Specifies whether Bit Grid should appear to alter the param value
        public bool BitManipulatorRequired;
    }
}
