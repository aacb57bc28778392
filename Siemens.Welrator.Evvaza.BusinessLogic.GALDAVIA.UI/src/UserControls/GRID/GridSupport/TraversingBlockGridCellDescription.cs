using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport
{
    /// <summary>
    /// The GridCellDescription class configures the GridView properties of a grid cell:
    ///     o   The cell content (the description which data column should be displayed in the grid cell)
    /// </summary>
    internal class TraversingBlockGridCellDescription : CellDescription
    {

        private readonly ProgramTraversingBlockBrowsable m_ProgramTraversingBlockBrowsable;

        public TraversingBlockGridCellDescription(ProgramTraversingBlockBrowsable rowIdentifier, ObjectAttribute content)
            : base(content)
        {
            m_ProgramTraversingBlockBrowsable = rowIdentifier;
        }

        /// <summary>
        ///   Gets or sets the CellRestrictions (restrictions that influence the `usability' of the cell):
        ///     o   Read-only.
        ///     o   Requires a synchronous result to be used (otherwise the cell remains in
        ///         the in-edit mode, until the result is available).
        /// </summary>
        public override CellRestrictions CellRestriction
        {
            get
            {
                return AddCellRestrictions(base.CellRestriction);
            }
            set
            {
                base.CellRestriction = AddCellRestrictions(value);
            }
        }

        /// <summary>
        /// Restrictions are added only while online; offline, the incoming restrictions pass
        /// through unchanged.
        /// </summary>
        private CellRestrictions AddCellRestrictions(CellRestrictions cellRestrictions)
        {
            if (m_ProgramTraversingBlockBrowsable.IsOnline)
            {
                if (Content.PropertyAdapter.ReadOnly) { cellRestrictions |= CellRestrictions.CellIsReadOnly; }
                // Online edits must finish synchronously, so the cell stays in edit mode until the
                // result is available.
                cellRestrictions |= CellRestrictions.CellIsEditableSynchron;
            }
            return cellRestrictions;
        }
    }
}
