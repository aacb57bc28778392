using System.Collections.Generic;
using System.Collections;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.OnlineAccess.OnlineInterface;


using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Grid;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Parametrization.DriveAutoCompletion
{
    /// <summary>
    /// Stores all displayable information of a solution.
    /// </summary>
    /// <remarks>The real solution, the drive, is stored in the property Solution.</remarks>
    internal class DriveAutoCompletionSolution : IAutoCompleteSolution
    {
        /// <summary>
        /// One adapter per column, filled by CreateSolution; the container stays empty until that
        /// method is called.
        /// </summary>
        private GridColumnPropertyContainer m_DisplayData;
        private Drive m_drive;
        /// <summary>
        /// Marks an intermediate solution; the provider always creates solutions with the default
        /// value false.
        /// </summary>
        private bool m_temporary = false;
        #region IAutoCompleteSolution
        /// <summary>
        /// Gets the real solution, the drive.
        /// </summary>
        /// <value>The real solution of an instance of this class, the drive.</value>
        public object Solution
        {
            get { return m_drive; }
        }

        /// <summary>
        /// Gets the collection of displayable information of this solution info instance.
        /// </summary>
        /// <value>The collection of displayable information.</value>
        public IPropertyContainer DisplayData
        {
            get { return m_DisplayData; }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is intermediate solution.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is intermediate solution; otherwise, <c>false</c>.
        /// </value>
        public bool IsIntermediate
        {
            get { return m_temporary; }
        }
        #endregion

        /// <summary>
        /// Init data structures.
        /// </summary>
        /// <param name="drive">Context of this class.</param>
        internal DriveAutoCompletionSolution(Drive drive, bool temporary=false)
        {
            // The drive is kept as the real solution returned by Solution.
            m_drive = drive;
            m_DisplayData = new GridColumnPropertyContainer();
            m_temporary = temporary;
        }



        /// <summary>
        /// Wraps the real context and creates column data required for displaying the autocompletion data.
        /// </summary>
        /// <param name="propertyList">object to WRAP</param>
        internal void CreateSolution(IList<AutoCompleteSolutionColumn> propertyList)
        {
            foreach (AutoCompleteSolutionColumn column in propertyList)
            {
                // An adapter is added for every column, even when no value is assigned, so the
                // display data keeps one entry per column in column order.
                GridColumnPropertyAdapter adapter = new GridColumnPropertyAdapter(column.ColumnName, column.ColumnType);

                // Only text columns receive values; the names must match the column names the
                // provider registers exactly, including their spelling.
                if (column.ColumnType == AutoCompleteSolutionColumnType.Text)
                {
                    switch (column.ColumnName)
                    {
                        case ("ColumnDriveSupplier"):
                            adapter.PropertyValue = m_drive.SupplierName;
                            break;
                        case ("ColumnDriveMotor"):
                            adapter.PropertyValue = m_drive.Name;
                            break;
                        case ("ColumnDriveIdent"):
                            adapter.PropertyValue = m_drive.Number;
                            break;
                        case ("ColumnDriveVoltage"):
                            adapter.PropertyValue = m_drive.SupplyVoltage;
                            break;
                        case ("ColumnDriveOderId"):
                            adapter.PropertyValue = m_drive.SupplierOrderID;
                            break;
                        case ("ColumnDriveOderRev"):
                            adapter.PropertyValue = m_drive.Revision;
                            break;
                        case ("ColumnDriveGearboxRatio"):
                            adapter.PropertyValue = m_drive.GearboxRatio;
                            break;
                        case ("ColumnDriveBrakeType"):
                            adapter.PropertyValue = m_drive.BrakeType;
                            break;
                        // An unknown column name leaves the adapter without a value, and the cell
                        // shows empty.
                        default:
                            break;
                    }
                }

                m_DisplayData.Add(adapter);
            }
        }
    }
}
