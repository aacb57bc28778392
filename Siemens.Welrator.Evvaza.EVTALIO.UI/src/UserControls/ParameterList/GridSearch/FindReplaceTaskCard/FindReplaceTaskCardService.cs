/*
 * Runs text searches over a grid's visible cells from a find/replace task card, one match per
 * click on the card. Initialize must run first: it builds the task card, the column access, the
 * grid operation handler and the cell iterator, and subscribes to grid selection events. On each
 * click the card's text and direction are compared with the stored ones, and the iterator's start
 * point moves when either changed or the selection moved. FindText then pulls cell adapters from
 * the iterator and asks a per-cell GridTextFinder for the next match. The last match is kept so it
 * can be deselected, and a message box reports when the search has run out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication.FindReplace;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.FindReplaceTaskCard
{
    /// <summary>
    /// Service for find task card creation and task card click handling.
    /// It used the Siemens.Automation.FrameApplication.FindReplace system.
    /// </summary>
    internal sealed class FindReplaceTaskCardService : IFindReplaceTaskCardService, IDisposable
    {
        /// <summary>
        /// Set by grid selection events so the next click starts from the newly selected cell
        /// instead of continuing after the last match.
        /// </summary>
        private bool m_LocationChanged;
        /// <summary>
        /// True only while this service selects a match, so the selection event that this raises is
        /// not taken as a user move.
        /// </summary>
        private bool m_BlockSelectionEvent;
        private string m_SearchText;
        private SearchDirection m_SearchDirection;
        /// <summary>
        /// Matches found since the text changed or the search ran out; zero picks the "no items
        /// found" message.
        /// </summary>
        private int m_FindResultCount;
        private FindResult m_LastFindResult;
        /// <summary>
        /// Kept across clicks so that several matches in one cell come back one per click before
        /// the iterator moves on.
        /// </summary>
        private GridTextFinder m_CurrentFinder;

        /// <summary>
        /// Create new instance.
        /// </summary>
        /// <param name="messageBoxHelper">The message helper.</param>
        /// <param name="serviceProvider">Service provider which is provides access to event broker.</param>
        public FindReplaceTaskCardService(IFindReplaceMessageBoxHelper messageBoxHelper, IGenericServiceProvider serviceProvider)
        {
            m_MessageBoxHelper = messageBoxHelper ?? throw new ArgumentNullException(nameof(messageBoxHelper));
            m_ServiceProvider = serviceProvider;
            // Starting empty makes the first click with a non-empty search text take the
            // text-changed branch.
            m_SearchText = string.Empty;
        }

        /// <summary>
        /// Represent the Siemens.Automation.FrameApplication.FindReplace task card.
        /// </summary>
        public FindReplaceDataContainerBase FindReplaceTaskCard
        {
            get
            {
                return m_TaskCard;
            }
        }

        /// <summary>
        /// Clear the search. Next search starts from the start point.
        /// </summary>
        public void ResetSearch()
        {
            m_FindResultCount = 0;
            m_SearchText = string.Empty;
            if (m_LastFindResult != null)
            {
                m_LastFindResult.Deselect();
                m_LastFindResult = null;
            }

            // Reset collapses rows the iterator expanded; UpdateCurrentLocation then overwrites
            // the position with the grid's selected cell, so the search starts there. Both need
            // the iterator from Initialize.
            m_GridCellIterator.Reset();
            m_GridCellIterator.UpdateCurrentLocation();
        }

        /// <summary>
        /// Initialize task card service.
        /// </summary>
        /// <param name="initData">The grid control.</param>
        public void Initialize(object initData = null)
        {
            // A null argument throws ArgumentNullException; a non-grid object fails the cast with
            // InvalidCastException.
            m_Grid = (IGrid)initData ?? throw new ArgumentNullException(nameof(initData));

            m_TaskCard = new FindReplaceDataContainerDefault
            {
                MatchCase = false,
                UseWildcards = false,
                FindInHiddenTexts = false,
                FindInSubstructures = false,
                UseRegEx = false
            };

            // Every option is switched off except whole words only, both through the properties
            // above and through SetSearchOptions.
            m_TaskCard.SetSearchOptions(FindReplaceOption.MatchCase, false);
            m_TaskCard.SetSearchOptions(FindReplaceOption.UseWildcards, false);
            m_TaskCard.SetSearchOptions(FindReplaceOption.FindInHiddenTexts, false);
            m_TaskCard.SetSearchOptions(FindReplaceOption.FindInSubstructures, false);
            m_TaskCard.SetSearchOptions(FindReplaceOption.UseRegEx, false);
            m_TaskCard.SetSearchOptions(FindReplaceOption.ReplaceVisible, false);
            m_TaskCard.SetSearchOptions(FindReplaceOption.WholeWordsOnly, true, true);

            m_TaskCard.ButtonClicked += TaskCardButtonClicked;

            // Cells of the Value column are skipped by the iterator and never searched.
            m_ExcludedColumns = new List<string> { "Value" };

            m_VisibleColumns = new VisibleColumnAccess(m_Grid.Body);
            m_GridOperations = new GridOperationHandler(m_Grid.Body);
            // The iterator shares the column access and grid operations with every GridTextFinder
            // created later.
            m_GridCellIterator = new GridCellIterator(m_Grid.Body, m_VisibleColumns, m_ExcludedColumns, m_GridOperations);

            m_EventBroker = m_ServiceProvider.GetService<IEventBroker>();
            // Selection changes in the parameter grid move the iterator's start point.
            m_EventBroker.Subscribe<IEventMessage>(EventTypeName.GridSelectionCreated, EventSourceId.ParameterGrid).Exec(OnGridSelectionCreated);
            ResetSearch();
        }

        // Grid selection changed need increment grid iteration location to see if selection moved in grid.
        private void OnGridSelectionCreated(IEventMessage obj)
        {
            if (m_BlockSelectionEvent)
            {
                return;
            }

            m_GridCellIterator.UpdateCurrentLocation();
            m_LocationChanged = true;
        }

        // Clear the search when user change the search text.
        // Reset the search direction when user change the direction. In UpDown search or change the search icons direction.
        // In this case start the search at the last result or if search text changed the search starts at grid start point.
        private void TaskCardButtonClicked(object sender, ButtonClickedEventArgs e)
        {
            // New text drops the previous match; storing the direction here stops the check below
            // from firing for the same click.
            if (!m_SearchText.Equals(m_TaskCard.FindText))
            {
                ResetSearchForTextChange();
                m_SearchText = m_TaskCard.FindText;
                m_SearchDirection = m_TaskCard.SearchDirection;
                m_LocationChanged = false;
            }

            // The old finder is ended so FindText fetches a fresh cell from the updated location
            // rather than continuing inside the cell of the last match.
            if (m_SearchDirection != m_TaskCard.SearchDirection || m_LocationChanged)
            {
                if (m_LastFindResult != null)
                {
                    m_LastFindResult.Deselect();
                    m_LastFindResult = null;
                }

                if (m_CurrentFinder != null)
                {
                    m_CurrentFinder.IsSearchEnded = true;
                }

                m_SearchText = m_TaskCard.FindText;
                m_SearchDirection = m_TaskCard.SearchDirection;
                m_LocationChanged = false;
                m_GridCellIterator.UpdateCurrentLocation();
            }

            FindText();
        }

        private void FindText()
        {
            // An empty grid reports the result right away, without a progress box.
            if (m_Grid.Body.GridData.GetRowCount() == 0)
            {
                ShowFindResultDialog();
                return;
            }

            using (ProgressBox progressbox = new ProgressBox())
            {
                progressbox.Interruptible = false;
                progressbox.Type = ProgressBoxProgressType.Endless;
                progressbox.MultiLanguageText = new MultiLanguageString(nameof(Resources.Resources.FindProgressBoxCaption), typeof(Resources.Resources));
                progressbox.MultiLanguageProgressCoreText = new MultiLanguageString(nameof(Resources.Resources.FindProgressBoxCoreText), typeof(Resources.Resources));
                progressbox.MultiLanguageProgressText = new MultiLanguageString(nameof(Resources.Resources.FindProgressBoxText), typeof(Resources.Resources));
                progressbox.Show();

                var textToFind = m_TaskCard.FindText;
                var wholeWordsOnly = m_TaskCard.WholeWordsOnly;
                var matchCase = m_TaskCard.MatchCase;
                var direction = m_TaskCard.SearchDirection;
                bool searchEnd = false;

                // Each pass first asks the current finder for a match; otherwise the iterator
                // gives the next cell and a new finder. Example: with no finder and a hit only in
                // the second cell, pass one creates a finder for cell A, pass two finds nothing in
                // A and creates one for B, pass three returns B's match and breaks.
                while (!searchEnd)
                {
                    if (m_CurrentFinder != null && !m_CurrentFinder.IsSearchEnded)
                    {
                        var findResult = m_CurrentFinder.Find(textToFind, wholeWordsOnly, matchCase, direction);
                        if (findResult != null)
                        {
                            m_LastFindResult = findResult;
                            ++m_FindResultCount;
                            break;
                        }
                    }

                    // Reads the direction from the card each time.
                    var cellAdapter = m_GridCellIterator.GetNextAdapter(m_TaskCard.SearchDirection);
                    if (cellAdapter != null)
                    {
                        m_CurrentFinder = new GridTextFinder(cellAdapter, m_GridOperations);
                    }
                    else
                    {
                        searchEnd = true;
                    }

                    progressbox.Update();
                }

                progressbox.Close();

                // Running out of cells resets the count, so the next round reports from zero.
                if (searchEnd)
                {
                    ShowFindResultDialog();
                    m_FindResultCount = 0;
                }

                // After running out, this re-selects the match from the previous click, if one is
                // still held.
                if (m_LastFindResult != null)
                {
                    m_BlockSelectionEvent = true;
                    m_LastFindResult.Select();
                    m_BlockSelectionEvent = false;
                }
            }
        }

        /// <summary>
        /// Unlike ResetSearch, the iterator is not reset, so rows it expanded stay expanded and
        /// only the start point moves.
        /// </summary>
        private void ResetSearchForTextChange()
        {
            m_FindResultCount = 0;
            m_SearchText = string.Empty;
            if (m_LastFindResult != null)
            {
                m_LastFindResult.Deselect();
                m_LastFindResult = null;
            }

            m_GridCellIterator.UpdateCurrentLocation();
        }

        private void ShowFindResultDialog()
        {
            if (m_FindResultCount == 0)
            {
                m_MessageBoxHelper.ShowSearchingFinishedNoItemsFound(Actions.Find);
                // With no hits, the start point moves back to the selected cell.
                m_GridCellIterator.UpdateCurrentLocation();
            }
            else
            {
                m_MessageBoxHelper.ShowSearchingFinished(Actions.Find);
            }
        }

        public void Dispose()
        {
            if (m_TaskCard != null)
            {
                // Unhooks the click handler; afterwards FindReplaceTaskCard returns null.
                m_TaskCard.ButtonClicked -= TaskCardButtonClicked;
                m_TaskCard = null;
            }
        }

        private readonly IFindReplaceMessageBoxHelper m_MessageBoxHelper;
        /// <summary>
        /// Null before Initialize and after Dispose.
        /// </summary>
        private FindReplaceDataContainerDefault m_TaskCard;
        private IGrid m_Grid;
        private GridCellIterator m_GridCellIterator;
        private IColumnAccess m_VisibleColumns;
        private IList<string> m_ExcludedColumns;
        private GridOperationHandler m_GridOperations;
        private readonly IGenericServiceProvider m_ServiceProvider;
        private IEventBroker m_EventBroker;
    }
}
