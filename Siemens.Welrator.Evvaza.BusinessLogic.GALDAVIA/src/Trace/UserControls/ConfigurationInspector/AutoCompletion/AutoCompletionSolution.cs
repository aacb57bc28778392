/*
 * Wraps one traceable symbol as a single row of the auto-completion list. The constructor captures
 * the symbol, its description and whether the row is an intermediate step. CreateSolution must
 * then be called with the column list to fill the row's cells, one adapter per column. Callers
 * read the cells through DisplayData, and Solution returns the symbol itself when the row is
 * chosen.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.AutoCompletion
{
	internal class AutoCompletionSolution : IAutoCompleteSolution
	{
		#region Members
		private GridColumnPropertyContainer m_DisplayData;
		private TraceableSymbol m_sd;
		private SymbolDescription m_SymbolDescription;
		private bool m_bIsTemporary;
		#endregion


		#region Construction and Initialization
		
		internal AutoCompletionSolution(TraceableSymbol traceableSymbol, bool bIsTemporary)
		{
			m_sd = traceableSymbol;
			// The description is read once here, so SymbolDescription later returns this captured
			// value; a null traceableSymbol makes this line throw.
			m_SymbolDescription = m_sd.SymbolDescription;
			m_DisplayData = new GridColumnPropertyContainer();
			m_bIsTemporary = bIsTemporary;
		}
		#endregion


		#region Helper methods
		
		internal void CreateSolution(IList<AutoCompleteSolutionColumn> propertyList)
		{
			foreach (AutoCompleteSolutionColumn autoCompleteSolutionColumn in propertyList)
			{
				GridColumnPropertyAdapter propertyAdapter = new GridColumnPropertyAdapter(autoCompleteSolutionColumn.ColumnName, autoCompleteSolutionColumn.ColumnType);
				// A cell gets a value only when its column is of String type and its name equals
				// one of these three literals; any other column still gets an adapter, whose value
				// stays null.
				if (autoCompleteSolutionColumn.ColumnType == AutoCompleteSolutionColumnType.String && autoCompleteSolutionColumn.ColumnName == "ColumnParamName")
				{
					propertyAdapter.PropertyValue = this.m_sd.DisplayName;
				}
				else if (autoCompleteSolutionColumn.ColumnType == AutoCompleteSolutionColumnType.String && autoCompleteSolutionColumn.ColumnName == "ColumnParamNo")
				{
					propertyAdapter.PropertyValue = this.m_sd.DisplayNameNumeric;
				}
				else if (autoCompleteSolutionColumn.ColumnType == AutoCompleteSolutionColumnType.String && autoCompleteSolutionColumn.ColumnName == "ColumnDataType")
				{
					propertyAdapter.PropertyValue = this.m_sd.DisplayDataType;
				}
				// Calling CreateSolution a second time repeats the same column names, and the
				// container's Add throws for a repeated name.
				m_DisplayData.Add(propertyAdapter);
			}
		}
		#endregion

		#region IAutoCompleteSolution implementation
		public IPropertyContainer DisplayData
		{
			get { return m_DisplayData; }
		}

		/// <summary>
		/// The provider passes true only for a symbol that has bits, no bit index yet, and
		/// second-level expansion enabled, so such a row can be expanded into its bits.
		/// </summary>
		public bool IsIntermediate
		{
			get { return m_bIsTemporary; }
		}

		public object Solution
		{
			get { return m_sd; }
		}
		#endregion

		
		public SymbolDescription SymbolDescription
		{ 
			get 
			{ 
				return m_SymbolDescription; 
			} 
		}
		
	}
}
