using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.Common
{
    /// <summary>
    /// The finder to search rows in grid.
    /// </summary>
    internal  class ParameterNameFinder<T> : IRowFinder<T>
    {
        private readonly IViewData m_ViewData;

        /// <summary>
        /// Create new instance.
        /// </summary>
        /// <param name="viewData">Grids view data.</param>
        public ParameterNameFinder(IViewData viewData)
        {
            m_ViewData = viewData;
        }

        /// <summary>
        /// Only rows in the view and their children are checked; the first hit wins, and null is
        /// returned when nothing matches.
        /// </summary>
        public IPropertyContainer FindRow(T value, IRowComparer comparer)
        {
            object foundRow = null;

            // Iterate on rows
            for (int ix = 0, rowCount = m_ViewData.GetRowCount(); ix < rowCount; ix++)
            {
                var row = m_ViewData.RowFromIndex(ix);

                if (comparer.Compare(row, value) == 0)
                {
                    foundRow = row;
                    break;
                }

                if (m_ViewData.HasChildRow(row))
                {
                    var children = m_ViewData.GetAllChildren(row);

                    foreach (var child in children)
                    {
                        if (comparer.Compare(child, value) == 0)
                        {
                            // A matching child returns its parent row; the search stops at the
                            // first row found.
                            foundRow = row;
                            break;
                        }
                    }

                    if (foundRow != null)
                    {
                        break;
                    }
                }
            }

            return foundRow as IPropertyContainer;
        }
    }
}
