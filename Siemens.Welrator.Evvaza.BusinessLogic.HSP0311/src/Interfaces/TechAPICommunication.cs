using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces
{
    /// <summary>
    /// Resolves drive parameter symbols per drive object and exposes reading, committing and text
    /// output of their values.
    /// </summary>
    interface ISymbols
    {
        /// <summary>
        /// This method gets the symbol and complete its element resolution serially.
        /// </summary>
        /// <param name="parameternumber">The number of the parameter to resolve e.g. 3016</param>
        /// <param name="DoId">DriveObject ID serially 2,3,...,n</param>
        /// <returns>Returns the resolved symbol for the drive object</returns>
        Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider.Symbol GetSymbol(UInt16 parameternumber, UInt16 DoId = 2);

        /// <summary>
        /// This method gets the symbol and completes it element resolution serially.
        /// </summary>
        /// <param name="parameternumber">The number of the parameter to resolve e.g. 3016</param>
        /// <param name="doType">DriveObject type</param>
        /// <returns>Returns the resolved symbol for the drive objects, that matches to the type doType</returns>
        Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider.Symbol GetSymbol(UInt16 parameternumber, DOType doType);

        /// <summary>
        /// This method gets the symbol and completes it element resolution serially.
        /// </summary>
        /// <param name="parameternumber">The number of the parameter to resolve e.g. 3016</param>
        /// <param name="arrayIndex">The array index to resolve 0, 1, 2 are valid to be resolved</param>
        /// <param name="arrayLength">The length of the array that is to resolve i.e. 3</param>
        /// <param name="doType">DriveObject type</param>
        /// <returns>Returns the resolved symbol for the drive object</returns>
        Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider.Symbol GetSymbol(UInt16 parameternumber, UInt16 arrayIndex, UInt16 arrayLength, DOType doType = DOType.DOSERVO);

        /// <summary>
        /// This method gets the symbol and complete its element resolution parallel.
        /// </summary>
        /// <param name="parameternumber">The number of the parameter to resolve e.g. 3016</param>
        /// <param name="arrayIndex">at what index the resolution shall start</param>
        /// <param name="count">how many array elements shall be resolved</param>
        /// <returns>Returns the resolved symbol for all drive objects</returns>
        Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider.Symbol GetArraySymbol(UInt16 parameternumber, UInt16 arrayIndex, UInt16 count, DOType doType = DOType.DOSERVO);

        /// <summary>
        /// This method gets the SymbolIdentification of the complete resolved symbol and Symbol itself
        /// </summary>
        /// <returns>Returns the complete dictionary consists of (SymbolIdentification, Symbol)</returns> 
        IDictionary<SymbolIdentification, Symbol> GetSymbols();

        /// <summary>
        /// This method gets list of the symbols from the internal dictionary.
        /// </summary>
        /// <returns>Returns list of symbols</returns>
        List<Symbol> GetSymbolList(DOType doType);

        /// <summary>
        /// This method gets the symbol descriptions
        /// </summary>
        /// <returns>Returns the description object of the symbol</returns>
        DriveTypeDescription GetSymbolDescriptions();

        /// <summary>
        /// Read all symbols from a symbolfile. 
        /// NOTE! The returned symbols have to be completed.
        /// This means after the reading of a symbol the element resolution must be done.
        /// This must happen to all other symbols which depends on this.
        /// </summary>
        void ReadParameters();

        /// <summary>
        /// Commit the values of the symbols to the technology mCp controller, e.g. after a reset to
        /// factory defaults.
        /// </summary>
        void Commit();

        /// <summary>
        /// This method registers with the STEP 7 container for objects of type PropertyAdapter.
        /// The STEP 7 container will have a pointer to object (its proxy)
        /// </summary>
        IPropertyAdapter PropertyAdapter { get; set; }

        /// <summary>
        /// Container registration for the StateObserver.
        /// </summary>
        Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.StateObserver StateObserver { get; set; }

        /// <summary>
        /// Container registration for the DriveLogic.
        /// </summary>
        Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.DriveLogic DriveLogic { get; }

        /// <summary>
        /// Container registration for the MCP.
        /// </summary>
        Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.MCP DrvMCP { get; }

        /// <summary>
        /// Container registration for the Symbols.
        /// </summary>
        Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx.Drives Drives { get; }

        /// <summary>
        /// for copy-paste and IBN
        /// </summary>
        Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider.Symbols.Bulkoperation GetBulkOperation();
        /// <summary>
        /// Text used to describe the current operation for undo.
        /// </summary>
        string UndoString { get; set; }

        /// <summary>
        /// Transform symbol data to text.
        /// </summary>
        /// <param name="groupName">The drive object group of the symbols.</param>
        /// <param name="symbolList">The symbols to transformed to text.</param>
        /// <param name="useOnline">true: get online data and use; false: read from symbol (static parameter data given from symbol)</param>
        /// <param name="identGroup">Parameter to set the group name identical with the Do name (A.1, A.2, ...).</param>
        /// <param name="printNumber">do also print the parameter number (e.g. p2200)</param>
        /// <returns>The transformed symbol information.</returns>
        string TransformToTextGroup(string groupName, List<Symbol> symbolList, bool useOnline, bool identGroup = false, bool printNumber = false);

        /// <summary>
        /// Drive variant identification; UNKNOWN (0) is the default of an unset value.
        /// </summary>
        PDCType PDCType { get; }
        /// <summary>
        /// Reads version information from the connected device.
        /// </summary>
        string ReadOnlineVersionData();
        string ReadOnlineMlfbData();

        // get a PropertyAdapter with given prop name and type 
        IPropertyAdapter GetPropAdapt(string attributeName, DOType doType = DOType.DOSERVO);
        // get PropertyAdapters by matching attributeName and arrayIndex and arrayLength parameter
        List<IPropertyAdapter> GetPropAdapt(string attributeName, ushort arrayIndex, ushort arrayLength, DOType doType = DOType.DOSERVO);
    }

    /// <summary>
    /// Values 1 to 3 identify the drive variants; the numbers may be compared with device data, so
    /// keep them fixed.
    /// </summary>
    public enum PDCType
    {
        UNKNOWN = 0,
        PDCxxx = 1,
        PDCxxxF = 2,
        PDCxxxFIO = 3
    };
}
