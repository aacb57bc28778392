/*
 * Supplies auto-completion rows built from the installed drives. The constructor fixes eight text
 * columns with their widths, and GetService lazily wraps them in a display-info object. Each
 * SetFilter call lowercases the filter text, rebuilds the solution list for the given reason,
 * computes the preselect Index and then raises events: IntellisenseButtonClicked for dropdown
 * clicks, followed by SolutionsAvailable. Count and the indexer read the list built by the latest
 * SetFilter. Non-null selected solutions are passed on to the following selection handler.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;


namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Parametrization.DriveAutoCompletion
{
    /// <summary>
    /// Provide the Autocompletion Solutions
    /// </summary>
    internal class DriveAutoCompletionSolutionProvider : IServiceProvider,  IAutoCompletionSolutionProvider, IPreselectAutoCompletionSolution, IAutoCompletionSelectedSolution
    {
        /// <summary>
        /// Provide the DisplayInfo
        /// </summary>
        private DriveAutoCompletionDisplayInfo m_DisplayInfo;
        internal DriveAutoCompletionDisplayInfo DisplayInfo
        {
            get { return m_DisplayInfo; }
            set { m_DisplayInfo = value; }
        }

        /// <summary>
        /// Rebuilt from scratch on every SetFilter and emptied by FreeResources; Count and the
        /// indexer read it.
        /// </summary>
        private readonly List<IAutoCompleteSolution> m_Solutions;               //!< the solutions list
        /// <summary>
        /// Every solution receives one display adapter per entry, added in this list's order.
        /// </summary>
        private readonly List<AutoCompleteSolutionColumn> m_Columns = new List<AutoCompleteSolutionColumn>();   //!< the columns list
        
        /// <summary>
        /// The Autocompletion Solutions
        /// </summary>
        private Drives m_Drives;

        /// <summary>
        /// For forwarding the selected solution
        /// </summary>
        private IAutoCompletionSelectedSolution m_followingAutoCompletionSelectedSolution;
        /// <summary>
        /// Receives every non-null value handed to SetSolution.
        /// </summary>
        internal IAutoCompletionSelectedSolution FollowingAutoCompletionSelectedSolution
        {
            get { return m_followingAutoCompletionSelectedSolution; }
            set { m_followingAutoCompletionSelectedSolution = value; }
        }

        /// <summary>
        /// Init memory
        /// </summary>
        /// <param name="drives">solutions obj to display in autocompletection</param>
        internal DriveAutoCompletionSolutionProvider(Drives drives, IAutoCompletionSelectedSolution followingAutoCompletionSelectedSolution)
        {
            m_followingAutoCompletionSelectedSolution = followingAutoCompletionSelectedSolution;
            m_Drives = drives;
            m_Solutions = new List<IAutoCompleteSolution>();
            // These names match the cases in DriveAutoCompletionSolution.CreateSolution, which
            // fills each column from the corresponding drive property.
            m_Columns.Add(new AutoCompleteSolutionColumn("ColumnDriveSupplier", AutoCompleteSolutionColumnType.Text) { ColumnWidth = 110 });
            m_Columns.Add(new AutoCompleteSolutionColumn("ColumnDriveMotor", AutoCompleteSolutionColumnType.Text) { ColumnWidth = 170 });
            m_Columns.Add(new AutoCompleteSolutionColumn("ColumnDriveOderId", AutoCompleteSolutionColumnType.Text) { ColumnWidth = 160 });
            m_Columns.Add(new AutoCompleteSolutionColumn("ColumnDriveVoltage", AutoCompleteSolutionColumnType.Text) { ColumnWidth = 40 });
            m_Columns.Add(new AutoCompleteSolutionColumn("ColumnDriveGearboxRatio", AutoCompleteSolutionColumnType.Text) { ColumnWidth = 65 });
            m_Columns.Add(new AutoCompleteSolutionColumn("ColumnDriveBrakeType", AutoCompleteSolutionColumnType.Text) { ColumnWidth = 65 });
            m_Columns.Add(new AutoCompleteSolutionColumn("ColumnDriveIdent", AutoCompleteSolutionColumnType.Text) { ColumnWidth = 60 });
            m_Columns.Add(new AutoCompleteSolutionColumn("ColumnDriveOderRev", AutoCompleteSolutionColumnType.Text) { ColumnWidth = 40 });

        }

        #region IServiceProvider Members

        public object GetService(Type serviceType)
        {
            // Only the display-info service is offered; every other service type yields null.
            if (serviceType == typeof(IAutoCompletionDisplayInfo))
            {
                if (DisplayInfo == null)
                {
                    // Created once and then reused; it keeps a reference to m_Columns rather than
                    // its own column list.
                    m_DisplayInfo = new DriveAutoCompletionDisplayInfo(m_Columns);
                }
                return DisplayInfo;
            }
            return null;
        }

        #endregion


        #region IAutoCompletionSolutionProvider Members
        /// <summary>
        /// Index to the solution that shall be preselected for display.
        /// </summary>
        /// <value>The index.</value>
        public int Index
        {
            get { return m_Index; }
            // Raises IndexChanged with null event args on every assignment, even when the value
            // does not change.
            private set
            {
                m_Index = value;
                if (IndexChanged != null)
                    IndexChanged(this, null);
            }
        }
        private int m_Index;

        /// <summary>
        /// Called when [index changed].
        /// </summary>
        public event EventHandler IndexChanged;
        #endregion

        #region IAutoCompletionSolutionProvider Members


        void IAutoCompletionSolutionProvider.FreeResources()
        {
            // Only the solutions are released; the columns and display info stay, so a later
            // SetFilter can rebuild the list.
            m_Solutions.Clear();
        }

        void IAutoCompletionSolutionProvider.SetFilter(AutoCompletionFilterInfo filterInfo)
        {
            // A null filter becomes empty. The words derived from it are matched case-sensitively
            // in CreateSolutions, so matching works on this lowercased form.
            string filter = filterInfo.FilterText == null ? "" : filterInfo.FilterText.ToLower();

            CreateSolutions(filter, filterInfo.FilterReason);      // Update the filter when the control begins to interact with the control (typing somehting in the editor part).

            // Set on every call, including when nothing matches, in which case it becomes -1.
            Index = FindDisplayIndex(filter);		// Display index has to be found nevertheless since it is needed for refreshing the datasource of the control       
            if (filterInfo.FilterReason == AutoCompletionFilterReason.DropdownButtonClicked)
            {
                if (IntellisenseButtonClicked != null)
                    IntellisenseButtonClicked(this, new EventArgs());
            }

            if (SolutionsAvailable != null)
                SolutionsAvailable(this, new EventArgs());        // send event that the available solutions have been changed
        }


        /// <summary>
        /// Returns the position of the first solution whose drive's DisplayFilter starts with the
        /// filter, ignoring case under the current culture. An empty filter matches the first
        /// drive, giving 0. An empty list gives -1. Solutions that are not drives still advance the
        /// position.
        /// </summary>
        private int FindDisplayIndex(string filter)
        {
            int index = 0;

            foreach (IAutoCompleteSolution item in m_Solutions)
            {
                
                Drive drive = item.Solution as Drive;
                if (drive != null)
                {
                    if (drive.DisplayFilter.StartsWith(filter, true, System.Globalization.CultureInfo.CurrentCulture))
                        return index;
                }
                index++;
            }
            index = -1;
            return index;
        }

        private void CreateSolutions(string filterText, AutoCompletionFilterReason reason)
        {
            // Separators are dropped along with empty pieces, so "abc-12 x" yields the three words
            // abc, 12 and x.
            List<string> words = new List<string>(filterText.Split(new char[] { ' ', '-', ';', ',', '&' }, StringSplitOptions.RemoveEmptyEntries));
            // Cleared before the switch, so ReturnKeyPressed, TextboxFocusLost and any other
            // reason leave the list empty: Count is 0 and the display index is -1.
            m_Solutions.Clear();

            switch (reason)
            {
                case AutoCompletionFilterReason.TextEdited:
                    // Each word narrows the previous result, so a drive survives only if its
                    // ProphertyFilter contains every word. With words abc and 12, a drive
                    // containing only abc is dropped. With no words, all installed drives remain.
                    List<Drive> drives = m_Drives.Installed;
                    foreach (string w in words)
                    {

                        List<Drive> drives2 = new List<Drive>();
                        foreach (Drive v in drives)
                        {
                            if (v.ProphertyFilter.Contains(w))
                                drives2.Add(v);
                        }
                        drives = drives2;

                    }
                    foreach (Drive v in drives)
                    {
                        DriveAutoCompletionSolution item;
                        item = new DriveAutoCompletionSolution(v);
                        item.CreateSolution(m_Columns);
                        m_Solutions.Add(item);
                    }
                    break;
                // The filter text is ignored here, so every installed drive is listed, although
                // the display index is still computed from the filter.
                case AutoCompletionFilterReason.DropdownButtonClicked:
                    foreach (Drive v in m_Drives.Installed)
                    {
                        DriveAutoCompletionSolution item;
                        item = new DriveAutoCompletionSolution(v);
                        item.CreateSolution(m_Columns);
                        m_Solutions.Add(item);
                    }
                    break;
                case AutoCompletionFilterReason.ReturnKeyPressed:
                    break;
                case AutoCompletionFilterReason.TextboxFocusLost:
                    break;
                default:
                    break;
            }
        }        
        #endregion

        #region IAutoCompletionSelectedSolution
        /// <summary>
        /// Gets the number of solutions that are currently available for the auto-completion.
        /// </summary>
        /// <value>The available solution count.</value>
        int IAutoCompletionSolutionProvider.Count
        {
            get { return m_Solutions.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether an intermediate solution is supported.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if a intermediate solution is supported; otherwise, <c>false</c>.
        /// </value>
        bool IAutoCompletionSolutionProvider.CanContainIntermediateSolution
        {
            // Reports true even though every solution built here uses the non-intermediate
            // default.
            get { return true; }
        }

        /// <summary>
        /// Gets the solution at the given index.
        /// </summary>
        /// <param name="index">The index.</param>
        IAutoCompleteSolution IAutoCompletionSolutionProvider.this[int index]
        {
            get
            {
                // An out-of-range index, such as an Index of -1, returns null instead of throwing.
                if ((m_Solutions != null) && (0 <= index) && (index < m_Solutions.Count))
                    return m_Solutions[index];
                else
                    return null;
            }
        }

        void IAutoCompletionSelectedSolution.SetSolution(object value)
        {
            // Null selections are dropped; any other value is forwarded unchanged.
            if (value != null)
            {
                m_followingAutoCompletionSelectedSolution.SetSolution(value);
            }
        }
        #endregion

        /// <summary>
        /// Raised at the end of every SetFilter call, whatever the filter reason.
        /// </summary>
        public event EventHandler SolutionsAvailable;
        public event EventHandler IntellisenseButtonClicked;
    }
}
