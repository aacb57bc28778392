/*
 * Builds the grid's data model for the traversing block job table. It reads seven device
 * parameters, each an array indexed by row, into a dictionary keyed by parameter number. It then
 * describes nine columns that point into those arrays, and finally creates sixteen rows whose
 * cells read and write the shared arrays. The constructor's order matters because each step reads
 * what the previous one filled in. Mode, Transition and Hide all point at the same array for
 * parameter 2623, and each row's BitManipulator packs those three values into one element of it.
 */
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData
{
    internal class TraversingBlockDataCollection
    {
        /// <summary>
        /// Stays null until the Symbols property is first read, which resolves and caches it.
        /// </summary>
        private Interfaces.ISymbols m_Symbols;
        private readonly IConfigBase m_ConfigObject;
        /// <summary>
        /// Holds sixteen rows after AddChildren, or stays empty when the Job column has no values.
        /// </summary>
        internal IList<TraversingBlockDataRow> DataRows;
        internal List<ColoumnDetails> ColoumnList;
        /// <summary>
        /// Maps each parameter number to the array read from its symbol. Columns and cells hold
        /// references to these same arrays, so editing a cell changes the array stored here.
        /// </summary>
        private Dictionary<ushort, object[]> m_ParameterMapingDictionary;

        /// <summary>
        /// Constructor to initialise the data model for the grid editor.
        /// </summary>
        /// <param name="configBase"></param>
        /// <param name="isOnline"></param>
        public TraversingBlockDataCollection(IConfigBase configBase,bool isOnline)
        {   
            m_ConfigObject = configBase;
            // Set before any parameter is read, because ReadParametervalue checks it to decide
            // whether to query the device.
            IsOnline = isOnline;
            DataRows = new List<TraversingBlockDataRow>();
            // The dictionary must exist before CreateColoumDetails runs, since
            // GetParameterCurrentValue looks values up in it; reversing these two lines would
            // throw a NullReferenceException.
            m_ParameterMapingDictionary = CreateParameterAndValuesDictionary();
            ColoumnList = CreateColoumDetails();
            // Index 0 is the Job column. When its parameter could not be read as an array, no rows
            // are created and DataRows stays empty.
            if (ColoumnList[0].ParameterCurrentValue != null)
            {
                AddChildren();
            }
        }

        /// <summary>
        /// To create the ColoumnDetails model
        /// </summary>
        /// <returns> returns the ColoumnDetails modelclass list</returns>
        internal List<ColoumnDetails> CreateColoumDetails()
        {
            // Parameter 2623 appears in three columns, and all three receive the same array
            // instance from the dictionary. BitManipulatorRequired makes each row build one
            // BitManipulator from the first of them, the Mode column. Column names here are the
            // keys that rows and cells are looked up by, so they must match the names used by the
            // grid column and view data support.
            List<ColoumnDetails> coloumndetails = new List<ColoumnDetails>
            {
                new ColoumnDetails
                {
                    ColoumnName = "Job", ParameterNumber = 2621,
                    ParamSymbol = GetSymbol(2621) , ParameterCurrentValue = GetParameterCurrentValue(2621)
                },
                new ColoumnDetails
                {
                    ColoumnName = "Parameter", ParameterNumber = 2622,
                    ParamSymbol = GetSymbol(2622), ParameterCurrentValue = GetParameterCurrentValue(2622)
                },
                new ColoumnDetails
                {
                    ColoumnName = "Mode", ParameterNumber = 2623, ParamSymbol = GetSymbol(2623),
                    ParameterCurrentValue = GetParameterCurrentValue(2623),BitManipulatorRequired = true
                },
                new ColoumnDetails
                {
                    ColoumnName = "Position", ParameterNumber = 2617,
                    ParamSymbol = GetSymbol(2617), ParameterCurrentValue = GetParameterCurrentValue(2617)
                },
                new ColoumnDetails
                {
                    ColoumnName = "Velocity", ParameterNumber = 2618,
                    ParamSymbol = GetSymbol(2618), ParameterCurrentValue = GetParameterCurrentValue(2618)
                },
                new ColoumnDetails
                {
                    ColoumnName = "Acceleration", ParameterNumber = 2619,
                    ParamSymbol = GetSymbol(2619), ParameterCurrentValue = GetCurrentValueInDisplayFormat(2619)
                },
                new ColoumnDetails
                {
                    ColoumnName = "Deceleration", ParameterNumber = 2620,
                    ParamSymbol = GetSymbol(2620), ParameterCurrentValue = GetCurrentValueInDisplayFormat(2620)
                },
                new ColoumnDetails
                {
                    ColoumnName = "Transition", ParameterNumber = 2623,
                    ParamSymbol = GetSymbol(2623), ParameterCurrentValue = GetParameterCurrentValue(2623), BitManipulatorRequired = true
                },
                new ColoumnDetails
                {
                    ColoumnName = "Hide", ParameterNumber = 2623,
                    ParamSymbol = GetSymbol(2623), ParameterCurrentValue = GetParameterCurrentValue(2623), BitManipulatorRequired = true
                }
            };
            return coloumndetails;
        }

        /// <summary>
        /// This method returns the parameter value in a display format
        /// </summary>
        /// <param name="parameterNumber"></param>
        /// <returns></returns>
        private object[] GetCurrentValueInDisplayFormat(ushort parameterNumber)
        {
            // This is the array held in the dictionary, so the rounding below changes the stored
            // values in place rather than a copy.
            object[] parameterCurrentValue = GetParameterCurrentValue(parameterNumber);
            if (parameterCurrentValue != null)
            {
                for (int i = 0; i < parameterCurrentValue.Length; i++)
                {
                    // Convert.ToDecimal turns a null element into 0.
                    decimal value = Convert.ToDecimal(parameterCurrentValue[i]);
                    // Formats to four decimal places and parses the text back, so each element
                    // becomes a decimal rounded to four places. For example, 1.23456 becomes
                    // "1.2346" and then 1.2346. Both steps use the current culture, so the
                    // separator written is the one read back.
                    parameterCurrentValue[i] = decimal.Parse(value.ToString("0.0000", CultureInfo.CurrentCulture));
                }
            }
            return parameterCurrentValue;
        }

        /// <summary>
        /// This method returns the current values of a parameter from the parameter value dictionary
        /// </summary>
        /// <param name="parameter">Parameter Number</param>
        /// <returns></returns>
        private object[] GetParameterCurrentValue(ushort parameter)
        {
            // TryGetValue leaves currentValue null for an unknown parameter number, so callers get
            // null rather than an exception.
            m_ParameterMapingDictionary.TryGetValue(parameter, out object[] currentValue);
            return currentValue;
        }


        /// <summary>
        /// This method to create the parameter value dictionary
        /// </summary>
        /// <returns></returns>
        protected Dictionary<ushort, object[]> CreateParameterAndValuesDictionary()
        {
            // Each entry reads its symbol at once, so with IsOnline set the device is queried
            // seven times while the model is built.
            Dictionary<ushort, object[]> parameterDictionary = new Dictionary<ushort, object[]>()
            {
                { 2621,ReadParametervalue(GetSymbol(2621))},
                { 2622, ReadParametervalue(GetSymbol(2622))},
                { 2623,ReadParametervalue(GetSymbol(2623))},
                { 2617, ReadParametervalue(GetSymbol(2617))},
                { 2618, ReadParametervalue(GetSymbol(2618))},
                { 2619, ReadParametervalue(GetSymbol(2619))},
                { 2620, ReadParametervalue(GetSymbol(2620))}
            };
            return parameterDictionary;
        }

        /// <summary>
        /// To get the symbol from the Traversing block data
        /// </summary>
        /// <param name="parameterNumber"></param>
        /// <returns></returns>
        private SymbolProvider.Symbol GetSymbol(ushort parameterNumber)
        {
            // Requests the parameter with a fixed first argument of 2 and an index range from 0 to
            // 16. Reading Symbols throws when no provider is found, so the null-conditional does
            // not turn that case into a null result.
            return Symbols?.getSymbol(
                                2,
                                parameterNumber,
                                indexStart: 0,
                                indexEnd: 16);
        }

        /// <summary>
        /// Reads the current value of the parameter.
        /// </summary>
        /// <param name="symbol">Symbol</param>
        /// <returns> Returns the parameter value as object </returns>
        private object[] ReadParametervalue(SymbolProvider.Symbol symbol)
        {
            {
                // The value is refreshed from the device only when online; offline, the symbol's
                // existing CurrentValue is used.
                if (IsOnline)
                {
                    ((Symbols) as Interfaces.ISymbolReader)?.readSync(symbol);
                }
                // Yields null when the symbol is null or its value is not an object array; for the
                // Job parameter, that null later stops row creation.
                return symbol?.CurrentValue as object[];
            }
        }

        /// <summary>
        /// Signals whether the data should be read from device.
        /// </summary>
        public bool IsOnline { get; set; }

        /// <summary>
        /// Adds the child rows to DataRows object
        /// </summary>
        private void AddChildren()
        {
            // i is a fixed bound, so j runs from 0 to 15 and sixteen rows are built. Each row's
            // cells index the parameter arrays at j, so those arrays need at least sixteen
            // elements.
            for (ushort i = 16, j = 0; j < i; j++)
            {
                TraversingBlockDataRow addDataRow = CreateDataRow(j);
                DataRows.Add(addDataRow);
            }
        }

        /// <summary>
        /// create the instance of the new Traversing block Data row
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected virtual TraversingBlockDataRow CreateDataRow(ushort index)
        {
            // Virtual so that a derived collection can supply its own row type. Each row receives
            // the full column list and builds its cells and its BitManipulator from it.
            return new TraversingBlockDataRow(ColoumnList, index, this.IsOnline, Symbols);
        }

        /// <summary>
        /// To get the ISymbols interface instance.
        /// </summary>
        internal Interfaces.ISymbols Symbols
        {
            get
            {
                // Resolved lazily from the config object's ACF manager and then cached. Casting
                // m_ConfigObject to IConfigObject throws if it is another type, while a null
                // config yields null here.
                if (m_Symbols == null)
                {
                    m_Symbols =
                        ((IConfigObject)m_ConfigObject)?.AcfManager.GetSingleAcfByInterface(
                            typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf.AcfCyvetraV90)) as
                        Interfaces.ISymbols;
                }

                if (m_Symbols == null)
                {
                    // Reached when no ACF of that type exists or it is not an ISymbols. Every
                    // reader of Symbols then gets this exception, including GetSymbol during
                    // construction.
                    throw new System.InvalidOperationException("Failed to obtain Symbols data from ACF!!");
                }
                return m_Symbols;
            }
        }
    }
}
