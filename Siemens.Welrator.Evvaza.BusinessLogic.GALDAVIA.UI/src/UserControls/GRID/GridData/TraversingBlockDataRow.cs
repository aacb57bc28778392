using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData
{
    /// <summary>
    /// This class represents a single line in the grid for the JOB data, it consists a set of
    /// query items. The item is identified via it's column name.
    /// </summary>
    internal class TraversingBlockDataRow
    {
        /// <summary>BitManipulator instance to manipulate the bits.</summary>
        public BitManipulator m_BitManipulator;

        /// <summary>Indexes data items via the column name.</summary>
        internal TraversingBlockDataItem this[string name] => RowEntriesDic[name];

        /// <summary>Signals whether the data should be read from the device(s).</summary>
        internal bool IsOnline { get; set; }

        /// <summary>The index of the row.</summary>
        internal ushort Index { get; set; }
        /// <summary>
        /// Instance of the parameter symbol
        /// </summary>
        public Interfaces.ISymbols Symbols { get; set; }

        /// <summary> Dictionary to associate a column name to a data item value.</summary>
        internal IDictionary<string, TraversingBlockDataItem> RowEntriesDic { get; } =
               new Dictionary<string, TraversingBlockDataItem>();
        /// <summary>
        /// Constructor to create an instance of TraversingBlockDataRow
        /// </summary>
        /// <param name="coloumnDetails"></param>
        /// <param name="index"></param>
        /// <param name="isOnline"></param>
        /// <param name="symbols"></param>
        public TraversingBlockDataRow(List<ColoumnDetails> coloumnDetails, ushort index, bool isOnline, Interfaces.ISymbols symbols)
        {
            IsOnline = isOnline;
            Index = index;
            Symbols = symbols;
            AddEntries(coloumnDetails);
        }

        internal virtual TraversingBlockDataItem CreateTraversingBlockDataItem(ColoumnDetails columnDetails)
        {
            // Uses m_BitManipulator as it stands when the item is created, so items added before
            // the Mode column get null.
            return new TraversingBlockDataItem(this, columnDetails, Symbols, m_BitManipulator);
        }

        /// <summary>
        /// Adds the data items of the row to RowEntriesDic
        /// </summary>
        internal void AddEntries(List<ColoumnDetails> coloumnDetailsList)
        {
            foreach (ColoumnDetails columnDetails in coloumnDetailsList)
            {
                // Only one BitManipulator is created per row, from the first bit-packed column
                // (Mode). Transition and Hide share it, since all three use parameter 2623.
                if (columnDetails.BitManipulatorRequired && m_BitManipulator == null)
                {
                    m_BitManipulator = new BitManipulator(columnDetails, this);
                }
                TraversingBlockDataItem addDataRow = CreateTraversingBlockDataItem(columnDetails);
                RowEntriesDic.Add(columnDetails.ColoumnName, addDataRow);
            }
        }
    }
}
