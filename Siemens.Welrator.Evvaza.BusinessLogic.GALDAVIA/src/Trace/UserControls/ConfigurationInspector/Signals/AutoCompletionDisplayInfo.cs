/*
 * Describes the auto-completion columns to the control by reading a column list supplied by the
 * provider. It keeps the provider's list without copying it.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using System.Collections.Specialized;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.Signals
{
    internal class AutoCompletionDisplayInfo : IAutoCompletionDisplayInfo
	{
		internal AutoCompletionDisplayInfo(IList<AutoCompleteSolutionColumn> columns)
		{
			m_ColumnList = columns;
		}

		readonly IList<AutoCompleteSolutionColumn> m_ColumnList;

		#region IAutoCompletionDisplayInfo implementation
		/// <summary>
		/// Names come back in list order; an empty list gives an empty collection.
		/// </summary>
		public StringCollection GetVirtualDisplayColumnNames()
		{
			StringCollection coll = new StringCollection();
			foreach (AutoCompleteSolutionColumn column in m_ColumnList)
			{
				coll.Add(column.ColumnName);
			}
			return coll;
		}

		public AutoCompleteSolutionColumn GetColumn(string virtualColumnName)
		{
			// Linear search in which the first exact, case-sensitive name match wins; the result
			// is null when nothing matches.
			foreach (AutoCompleteSolutionColumn column in m_ColumnList)
			{
				if (column.ColumnName == virtualColumnName)
				{
					return column;
				}
			}
			return null;
		}

		public string GetRealAttributeName(string virtualColumnName)
		{
			// Column names serve unchanged as attribute names.
			return virtualColumnName;
		}
		#endregion
	}
}
