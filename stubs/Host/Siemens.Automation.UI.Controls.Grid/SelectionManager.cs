// Stand-in for the host framework: the selection of a grid: creates selections and tells of them.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class SelectionManager : IGridSelection
    {
        public SelectionMode SelectionMode { get; set; }
        public bool RightMouseButtonSelect { get; set; }
        public Selection Selection { get; private set; }

        public event EventHandler<SelectEventArgs> Select;

        /// <summary>Selects the area of the given columns (or AreaDescription.AllColumns) and rows and raises Select.</summary>
        public void CreateSelection(object columnIdentifiers, object rowIdentifiers, bool replace = true)
        {
            var area = new AreaDescription(columnIdentifiers, rowIdentifiers);
            if (replace || Selection == null)
                Selection = new Selection();
            Selection.Areas.SelectionAreaList.Add(area);
            Select?.Invoke(this, new SelectEventArgs(Selection.Areas));
        }

        public void ClearSelection() => Selection = null;
    }

    /// <summary>A grid's current selection.</summary>
    public class Selection
    {
        public SelectionAreas Areas { get; } = new SelectionAreas();
        public SelectionDescription FirstSelectedAreaConsideringDefaultSelection => Areas.SelectionAreaList.Count > 0 ? (SelectionDescription)Areas.SelectionAreaList[0] : null;
    }
}
