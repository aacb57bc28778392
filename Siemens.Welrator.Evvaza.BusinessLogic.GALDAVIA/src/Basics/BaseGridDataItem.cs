/*
 * Row item for the grid, with a fixed unique row ID, a settable row identifier and an empty
 * default row header that derived items can override.
 */
using System;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics
{
    public class BaseGridDataItem : ICloneable, IGridRowIdentifier
    {
        internal BaseGridDataItem(int uniqueRowID)
        {
            m_UniqueRowID = uniqueRowID;
        }

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone copies fields shallowly: the ID and the RowIdent reference are copied,
        /// but any objects they point to are shared.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();//Weil wir ein Grid haben, darf hier nicht "copy by reference" arbeiten. Wir brauchen eine Kopie!
        }
        #endregion

        #region Members for IGridRowIdentifier

        int m_UniqueRowID;

        public virtual object RowIdent
        {
            get;set;
        }
        #endregion


        public virtual string RowHeader
        {
            get
            {
                return string.Empty;
            }
        }

        #region IGridRowIdentifier Members

        int IGridRowIdentifier.GetUniqueRowID()
        {
            return m_UniqueRowID;
        }

        #endregion
    }
}
