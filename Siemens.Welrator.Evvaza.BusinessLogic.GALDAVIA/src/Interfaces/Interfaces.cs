/*
 * Declares the contracts for the drive's parameter model, online reads and writes, drive commands,
 * settings, the description cache, parameter values, traversing profile limits and technology
 * object notifications. Callers elsewhere show how they are used: Upload reads the writable
 * symbols of getSymbols with one list readSync and then checks each symbol's LastAccessResult.
 * Optimization polls one symbol with readCyclic and EndReadCyclic and listens on
 * ConnectionAbortedHander. MechanicalSystemHandler reads through ISymbolValueHandler and calls
 * ReadSync when GetValue gives null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces
{
    /// <summary>The drive's parameter model: the symbols of the config object, their descriptions and services.</summary>
    internal interface ISymbols
    {
        void ReadParameters();
        void resetObserver();
        IList<TraceableSymbol> TraceableSymbols { get; }
        /// <summary>
        /// Keyed by SymbolIdentification; Upload keeps the entries whose description is not
        /// ReadOnly and stores its uploaded copies under the same keys.
        /// </summary>
        IDictionary<SymbolIdentification, Symbol> getSymbols();
        string UndoString { get; set; }
        /// <summary>
        /// Takes the drive object id, not the DO class: ClearAlarmHistory asks for getSymbol(1,
        /// 2147) on the control unit and getSymbol(2, 2111) on the servo, sets CurrentValue and
        /// writes the symbols with a SymbolWriter.
        /// </summary>
        Symbol getSymbol(ushort DoId, ushort parameternumber);
        Symbol getSymbol(ushort DOId, ushort parameterNumber, ushort indexStart, ushort indexEnd);
        void ResetParam(ushort doId, ushort paramNum, ushort newDefaultValue);
        bool UpdateDefaultValue(ushort newDefaultValue, string mddVariableName);
        void SetCurrentValue(ushort doId, ushort paramNumber, object newValue);
        Symbols.Bulkoperation GetBulkOperation();
        /// <summary>
        /// Indexed first by DO class and then by parameter number, as in [DOType.DOSERVO][29021];
        /// the class index is 11 for the servo, while a Symbol built from the description gets the
        /// drive object id 2.
        /// </summary>
        DriveTypeDescription getSymbolDescriptions();
        void Commit();
        IPropertyAdapter PropertyAdapter { get; set; }
        IPropertyAdapter MToDoPropertyAdapter { get; set; }
        StateObserver StateObserver { get; }
        void UpdateDoMissingParameters();
        void ClearChangedDoParameters();
        ITraversingProfileLimitHandler TraversingProfileLimitationHandler { get; }
        ISymbolValueHandler SymbolValueHandler { get; }
        MastercontrolController MastercontrolController { get; }
    }

    /// <summary>Reads symbols from the drive.</summary>
    internal interface ISymbolReader
    {
        OnlineAccessResult readAsync(Symbol symbol);
        OnlineAccessResult readAsync(IList<Symbol> symbols);
        /// <summary>
        /// Optimization passes 1000 to poll once a second; new values reach the caller through the
        /// symbol's ValueChangedEvent, and the poll is stopped with EndReadCyclic for the same
        /// symbol.
        /// </summary>
        OnlineAccessResult readCyclic(Symbol symbol, uint pollTime);
        OnlineAccessResult readCyclic(IList<Symbol> symbols, uint pollTime);
        /// <summary>
        /// Returns the value of one symbol, while the list overload returns only an
        /// OnlineAccessResult; per symbol, success is then in LastAccessResult and CurrentValue,
        /// which Upload checks for each entry.
        /// </summary>
        object readSync(Symbol symbol);
        OnlineAccessResult readSync(IList<Symbol> symbols);
        OnlineAccessResult EndReadCyclic(Symbol symbol);
        OnlineAccessResult EndReadCyclic(IList<Symbol> symbols);
        /// <summary>
        /// A settable delegate property, not an event: += and -= read the delegate, combine it and
        /// store it back through the setter, so a subscriber must take its handler off again, as
        /// Optimization's finish does.
        /// </summary>
        EventHandler ConnectionAbortedHander { get; set; }
    }

    /// <summary>Writes symbols to the drive.</summary>
    internal interface ISymbolWriter
    {
        OnlineAccessResult WriteSync(Symbol symbol);
        OnlineAccessResult WriteSync(IList<Symbol> symbols);
        OnlineAccessResult WriteAsync(Symbol symbol);
        OnlineAccessResult WriteAsync(IList<Symbol> symbols);
        OnlineAccessResult WriteCyclic(Symbol symbol, uint pollTime);
        OnlineAccessResult WriteCyclic(IList<Symbol> symbols, uint pollTime);
        OnlineAccessResult EndWriteCyclic(Symbol symbol);
        OnlineAccessResult EndWriteCyclic(IList<Symbol> symbols);
        /// <summary>
        /// Also a delegate property, so += and -= go through its getter and setter as on the
        /// reader.
        /// </summary>
        EventHandler ConnectionAbortedHander { get; set; }
    }

    /// <summary>Runs a sequence of drive commands.</summary>
    internal interface IDriveCommand
    {
        /// <summary>
        /// h has the same EventHandler&lt;CommandEventArg&gt; type that online functions such as
        /// Optimization take as their callback.
        /// </summary>
        void executeSequence(IList<String> commands, EventHandler<CommandEventArg> h);
    }

    /// <summary>Settings of the ACF by name.</summary>
    internal interface ISettingsProvider
    {
        /// <summary>
        /// Values are untyped objects; the caller converts them to the type it needs.
        /// </summary>
        object getSetting(String setting);
        void setSetting(String setting, object value);
    }

    /// <summary>The cache of parameter descriptions per description package and drive type.</summary>
    internal interface ISymbolDescriptions
    {
        DriveTypeDescription getSymbolDescriptions(string acxPath, int DriveTypeId, CultureInfo cultureInfo);
        IDictionary<string, Icon> StatusIconCache { get; }
    }
}

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces
{
    /// <summary>Values of parameters by drive object and number.</summary>
    internal interface ISymbolValueHandler
    {
        /// <summary>
        /// MechanicalSystemHandler treats null as a value not read yet: it calls ReadSync with the
        /// same DoId and number and then calls GetValue again.
        /// </summary>
        object GetValue(ushort DoId, ushort paramNumber);
        void SetValue(ushort DoId, ushort paramNumber, object newvalue);
        object GetDefaultValue(ushort DoId, ushort paramNumber);
        /// <summary>
        /// Returns nothing; the value read is fetched afterwards with GetValue.
        /// </summary>
        void ReadSync(ushort doId, ushort paramNumber);
    }
}

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.Interfaces
{
    /// <summary>The limits of the traversing profile, from the drive's parameters.</summary>
    internal interface ITraversingProfileLimitHandler
    {
        double GetCorrespondSpeed();
        double GetAccelerationTime();
        double GetDelayTime();
        double GetRampDownDelayTime();
        double GetMinAccelerationJerkTime();
        double GetMinDecelerationJerkTime();
    }

    /// <summary>Told when the control mode selection of the technology object changes.</summary>
    internal interface IControlModeChangeNotification
    {
        void OnSelectionChanged(object sender, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.ToDoChangedControlModeSelectionEventArgs e);
    }
}

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService.Interfaces
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService;
    using Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces;

    /// <summary>Told when parameters of the technology object's data change.</summary>
    internal interface IToDoParameterNotification
    {
        void InitParameterService();
        void OnParametersChanged(object sender, ToDoChangedParametersEventArgs e);
        void OnEPOSParametersChanged(object sender, ToDoChangedParametersEventArgs e);
    }

    /// <summary>Gives the data set synchron service of a drive object.</summary>
    internal interface IToDoSyncServiceFactory
    {
        IToDoParameterNotification GetDoDriveDataSetSynchronService(ICoreObject coreObject);
        /// <summary>
        /// The generic overload is constrained to IToDoEPOSSynchronService; the other overload
        /// returns the plain parameter notification for the core object.
        /// </summary>
        IToDoDriveDataSetSynchronService<T> GetDoDriveDataSetSynchronService<T>(ICoreObject doCoreObject) where T : IToDoEPOSSynchronService;
    }
}
