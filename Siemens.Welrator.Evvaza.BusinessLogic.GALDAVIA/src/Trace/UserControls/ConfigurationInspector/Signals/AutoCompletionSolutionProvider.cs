/*
 * Supplies the rows of a two-level auto-completion list for choosing a traceable symbol and,
 * optionally, one of its bits. Each SetFilter call lowercases the typed text, rebuilds m_Solutions
 * from m_Symbols.TraceableSymbols according to the filter reason, sets Index to the first row
 * whose name starts with the text, and raises SolutionsAvailable. Text before a dot selects a
 * first-level symbol and text after it filters that symbol's bits, which CreateSecondLevelSolution
 * lists after the parent row. A chosen solution is handed on to the following selected-solution
 * handler.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using System;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.AutoCompletion;
using System.Globalization;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.Signals
{
	internal class AutoCompletionSolutionProvider : IServiceProvider, IAutoCompletionSolutionProvider, IPreselectAutoCompletionSolution, IAutoCompletionSelectedSolution
	{
		private AutoCompletionDisplayInfo m_DisplayInfo;
		#region Members
		/// <summary>
		/// Current rows: rebuilt on every SetFilter, emptied by FreeResources, and read through
		/// Count and the indexer.
		/// </summary>
		private readonly List<IAutoCompleteSolution> m_Solutions;
		private readonly List<AutoCompleteSolutionColumn> m_Columns = new List<AutoCompleteSolutionColumn>();
		private ISymbols m_Symbols;
		private IAutoCompletionSelectedSolution m_followingAutoCompletionSelectedSolution;
		/// <summary>
		/// When true, no row is created as intermediate and CanContainIntermediateSolution reports
		/// false.
		/// </summary>
		private bool m_bIgnoreSecondLevel;
		#endregion
		internal AutoCompletionDisplayInfo DisplayInfo
		{
			get
			{
				return m_DisplayInfo;
			}
			set
			{
				m_DisplayInfo = value;
			}
		}

		internal IAutoCompletionSelectedSolution FollowingAutoCompletionSelectedSolution
		{
			get
			{
				return m_followingAutoCompletionSelectedSolution;
			}
			set
			{
				m_followingAutoCompletionSelectedSolution = value;
			}
		}

		#region Construction
		
		internal AutoCompletionSolutionProvider(ISymbols symbols, IAutoCompletionSelectedSolution followingAutoCompletionSelectedSolution, bool bIgnoreSecondLevel)
		{
			m_followingAutoCompletionSelectedSolution = followingAutoCompletionSelectedSolution;
			m_Symbols = symbols;
			m_bIgnoreSecondLevel = bIgnoreSecondLevel;
			m_Solutions = new List<IAutoCompleteSolution>();
			MultiLanguageString ColumnParamName = new MultiLanguageString("ColumnParamName");
			MultiLanguageString ColumnParamNo = new MultiLanguageString("ColumnParamNo");
			MultiLanguageString ColumnDataType = new MultiLanguageString("ColumnDataType");
			AutoCompleteSolutionColumn autoCompleteSolutionNameColumn = new AutoCompleteSolutionColumn(ColumnParamName.ToString(), AutoCompleteSolutionColumnType.String);
			autoCompleteSolutionNameColumn.ColumnWidth = 300;
			AutoCompleteSolutionColumn autoCompleteSolutionNumColumn = new AutoCompleteSolutionColumn(ColumnParamNo.ToString(), AutoCompleteSolutionColumnType.String);
			autoCompleteSolutionNumColumn.ColumnWidth = 80;
			AutoCompleteSolutionColumn autoCompleteSolutionDataTypeColumn = new AutoCompleteSolutionColumn(ColumnDataType.ToString(), AutoCompleteSolutionColumnType.String);
			autoCompleteSolutionDataTypeColumn.ColumnWidth = 80;
			// Columns are added in the order name, number, data type; this is the order of cells
			// in every row and of names in the display info.
			m_Columns.Add(autoCompleteSolutionNameColumn);
			m_Columns.Add(autoCompleteSolutionNumColumn);
			m_Columns.Add(autoCompleteSolutionDataTypeColumn); 
		}
		#endregion

		#region IServiceProvider implementation
		public object GetService(Type serviceType)
		{
			if (serviceType == typeof(IAutoCompletionDisplayInfo))
			{
				// The display info is created on first request over this same m_Columns list, so
				// both objects see identical columns; any other service type gets null.
				if (this.DisplayInfo == null)
				{
					this.m_DisplayInfo = new AutoCompletionDisplayInfo(this.m_Columns);
				}
				return this.DisplayInfo;
			}
			return null;
		}
		#endregion
		private int m_Index;
		
		public int Index
		{
			get { return this.m_Index; }
			// Every assignment raises IndexChanged with null event args, even when the value is
			// unchanged.
			private set
			{
				this.m_Index = value;
				if (this.IndexChanged == null)
				{
					return;
				}
				this.IndexChanged(this, null);
			}
		}
		#region IAutoCompletionSolutionProvider implementation

		void IAutoCompletionSolutionProvider.FreeResources()
		{
			m_Solutions.Clear();
		}

		void IAutoCompletionSolutionProvider.SetFilter(AutoCompletionFilterInfo filterInfo)
		{
			if (filterInfo == null)
			{
				throw new ArgumentNullException("filterInfo");
			}
			// Don't modify the original filter info object.
			string filterText = filterInfo.FilterText == null ? "" : filterInfo.FilterText.ToLower(CultureInfo.CurrentCulture);

			// Create new solutions, based on filterText.
			CreateSolutions(filterText, filterInfo.FilterReason);
			// Find index based on filterText.
			int result = this.FindIndex(filterText);
			// FindIndex has already assigned Index, so a match assigns it again here and
			// IndexChanged fires twice; with no match it fires once, for -1.
			if (result > -1)
			{
				this.Index = result;
			}
			// Raised after the rows and Index are updated, even when no row was produced.
			if (this.SolutionsAvailable != null)
			{
				this.SolutionsAvailable(this, new EventArgs());
			}			
		}

		/// <summary>
		/// Rows are scanned in order and the first one whose lowercased name cell starts with the
		/// text is taken; for rows "Speed", "Setpoint" and the text "se" the result is 1. Empty
		/// text matches the first row, because StartsWith("") is true.
		/// </summary>
		private int FindIndex(string filterText)
		{

            int index = 0;
            bool UniqueResult = false;
            foreach (IAutoCompleteSolution item in m_Solutions)
            {
                if (item.DisplayData["ColumnParamName"].PropertyValue.ToString().ToLower(CultureInfo.CurrentCulture).StartsWith(filterText))
                {
                    UniqueResult = true;
                    Index = index;
                    break;
                }
                index++;
            }
            if (!UniqueResult)
            {
                Index = -1;
            }
			return Index;
		}
        private void CreateSolutions(string filterText, AutoCompletionFilterReason reason)
		{
			m_Solutions.Clear();
			string[] filtertexts = null;
			// Splitting on '.' turns "a.b" into ["a","b"], while text without a dot gives one
			// element equal to the whole text.
			filtertexts = filterText.Split(new char[] { '.' });
			// FirstLevelChanged takes the containment search; any other reason looks for a symbol
			// whose name or number exactly equals the first segment and that has bits.
			if (reason == AutoCompletionFilterReason.FirstLevelChanged)
			{
				AddAutoCompleteSolutionToList(filterText, filtertexts);
			}
			else
			{
				TraceableSymbol firstLevelMatch = null;
				foreach (TraceableSymbol symbol in m_Symbols.TraceableSymbols)
				{
					SymbolDescription sd = symbol.SymbolDescription;
					if (symbol.DisplayName.ToLower(CultureInfo.CurrentCulture) == filtertexts[0]
					    || symbol.DisplayNameNumeric.ToLower(CultureInfo.CurrentCulture) == filtertexts[0])
					{
						if (sd != null && sd.Bits != null)
						{
							firstLevelMatch = symbol;
							break;
						}
					}
				}
				if (firstLevelMatch == null)
				{
					// Without such a match every symbol is listed, including ones without a
					// description, and expandable ones are marked as intermediate.
					foreach (TraceableSymbol symbol in m_Symbols.TraceableSymbols)
					{
						SymbolDescription sd = symbol.SymbolDescription;
						AutoCompletionSolution acs = new AutoCompletionSolution(symbol, sd != null && sd.Bits != null && symbol.TraceableSymbolIdentification.BitIndex == -1 && !m_bIgnoreSecondLevel);
						acs.CreateSolution(m_Columns);
						m_Solutions.Add(acs);
					}
				}
				else
				{
					// No bit filter is passed, so all of the symbol's bits are listed after the
					// parent row.
					CreateSecondLevelSolution(firstLevelMatch, null, false);
				}
			}
		}

		private void AddAutoCompleteSolutionToList(string filterText, string[] filtertexts)
		{
			foreach (TraceableSymbol symbol in m_Symbols.TraceableSymbols)
			{
				SymbolDescription sd = symbol.SymbolDescription;
				// Containment match on name or number; empty text matches everything. Symbols
				// without a description are not listed.
				if ((string.IsNullOrEmpty(filterText) || symbol.DisplayName.ToLower(CultureInfo.CurrentCulture).Contains(filterText)
														|| symbol.DisplayNameNumeric.ToLower(CultureInfo.CurrentCulture).Contains(filterText)))
				{
					if (sd != null)
					{
						AutoCompletionSolution acs = new AutoCompletionSolution(symbol, sd.Bits != null && symbol.TraceableSymbolIdentification.BitIndex == -1 && !m_bIgnoreSecondLevel);
						acs.CreateSolution(m_Columns);
						m_Solutions.Add(acs);
						continue;
					}
				}
				// Reached only when the symbol was not listed above; an exact name or number match
				// on the first segment expands it into bit rows filtered by the second segment.
				// checkParameter is set when the number matched without lowercasing.
				// CreateSecondLevelSolution clears m_Solutions, so rows gathered for earlier
				// symbols are dropped, while later symbols can still add rows.
				if (sd != null && filtertexts != null && filtertexts.Length > 0)
				{
					if (symbol.DisplayName.ToLower(CultureInfo.CurrentCulture) == filtertexts[0]
					    || symbol.DisplayNameNumeric.ToLower(CultureInfo.CurrentCulture).Equals(filtertexts[0]))
					{
						CreateSecondLevelSolution(symbol, filtertexts.Length > 1 ? filtertexts[1] : null, symbol.DisplayNameNumeric.Equals(filtertexts[0]));
					}

				}
			}
			// Exactly one remaining row gets the extra handling in AddToListBasedOnCount; zero or
			// several rows are left as they are.
			if (m_Solutions.Count == 1)
			{
				AddToListBasedOnCount(filterText, filtertexts);
			}
		}

        private void AddToListBasedOnCount(string filterText, string[] filtertexts)
        {
            TraceableSymbol ts = (TraceableSymbol)m_Solutions[0].Solution;
            // An intermediate single row whose lowercased name equals the whole text is expanded
            // into its bits, using the text after the dot as bit filter.
            if (m_Solutions[0].IsIntermediate && ts.DisplayName.ToLower(CultureInfo.CurrentCulture) == filterText)
            {
                CreateSecondLevelSolution(((TraceableSymbol)m_Solutions[0].Solution), filtertexts.Length > 1 ? filtertexts[1] : null, false);
            }
            else
            {
                m_Solutions.Clear();
                SymbolDescription sd = ts.SymbolDescription;
                // With non-empty text the first operand already makes this true; with empty text,
                // the name and number tests against the first segment decide whether the list is
                // rebuilt or left empty.
                if ((!string.IsNullOrEmpty(filterText) || (ts.DisplayName.ToLower(CultureInfo.CurrentCulture).StartsWith(filterText)
                    && !ts.DisplayName.ToLower(CultureInfo.CurrentCulture).Equals(filtertexts[0]) || (ts.DisplayNameNumeric.ToLower(CultureInfo.CurrentCulture).StartsWith(filterText) &&
                    ts.DisplayNameNumeric.ToLower(CultureInfo.CurrentCulture).Equals(filtertexts[0])))))
                {
                    foreach (TraceableSymbol symbol in m_Symbols.TraceableSymbols)
                    {
                        SymbolDescription sd_ref = symbol.SymbolDescription;
                        // Rows are rebuilt for every symbol whose description equals the single
                        // row's description, so symbols sharing one description appear together.
                        if (sd == sd_ref)
                        {
                            AutoCompletionSolution acs = new AutoCompletionSolution(symbol, sd_ref.Bits != null && symbol.TraceableSymbolIdentification.BitIndex == -1 && !m_bIgnoreSecondLevel);
                            acs.CreateSolution(m_Columns);
                            m_Solutions.Add(acs);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the symbol has no bits. Otherwise all rows are replaced by the parent
        /// as a non-intermediate row, followed by one row per bit; each bit row is a new
        /// TraceableSymbol with the same object, parameter and array index and the bit's key as bit
        /// index.
        /// </summary>
        private void CreateSecondLevelSolution(TraceableSymbol tsd, string filterText, bool checkParameter)
		{
			if (tsd.SymbolDescription.Bits != null)
			{
				m_Solutions.Clear();
				AutoCompletionSolution acs = new AutoCompletionSolution(tsd, false);
				acs.CreateSolution(m_Columns);
				this.m_Solutions.Add(acs);
				foreach (var item in tsd.SymbolDescription.Bits)
				{
					// A bit is kept when the filter is empty or the bit's lowercased name contains
					// it; with checkParameter, a bit whose key text contains the filter is kept
					// too. For example, filter "3" keeps keys 3 and 13 even when their names lack
					// "3".
					if (!string.IsNullOrEmpty(filterText) && !item.Value.Name.ToLower(CultureInfo.CurrentCulture).Contains(filterText))
					{
						if(!checkParameter)
						{
							continue;
						}
						if(!item.Key.ToString().Contains(filterText))
						{
							continue;
						}
					}
					acs = new AutoCompletionSolution(new TraceableSymbol(new TraceableSymbolIdentification(tsd.TraceableSymbolIdentification.DOId, tsd.TraceableSymbolIdentification.ParameterNumber, tsd.TraceableSymbolIdentification.ArrayIndex, item.Key), tsd.SymbolDescription), false);
					acs.CreateSolution(m_Columns);
					this.m_Solutions.Add(acs);
				}
			}
		}
		public event EventHandler IndexChanged;


		#region IAutoCompletionSelectedSolution Members

		void IAutoCompletionSelectedSolution.SetSolution(object value)
		{
			// Null selections are ignored; other values are forwarded unchanged to the handler
			// given at construction or through FollowingAutoCompletionSelectedSolution.
			if (value != null)
			{
				m_followingAutoCompletionSelectedSolution.SetSolution(value);
			}
		}

		#endregion

		int IAutoCompletionSolutionProvider.Count
		{
			get { return m_Solutions.Count; }
		}

		bool IAutoCompletionSolutionProvider.CanContainIntermediateSolution
		{
			get { return !m_bIgnoreSecondLevel; }
		}

		IAutoCompleteSolution IAutoCompletionSolutionProvider.this[int index]
	    {
	        get
	        {
	            // Indices outside the list, including -1 from FindIndex, return null instead of
	            // throwing.
	            if (m_Solutions != null && index >= 0 && index < m_Solutions.Count)
	            {
	                return m_Solutions[index];
	            }
	            return null;
	        }
	    }

	    
    	public event EventHandler SolutionsAvailable;
		#endregion
	}
}
