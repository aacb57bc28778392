using System;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.BicoHandling
{
    /// <summary>
    /// Adapter for the BICO intellisense textbox.
    /// This class provides the solutions for the intellisense textbox.
    /// </summary>
    internal class BicoIntellisensePropertyAdapter : PropertyAdapterBaseImpl, IAutoCompletionSolutionProvider, IAutoCompletionDisplayInfo
    {
        #region Fields

        /// <summary>
        /// Holds the last value written through SetValue; it is returned unchanged by GetValue,
        /// with no conversion to the declared string type.
        /// </summary>
        private object m_PropertyValue;
        private readonly IList<IBicoOutputVariant> m_IntellisenseDataSource;
        private AutoCompletionFilterInfo m_FilterInfo;
        /// <summary>
        /// Stays null until the first SetFilter that builds a list, so Count and the indexer throw
        /// if they are read before that or after FreeResources.
        /// </summary>
        private List<IAutoCompleteSolution> m_FoundBicoSolutions;
        /// <summary>
        /// Built once from the data source on first use and then reused, so later changes to the
        /// data source do not show up in the unfiltered list.
        /// </summary>
        private List<IAutoCompleteSolution> m_BicoFullSolutionList = null;

        #endregion Fields

        /// <summary>
        /// Propertyname
        /// </summary>
        public override string PropertyName { get; } = string.Empty;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="intellisenseDataSource"> the intellisense data source</param>
        public BicoIntellisensePropertyAdapter(IList<IBicoOutputVariant> intellisenseDataSource)
        {
            m_IntellisenseDataSource = intellisenseDataSource;
        }

        /// <summary>
        /// Implementation of IPropertyAdapter.GetService.
        /// </summary>
        /// <param name="serviceType">
        /// The requested service type.
        /// </param>
        /// <returns>
        /// The requested service or null.
        /// </returns>
        public override object GetService(Type serviceType)
        {
            if (serviceType == typeof(IAutoCompletionDisplayInfo))
            {
                return this;
            }
            if (serviceType == typeof(IAutoCompletionSolutionProvider))
            {
                return this;
            }
            // Returns the filter from the last completed SetFilter call, or null before any call
            // has been made.
            if (serviceType == typeof(AutoCompletionFilterInfo))
            {
                return m_FilterInfo;
            }
            return null;
        }

        /// <summary>
        /// Implementation of PropertyAdapterBaseImpl.GetValue.
        /// </summary>
        /// <returns>
        /// The current property value.
        /// </returns>
        protected override object GetValue()
        {
            return m_PropertyValue;
        }

        /// <summary>
        /// Implementation of PropertyAdapterBaseImpl.SetValue.
        /// </summary>
        /// <param name="value">
        /// The new property value.
        /// </param>
        protected override void SetValue(object value)
        {
            m_PropertyValue = value;
            NotifyPropertyChanged(new PropertyAdapterUpdateEventArgs(postpone: false, forceUpdate: false));
        }

        /// <summary>
        /// Implementation of PropertyAdapterBaseImpl.PropertyType
        /// </summary>
        public override Type PropertyType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// CanContainIntermediateSolution value is always false.
        /// </summary>
        public bool CanContainIntermediateSolution
        {
            get { return false; }
        }

        /// <summary>
        /// The number of solutions record for the intellisense textbox.
        /// </summary>
        public int Count
        {
            get
            {
                return m_FoundBicoSolutions.Count;
            }
        }

        /// <summary>
        /// Free the adapter resources. Free the found solutions list.
        /// </summary>
        public void FreeResources()
        {
            m_FoundBicoSolutions = null;
        }

        /// <summary>
        /// Set the filter of the intellisense provider. This method filter the solutions of the textbox.
        /// </summary>
        /// <param name="filterInfo">
        /// The filter info.
        /// </param>
        public void SetFilter(AutoCompletionFilterInfo filterInfo)
        {
            if (filterInfo == null)
            {
                return;
            }

            // Typed text gets a ranked search. An explicit request or empty text gets the full
            // list. Any other reason with non-empty text keeps the previous solutions.
            if (filterInfo.FilterReason == AutoCompletionFilterReason.TextChanged
                && !string.IsNullOrEmpty(filterInfo.FilterText))
            {
                CreateBicoSolutions(filterInfo.FilterText);
            }
            else if (filterInfo.FilterReason == AutoCompletionFilterReason.UserTriggered
                     || string.IsNullOrEmpty(filterInfo.FilterText))
            {
                m_FoundBicoSolutions = CreateFullBicoSolutionList();
            }
            // Listeners are raised before the filter info is stored, so a handler that calls
            // GetService in response still sees the previous filter.
            OnSolutionsAvailable(new EventArgs());
            m_FilterInfo = filterInfo;
        }

        /// <summary>
        /// Return the solutions appropriate to the indexer. If the indexer value is greater, than
        /// the found bico solutions count, than the method return with null.
        /// </summary>
        /// <param name="index">The indexer.</param>
        /// <returns>
        /// 	<b>Null</b> if the indexer value is greater than the <see cref="m_FoundBicoSolutions"/> list count.<br />
        /// 	Otherwise return the solution for the indexer.
        /// </returns>
        public IAutoCompleteSolution this[int index]
        {
            get
            {
                // Only the upper bound is checked; a negative index reaches the list and throws
                // instead of returning null.
                if (index >= m_FoundBicoSolutions.Count)
                {
                    return null;
                }
                return m_FoundBicoSolutions[index];
            }
        }

        #region Events

        /// <summary>
        /// Implementation of IAutoCompletionSolutionProvider.SolutionsAvailable
        /// </summary>
        public event EventHandler SolutionsAvailable;

        /// <summary>
        /// Implementation of IAutoCompletionSolutionProvider.OnSolutionsAvailable
        /// </summary>
        /// <param name="args">
        /// <see cref="EventArgs" />
        /// </param>
        protected void OnSolutionsAvailable(EventArgs args)
        {
            SolutionsAvailable?.Invoke(this, args);
        }

        #endregion //Events

        #region Solutions

        /// <summary>
        /// Builds prefix matches first, then the remaining substring matches, so for the filter
        /// "r2" the entry "r20" ranks above "p1020". No entry appears in both groups.
        /// </summary>
        private void CreateBicoSolutions(string filter)
        {
            List<IAutoCompleteSolution> newBicoSolutions = new List<IAutoCompleteSolution>();

            //exact starting matches
            foreach (IBicoOutputVariant variant in m_IntellisenseDataSource)
            {
                string bico = variant.GetDisplayValue(null);
                if (bico.StartsWith(filter, true, CultureInfo.InvariantCulture))
                {
                    newBicoSolutions.Add(new BicoAutoCompleteSolution(bico));
                }
            }
            //containing matches
            foreach (IBicoOutputVariant variant in m_IntellisenseDataSource)
            {
                string bico = variant.GetDisplayValue(null);
                // The substring test uses the current culture while the prefix test uses the
                // invariant culture; both ignore case. The prefix check here keeps out entries
                // already added in the first loop.
                if (CultureInfo.CurrentCulture.CompareInfo.IndexOf(bico, filter, CompareOptions.IgnoreCase) >= 0
                    && !bico.StartsWith(filter, true, CultureInfo.InvariantCulture))
                {
                    newBicoSolutions.Add(new BicoAutoCompleteSolution(bico));
                }
            }

            m_FoundBicoSolutions = newBicoSolutions;
        }

        private List<IAutoCompleteSolution> CreateFullBicoSolutionList()
        {
            if (m_BicoFullSolutionList == null)
            {
                m_BicoFullSolutionList = new List<IAutoCompleteSolution>();
                foreach (IBicoOutputVariant variant in m_IntellisenseDataSource)
                {
                    m_BicoFullSolutionList.Add(new BicoAutoCompleteSolution(variant.GetDisplayValue(null)));
                }
            }
            return m_BicoFullSolutionList;
        }
        #endregion //Solutions

        #region Display Columns

        /// <summary>
        /// Implementation of IAutoCompletionDisplayInfo.
        /// Returns the column with the given name from the collection.
        /// </summary>
        /// <param name="columnName">
        /// The column name.
        /// </param>
        /// <returns>
        /// The column of the given name.
        /// </returns>
        public AutoCompleteSolutionColumn GetColumn(string columnName)
        {
            return new AutoCompleteSolutionColumn(columnName, AutoCompleteSolutionColumnType.Standard);
        }

        /// <summary>
        /// Implementation of IAutoCompletionDisplayInfo.
        /// The real attribute name. The virtual column "BicoIntellisense" is a string,
        /// so there is no real property of the <see cref="IBicoOutputVariant"/>.
        /// </summary>
        /// <param name="virtualColumnName">
        /// The name of the virtual column "BicoIntellisense".
        /// </param>
        /// <returns>
        /// <see cref="string.Empty"/>
        /// </returns>
        public string GetRealAttributeName(string virtualColumnName)
        {
            return string.Empty;
        }

        /// <summary>
        /// Implementation of IAutoCompletionDisplayInfo.GetVirtualDisplayColumnNames
        /// </summary>
        /// <remarks>
        /// Actually the virtual displayed column names collection contains only one element: "BicoIntellisense",
        /// which is the <see cref="string"/> element of the <see cref="IBicoOutputVariant"/>.
        /// </remarks>
        public System.Collections.Specialized.StringCollection GetVirtualDisplayColumnNames()
        {
            return new System.Collections.Specialized.StringCollection() { "BicoIntellisense" };  // Don't localize
        }

        #endregion //Display Columns
    }
}
