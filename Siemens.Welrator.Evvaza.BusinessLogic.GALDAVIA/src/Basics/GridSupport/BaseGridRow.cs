using System;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.GridSupport
{
	//***********************************************************
	// BaseGridRow
	//***********************************************************

	/// <summary>
	/// Represents the data of a grid row for GALDAVIA in its table.
	/// </summary>
	public class BaseGridRow : ICloneable, IGridRowIdentifier
	{
		/// <summary>
		/// Represents the unique row ID.
		/// </summary>
		int m_UniqueRowID;

		//***********************************************************
		/// <summary>
		/// GALDAVIA: Initializes a new instance of the <see cref="BaseGridRow"/> class.
		/// </summary>
		internal BaseGridRow(int uniqueRowID)
		{
			// Uniqueness is not enforced here; the creator must hand out distinct IDs, because
			// GetUniqueRowID returns this value as it was given.
			m_UniqueRowID = uniqueRowID;
		}

		//***********************************************************
		public virtual object RowIdent {get;set;}

		//***********************************************************
		public virtual string RowHeader
		{
			get
			{
				return string.Empty;
			}
		}

		//***********************************************************
		/// <summary>
		/// Creates a shallow copy of the BaseGridRow.
		/// </summary>
		/// <returns>Returns a shallow copy of the BaseGridRow.</returns>
		public object Clone()
		{
			// The copy keeps the same unique row ID and the same RowIdent reference, so a clone
			// and its source look like the same row.
			return MemberwiseClone();
		}

		//***********************************************************
		int IGridRowIdentifier.GetUniqueRowID()
		{
			return m_UniqueRowID;
		}
	}
}
