/*
 * Finds a top-level grid row by parameter number. ParameterNumberFinder collects the rows without
 * a parent in view order and binary-searches them, which needs them sorted by ascending number.
 * ParameterNumberComparer compares each probed row's number with the target. On every comparison
 * it remembers the closest row seen, which the finder returns when no row matches exactly.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.Common
{
    internal class ParameterNumberComparer : IRowComparer, IComparer<object>
    {
        /// <summary>
        /// Never reset after construction, so the nearest row spans every search made with one
        /// instance.
        /// </summary>
        private int                     m_NearestParameter;
        
        public ParameterNumberComparer()
        {
            m_NearestParameter = -1;
        }

        public IPropertyContainer NearestRow { get; private set; }

        public int Compare(object x, object y)
        {

            IPropertyContainer rowObject = x as IPropertyContainer;
            IDomainVariantContainer containerInfo = rowObject as IDomainVariantContainer;

            if (y == null || rowObject == null || containerInfo == null)
            {
                // A row without a domain variant counts as greater than the target.
                return 1;
            }

            // y is the searched value and must be a boxed int.
            int targetParameter = (int)y;
            int rowParameter = containerInfo.DomainVariant.VariantName.Number;

            // Only a strictly closer row replaces the nearest, so a tie keeps the row probed
            // earlier.
            if (m_NearestParameter < 0 || Math.Abs(rowParameter - targetParameter) < Math.Abs(m_NearestParameter - targetParameter))
            {
                m_NearestParameter = rowParameter;
                NearestRow = rowObject;
            }

            if (rowParameter == targetParameter)
            {
                NearestRow = rowObject;
                return 0;
            }

            if (rowParameter < targetParameter)
            {
                return -1;
            }

            return 1;

        }
    }


    internal class ParameterNumberFinder<T> : IRowFinder<T>
    {
        private readonly Automation.UI.Controls.Grid.IViewData m_ViewData;

        public ParameterNumberFinder(Automation.UI.Controls.Grid.IViewData viewData)
        {
            m_ViewData = viewData;
        }

        public IPropertyContainer FindRow(T value, IRowComparer comparer)
        {

            List<object> rootRowList = new List<object>();

            int rowCount = m_ViewData.GetRowCount();

            for (int i = 0; i < rowCount; i++)
            {
                object row = m_ViewData.RowFromIndex(i);

                if (m_ViewData.GetParent(row) == null)
                {
                    rootRowList.Add(row);
                }
            }

            // List.BinarySearch passes each probed row as x and the searched value as y.
            int resultIndex = rootRowList.BinarySearch(value, (IComparer<object>)comparer);

            if (resultIndex >= 0)
            {
                return rootRowList[resultIndex] as IPropertyContainer;
            }

            // Example: with roots 10, 20 and 30 and target 25, probing 20 records it and probing
            // 30 does not beat it (5 is not less than 5), so row 20 is returned.
            return comparer.NearestRow;
        }
    }
}
