using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellPainters
{
    /// <summary>
    /// Paints the text cells of the parameter list (alignment and editability are set by its users).
    /// </summary>
    internal class CustomStringCellPainter : StringCellPainter
    {
    }
}
