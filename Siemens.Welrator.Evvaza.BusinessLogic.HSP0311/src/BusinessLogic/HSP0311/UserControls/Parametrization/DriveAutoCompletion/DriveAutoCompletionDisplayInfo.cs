using System.Collections.Generic;
using System.Collections.Specialized;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Parametrization.DriveAutoCompletion
{
    /// <summary>
    /// Describes the drive columns for the auto completion popup; each column's name is used both
    /// as the display name and as the attribute name.
    /// </summary>
    internal class DriveAutoCompletionDisplayInfo : IAutoCompletionDisplayInfo
    {
        /// <summary>
        /// The list is held by reference, not copied, so later changes to the caller's list show up
        /// here.
        /// </summary>
        private readonly IList<AutoCompleteSolutionColumn> m_ColumnList;
        /// <summary>
        /// Init data structures
        /// </summary>
        /// <param name="columns">column info</param>
        internal DriveAutoCompletionDisplayInfo(IList<AutoCompleteSolutionColumn> columns)
        {
            m_ColumnList = columns;
        }

        #region IAutoCompletionDisplayInfo Members

        /// <summary>
        /// Gets a collection containing the names of all available virtual columns associated with solutions.
        /// </summary>
        /// <value>The names of all available virtual columns.</value>
        public StringCollection GetVirtualDisplayColumnNames()
        {
            // Names come out in list order, which is the order the columns are displayed.
            StringCollection sc = new StringCollection();
            foreach (AutoCompleteSolutionColumn column in m_ColumnList)
            {
                sc.Add(column.ColumnName);
            }
            return sc;
        }

        /// <summary>
        /// Gets the column info with the given virtual column name.
        /// </summary>
        /// <param name="virtualColumnName">Name of the virtual column.</param>
        /// <returns>
        /// The column info for the virtual column. If no column exists with the given virtual column name, null is returned.
        /// </returns>
        public AutoCompleteSolutionColumn GetColumn(string virtualColumnName)
        {
            foreach (AutoCompleteSolutionColumn column in m_ColumnList)
            {
                // Names are matched with ordinal, case sensitive equality; the first match wins
                // and null is returned when there is none.
                if (column.ColumnName == virtualColumnName)
                    return column;
            }
            return null;
        }

        /// <summary>
        /// Gets the name of the real colum name / attribute the given virtual column (name) corresponds to. 
        /// </summary>
        /// <param name="virtualColumnName">Name of the virtual column.</param>
        /// <returns>The name of the attribute the given virtual column corresponds to.</returns>
        /// <remarks>Usually the virtual column name is the same as the column name. In this case the implementation can simply return the virtual column name.</remarks>
        public string GetRealAttributeName(string virtualColumnName)
        {
            // Virtual and real names are the same for drive columns, so the name is passed back
            // unchanged.
            return virtualColumnName;
        }

        #endregion

    }
}
