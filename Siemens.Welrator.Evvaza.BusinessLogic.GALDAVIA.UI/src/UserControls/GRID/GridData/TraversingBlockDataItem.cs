using System;
using System.Linq;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData
{
    /// <summary>
    /// This class represents a single data item in the JOB data grid, it is identified via it's row name (job index) and
    /// the column name.
    /// </summary>
    internal class TraversingBlockDataItem
    {
        /// <summary>
        /// One cell of the grid. It reads and writes element RowIndex of the parameter array shared
        /// by all 16 rows.
        /// </summary>
        private readonly TraversingBlockDataRow m_TraversingBlockDataRow;
        private readonly object[] ParmeterCurrentValue;
        private readonly Interfaces.ISymbols m_Symbols;

        /// <summary>
        /// Constructor to instantiate the data row
        /// </summary>
        /// <param name="traversingBlockDataRow"></param>
        /// <param name="coloumnDetails"></param>
        /// <param name="symbols"></param>
        /// <param name="bitManipulator"></param>
        public TraversingBlockDataItem(TraversingBlockDataRow traversingBlockDataRow, ColoumnDetails coloumnDetails,
                   Interfaces.ISymbols symbols, BitManipulator bitManipulator)
        {
            m_Symbols = symbols;
            this.RowIndex = traversingBlockDataRow.Index;
            m_TraversingBlockDataRow = traversingBlockDataRow;
            this.IsOnline = traversingBlockDataRow.IsOnline;
            this.PropertyName = coloumnDetails.ColoumnName;
            // This keeps a reference to the shared array, not a copy, so a write shows up in every
            // item that uses the same array.
            ParmeterCurrentValue = coloumnDetails.ParameterCurrentValue;
            ParamSymbol = coloumnDetails.ParamSymbol;
            BitManipulator = bitManipulator;
        }

        /// <summary> Signals whether the data should be read from the device(s).</summary>
        internal bool IsOnline { get; private set; }

        internal ushort RowIndex { get; private set; }

        internal string PropertyName { get; set; }

        internal Symbol ParamSymbol { get; set; }

        /// <summary>Getter/setter for the item value.</summary>
        internal object ParameterIndexValue
        {
            get { return ParmeterCurrentValue[RowIndex]; }
            set
            {
                ParmeterCurrentValue[RowIndex] = value;
                // Puts the whole array back into the symbol, because the symbol holds all 16
                // indices together.
                ParamSymbol.CurrentValue = ParmeterCurrentValue;
            }
        }

        /// <summary>
        /// This method to handle the readonly cells
        /// </summary>
        /// <returns></returns>
        private bool UpdateReadonly()
        {
            // The lock rules depend on the Job value in the same row. A missing or empty Job
            // converts to 0, and 0 locks nothing.
            string jobText = m_TraversingBlockDataRow["Job"]?.ParameterIndexValue?.ToString();
            short jobValue = string.IsNullOrEmpty(jobText) ? (short)0 : Convert.ToInt16(jobText);
            switch (PropertyName)
            {
                case "Parameter":
                    switch (jobValue)
                    {
                        case 1:
                        case 3:
                        case 4:
                            return true;
                    }
                    break;
                case "Mode":
                case "Position":
                    // Job values 3 to 9 lock Mode and Position.
                    if (jobValue == 3 || jobValue == 4 || jobValue == 5 || jobValue == 6 || jobValue == 7 || jobValue == 8 || jobValue == 9)
                    {
                        return true;
                    }
                    break;
                case "Velocity":
                case "Acceleration":
                case "Deceleration":
                    // Job values 5 to 9 lock Velocity, Acceleration and Deceleration.
                    if (jobValue == 5 || jobValue == 6 || jobValue == 7 || jobValue == 8 || jobValue == 9)
                    {
                        return true;
                    }
                    break;
                case "Transition":
                    if (jobValue == 6)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Readonly status of the cell 
        /// </summary>
        internal bool ReadOnly
        {
            // Computed on every read, so changing the Job cell immediately changes which other
            // cells are locked.
            get
            {
                return UpdateReadonly();
            }
        }

        /// <summary>BitManipulator instance to manipulate the bits.</summary>
        public BitManipulator BitManipulator { get; set; }

        /// <summary>Writes the value of the Symbol to the device</summary>
        internal void WriteParametervalue()
        {
            // Online, the value is written to the device first. It is committed in both online and
            // offline mode.
            if (IsOnline)
            {
                ((m_Symbols as Interfaces.ISymbolWriter))?.WriteSync(ParamSymbol);
            }
            ParamSymbol?.Commit();
        }
    }
}
