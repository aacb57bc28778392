using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport
{
    /// <summary>
    /// This factory creates the type specific cell descriptions for each grid cell.
    /// </summary>
    internal class CustomLineNumberCellDescriptionFactory : LineNumberCellDescriptionFactory
    {
        public CustomLineNumberCellDescriptionFactory(string columnIdentifier)
            : base(columnIdentifier)
        {
        }

        /// <summary>
        /// Line numbers are shown one lower than the base numbering, so the first row is shown as
        /// 0.
        /// </summary>
        protected override string BuildPropertyValue(int lineNumber)
        {
            return base.BuildPropertyValue(lineNumber - 1);
        }
    }
}
