/*
 * Keeps the parameter values of a drive configuration as a dictionary of Symbol objects keyed by
 * drive-object id, parameter number and array index, and moves them to and from a binary blob
 * stored on the configuration object. The constructor reads the description, drive type and
 * persisted blob attributes, builds the static set of servo parameters that must exist, loads the
 * symbol descriptions and then calls InitSymbols, which creates those symbols and deserializes the
 * blob into them. Changes go back through Commit, which writes the blob through a property adapter
 * or runs a save command, and which is held back while a Bulkoperation is open or a blob is being
 * read. Property adapter changes re-read the blob through ParametersChanged, and device uploads
 * are merged by AcceptUploadData and then written with CommitWithAttributeAccess.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.HwConfiguration.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Automation.CommonServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider
{
    /// <summary>
    /// this class represents a dictionary of symbols,
    /// it's initialized with a symbol-description of drive-symbols
    /// </summary>
    class Symbols : Dictionary <SymbolIdentification, Symbol>
    {
        #region Member

        /// <summary>
        /// Drive-object ids used as the first part of every key; m_InstanceTypeMapping maps them to
        /// the description sections, so only these two ids can be looked up without a
        /// KeyNotFoundException.
        /// </summary>
        private const ushort ControlUnitDOId = 1;
        private const ushort DOServo = 2;

        /// <summary>
        /// Per-DO-type parameter descriptions that every lookup indexes by DO type and parameter
        /// number; it must be loaded before any symbol is created.
        /// </summary>
        private readonly Acx.DriveTypeDescription m_SymbolDescriptions;

        private IPropertyAdapter m_PropertyAdapter;
        private IPropertyAdapter m_ToDoPropertyAdapter;
        /// <summary>
        /// Reference count shared by both PropertyAdapter and MTodoPropertyAdapter; an adapter is
        /// only replaced while this is zero.
        /// </summary>
        private int m_propertyAdapterReferences;
        private ICommandProcessor m_CommandProcessor;
        private readonly IConfigBase m_ConfigBase;
        private readonly ICommandTarget m_CommandTarget;
        private readonly Dictionary<ushort, Acx.DOType> m_InstanceTypeMapping;

        /// <summary>
        /// Number of open Bulkoperation scopes; Commit does nothing while it is above zero.
        /// </summary>
        private int m_BulkOperationCounter;
        /// <summary>
        /// Last blob written or received, compared in ParametersChanged so an unchanged property
        /// value is not deserialized again.
        /// </summary>
        private CoreBlob m_Buffer;
        /// <summary>
        /// Fixed at construction from the operational mode; when set, DeSerialize and both
        /// commit-with methods return without touching stored data.
        /// </summary>
        private readonly bool m_bIsOnline;
        /// <summary>
        /// True only while DeSerialize runs, so that Commit does not write back values that are
        /// being loaded.
        /// </summary>
        private bool m_bDeserializing;
        /// <summary>
        /// Stays false if the core persistence service cannot be found; when true, Commit returns
        /// at once.
        /// </summary>
        private readonly bool m_CorePersistanceIsReadOnly;

        public IList<SymbolIdentification> ListOfParamaterChanged = new List<SymbolIdentification>();

        /// <summary>
        /// Evaluated on each access from the firmware version of the config object, so the result
        /// follows the current configuration rather than a cached value.
        /// </summary>
        private bool IsFwVersionGreaterOneFour => BusinessLogic.Acf.AcfCyvetraV90.CheckFwVersion((IConfigObject)((IConfigObject)m_ConfigBase).ConfigObject) >= 1.4;
        public delegate void ToDoParameterChangedEventHandler(object sender, ToDoChangedParametersEventArgs e);
        public event ToDoParameterChangedEventHandler ToDoNotification;
        internal object ToDoNotificationEventHandler()
        {
            List<string> listOfParametersUpdated = new List<string>();

            var parameterToDoUpdated = string.Empty;
            foreach (var parameterUpdated in ListOfParamaterChanged)
            {
                string pToDoParam;
                var param = parameterUpdated.ParameterNumber;
                parameterToDoUpdated = param.ToString();
                pToDoParam = parameterToDoUpdated;
                listOfParametersUpdated.Add(pToDoParam);
            }
            ToDoNotification?.Invoke(parameterToDoUpdated, new ToDoChangedParametersEventArgs(listOfParametersUpdated));
            return null;
        }

        public delegate void ControlModeChangedEventHandler(object sender, ToDoChangedControlModeSelectionEventArgs e);
        public event ControlModeChangedEventHandler ControlModeNotification;

        /// <summary>
        /// Reads the current value of parameter 29003 on the servo object, raises
        /// ControlModeNotification with it converted to Int16, and then clears the static
        /// Symbol.IsControlModeChanged flag, which is shared by every Symbols instance.
        /// </summary>
        internal void ControlModeNotificationEventHandler()
        {            
            // The two-argument getSymbol creates the symbol if absent, so this lookup does not
            // return null for a known description.
            var sdata = getSymbol(DOServo, 29003);
            ControlModeNotification?.Invoke(this, new ToDoChangedControlModeSelectionEventArgs(Convert.ToInt16(sdata.CurrentValue)));
            Symbol.IsControlModeChanged = false;
        }

        public void ClearDoParameters()
        {
            ListOfParamaterChanged.Clear();
        }

        internal Acx.DriveTypeDescription SymbolDescriptions
        {
            get { return m_SymbolDescriptions; }
        }
        internal IPropertyAdapter PropertyAdapter
        {
            get
            {
                return m_PropertyAdapter;
            }
            // Reference-counted setter: e.g. setting adapter A on count 0 subscribes A and makes
            // the count 1; setting B then leaves A in place and makes it 2; setting null twice
            // brings it back to 0, unsubscribes A and stores null.
            set
            {
                // A null assignment releases one reference; the handler is only detached when the
                // last one is released.
                if (value == null)
                {
                    m_propertyAdapterReferences--;
                    if (m_propertyAdapterReferences == 0)
                    {
                        m_PropertyAdapter.PropertyChanged -= ParametersChanged;
                    }
                }

                if (m_propertyAdapterReferences == 0)
                {
                    m_PropertyAdapter = value;
                    if (m_PropertyAdapter != null)
                    {
                        m_PropertyAdapter.PropertyChanged += ParametersChanged;
                    }
                }

                if (value != null)
                {
                    m_propertyAdapterReferences++;
                }
            }
        }

        internal IPropertyAdapter MTodoPropertyAdapter
        {
            get
            {
                return m_ToDoPropertyAdapter;
            }
            // Same counting as PropertyAdapter and the same counter, so references taken on either
            // property keep the other from being replaced.
            set
            {
                if (value == null)
                {
                    m_propertyAdapterReferences--;
                    // The null check here lets the last release succeed even if no to-do adapter
                    // was ever set.
                    if (m_propertyAdapterReferences == 0 && m_ToDoPropertyAdapter != null)
                    {
                        m_ToDoPropertyAdapter.PropertyChanged -= ParametersChanged;
                    }
                }

                if (m_propertyAdapterReferences == 0)
                {
                    m_ToDoPropertyAdapter = value;
                    if (m_ToDoPropertyAdapter != null)
                    {
                        m_ToDoPropertyAdapter.PropertyChanged += ParametersChanged;
                    }
                }

                if (value != null)
                {
                    m_propertyAdapterReferences++;
                }
            }
        }

        /// <summary>
        /// Loaded once through the DLC manager on first use and cached; a failed load leaves the
        /// field null, and the next access tries again.
        /// </summary>
        private ICommandProcessor CommandProcessor
        {
            get
            {
                if (m_CommandProcessor == null)
                {
                    IDlcManager dlcManager = ((IConfigObject)m_ConfigBase).ConfigObject.EvvazaBasicsFacade.WorkingContext.DlcManager;
                    m_CommandProcessor = dlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                }
                return m_CommandProcessor;
            }
        }

        #endregion

        #region Constructor
        /*! \cond HIDDEN_MEMBERS */
        internal Symbols(ICommandTarget commandTarget, IConfigBase configBase, string persistAttributeName, IWorkingContext workingContext)
        {
            // Only the control unit and the servo object are mapped; every description lookup goes
            // through this table.
            m_InstanceTypeMapping = new Dictionary<ushort, Acx.DOType>()
            {
                { ControlUnitDOId, Acx.DOType.DOCONTROLUNIT },
                { DOServo,  Acx.DOType.DOSERVO }
            };

            m_CommandTarget = commandTarget;

            m_ConfigBase = configBase;

            AttributeAccessCode attributeAccessControl = new AttributeAccessCode();
            string parameterDescription =
                ((IConfigObject)configBase).AttributeAccess.GetAnyAttribute<string>(
                    "CyvetraV90_P_ParameterDescription", attributeAccessControl, "");
            // Falls back to drive type 181 when the attribute is missing.
            int driveType =
                ((IConfigObject)configBase).AttributeAccess.GetAnyAttribute<int>(
                    "CyvetraV90_P_DriveType", attributeAccessControl, 181);
            var buffer =
                ((IConfigObject)configBase).AttributeAccess.GetAnyAttribute<CoreBlob>(
                    persistAttributeName, attributeAccessControl, (CoreBlob)null);

            // The online flag must be set before any Symbol is created, since each symbol receives
            // it in its constructor.
            m_bIsOnline = ((configBase.OperationalMode & OperationalModes.Online) != 0);
            // Runs before InitSymbols, which iterates VisibleParameters, and after m_ConfigBase is
            // set, because the firmware check reads it. The set is static, so every construction
            // replaces it for all instances.
            SymbolIdentificationValue();

            ISymbolDescriptions symbolDescriptions =
                workingContext.DlcManager.Load(
                    "Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescriptionProvider") as ISymbolDescriptions;
            ICultureManager cultureManager = (ICultureManager)((IServiceProvider)configBase.CoreObject.Context.EnvironmentRootObject)
                .GetService(typeof(ICultureManager));
            // Stays null if the provider could not be loaded; InitSymbols below then fails on its
            // first description lookup.
            m_SymbolDescriptions = symbolDescriptions?.getSymbolDescriptions(parameterDescription,
                driveType, cultureManager.EditingCulture);

            // Creates the visible symbols and loads the persisted blob without clearing first,
            // then DefaultValuesUpdater may replace a zero motor id.
            this.InitSymbols(buffer, false);
            DefaultValuesUpdater(configBase);

            // Read-only persistence is checked last, so the writes made during construction are
            // not affected by it.
            ICorePersistence service = ((IPlatformServiceContainer)m_ConfigBase.EvvazaBasicsFacade.WorkingContext).GetService("Siemens.Automation.ObjectFrame.CorePersistence") as ICorePersistence;
            if (service != null)
            {
                this.m_CorePersistanceIsReadOnly = service.IsReadOnly;
            }
        }

        /// <summary>
        /// Gives servo parameter 29000 a default motor type id when its current value is zero; a
        /// null value is left alone.
        /// </summary>
        private void DefaultValuesUpdater(IConfigBase configBase)
        {
            Symbol symbol = getSymbol(DOServo, 29000);
            if (!IsCurrentValueUpdateRequired(symbol))
            {
                return;
            }
            symbol.CurrentValue = GetDefaultMotorId(configBase);
        }

        /// <summary>
        /// True only for a non-null value equal to zero; the unboxing cast expects the stored value
        /// to be a ushort, so any other boxed type throws InvalidCastException.
        /// </summary>
        private bool IsCurrentValueUpdateRequired(Symbol symbol)
        {
            if (symbol?.CurrentValue == null)
            {
                return false;
            }
            return (ushort)symbol.CurrentValue == 0;
        }

        /// <summary>
        /// Uses the power module type attribute (5872 if missing) to pick the module from the
        /// descriptions and returns the id of its first motor type.
        /// </summary>
        private int GetDefaultMotorId(IConfigBase configBase)
        {
            AttributeAccessCode attributeAccessControl = new AttributeAccessCode();
            uint powerModuleType =
                ((IConfigObject)configBase).AttributeAccess.GetAnyAttribute<uint>(
                    "CyvetraV90_P_PowerModuleType", attributeAccessControl, 5872u);
            return m_SymbolDescriptions.PowerModules[powerModuleType].MotorTypes[0].Id;
        }
        /// <summary>
        /// Finds or creates the symbol keyed by DO id and parameter number only, in the same way as
        /// the two-argument getSymbol, and then lets the symbol reset itself to the given default.
        /// </summary>
        internal void ResetParam(ushort doId, ushort paramNum, ushort newDefaultValue)
        {
            SymbolIdentification symbolIdentification = new SymbolIdentification(doId, paramNum);
            Symbol symbol;
            TryGetValue(symbolIdentification, out symbol);
            if (symbol == null)
            {
                var symbolDescription = m_SymbolDescriptions[m_InstanceTypeMapping[doId]][paramNum];
                symbol = new Symbol(this, m_bIsOnline,
                    symbolDescription,
                    doId, 0,
                        symbolDescription.ArrayLength == 0 ? (byte)1 : symbolDescription.ArrayLength);
                this[symbolIdentification] = symbol;
            }

            symbol.ResetParam(newDefaultValue);
        }

        /// <summary>
        /// Lookup-or-create accessor used by most of the class: a missing symbol is built from its
        /// description, with a description ArrayLength of 0 treated as 1, and added to the
        /// dictionary so later calls get the same object.
        /// </summary>
        internal Symbol getSymbol(ushort DOId, ushort parameterNumber)
        {
            SymbolIdentification symbolIdentification = new SymbolIdentification(DOId, parameterNumber);
            Symbol symbol;
            TryGetValue(symbolIdentification, out symbol);
            if (symbol == null)
            {
                var symbolDescription = m_SymbolDescriptions[m_InstanceTypeMapping[DOId]][parameterNumber];
                symbol = new Symbol(this, m_bIsOnline,
                    symbolDescription,
                    DOId, 0,
                        symbolDescription.ArrayLength == 0 ? (byte)1 : symbolDescription.ArrayLength);
                this[symbolIdentification] = symbol;
            }

            return symbol;
        }

        /// <summary>
        /// Array-element variant keyed with the array index; unlike the other overload it passes
        /// the caller's length as given, without replacing 0 by 1.
        /// </summary>
        internal Symbol getSymbol(ushort DOId, ushort parameterNumber, ushort arrayIndex, ushort ArrayLength)
        {
            SymbolIdentification symbolIdentification = new SymbolIdentification(DOId, parameterNumber, arrayIndex);
            Symbol symbol;
            TryGetValue(symbolIdentification, out symbol);
            if (symbol == null)
            {
                var symbolDescription = m_SymbolDescriptions[m_InstanceTypeMapping[DOId]][parameterNumber];
                symbol = new Symbol(this, m_bIsOnline,
                    symbolDescription,
                    DOId, arrayIndex, ArrayLength);
                this[symbolIdentification] = symbol;
            }

            return symbol;
        }
        /*! \endcond */

        #endregion

        #region Transaction Methods

        /// <summary>
        /// writes the changed values to the configuration
        /// </summary>
        internal void Commit()
        {
            // During deserialization the values come from the stored blob itself, so writing them
            // back would only rewrite the same data.
            if (m_bDeserializing || m_CorePersistanceIsReadOnly)
            {
                // nothing to do in these cases
                return;
            }

            // A Bulkoperation will call Commit again when the last one is disposed.
            if (m_BulkOperationCounter != 0)
            {
                return;
            }

            // With an adapter the blob goes straight to the property; otherwise a save-parameter
            // command is run against the command target and the config object without input
            // validation.
            if (m_PropertyAdapter != null)
            {
                CommitWithPropertyAdapter();
            }
            else
            {
                ICommand cmd = CommandProcessor.CreateCommand("Siemens.Welrator.Evvaza.GALDAVIA.SaveParameter");
                cmd.CommandTarget = m_CommandTarget;
                cmd.CommandObjects = new List<object> { m_ConfigBase.CoreObject };
                cmd.WorkingContext = m_ConfigBase.EvvazaBasicsFacade.WorkingContext;
                cmd.Arguments.Add("RequiresInputValidation", false);
                CommandProcessor.Execute(cmd);
            }
        }

        /// <summary>
        /// The handler is detached while writing so that the change raised by its own write is not
        /// read back through ParametersChanged; m_Buffer is set to the same blob so later
        /// comparisons see it as unchanged.
        /// </summary>
        internal void CommitWithPropertyAdapter()
        {
            if (m_bIsOnline)
            {
                return;
            }

            m_PropertyAdapter.PropertyChanged -= ParametersChanged;
            CoreBlob blob = SerializationData;
            if (blob != null)
            {
                m_Buffer = blob;
                m_PropertyAdapter.PropertyValue = blob;
            }
            m_PropertyAdapter.PropertyChanged += ParametersChanged;
        }

        /// <summary>
        /// Raises the to-do and control-mode notifications if their static flags ask for it, then
        /// serializes and writes the blob to the parameters attribute. Returns true when online
        /// without writing, otherwise the attribute result, or false when no blob was produced.
        /// </summary>
        internal bool CommitWithAttributeAccess()
        {
            if (m_bIsOnline)
                return true;

            if (Symbol.IsToDoparameter && ListOfParamaterChanged != null && ListOfParamaterChanged.Count > 0)
            {
                ToDoNotificationEventHandler();
            }

            if (Symbol.IsControlModeChanged)
            {
                ControlModeNotificationEventHandler();
            }

            CoreBlob blob = SerializationData;
            if (blob != null)
            {
                m_Buffer = blob;
                AttributeAccessResult aar = ((IConfigObject)m_ConfigBase).AttributeAccess.SetAnyAttribute<CoreBlob>(
                    "CyvetraV90_P_Parameters", blob);
                return aar.IsOkay;
            }

            return false;
        }

        /// <summary>
        /// CommandObjects[0] must hold the uploaded symbols and CommandObjects[1] the inconsistent
        /// ones. Writable local values missing from the upload are cleared, uploaded values are
        /// copied in, and inconsistent values are applied last so they win over uploaded ones.
        /// </summary>
        internal bool AcceptUploadData(ICommand command)
        {
            IDictionary<SymbolIdentification, Symbol> _uploadedSymbols = (IDictionary<SymbolIdentification, Symbol>) command.CommandObjects[0];
            IList<Symbol> _inconsistentSymbols = (IList<Symbol>)command.CommandObjects[1];

            foreach (KeyValuePair<SymbolIdentification, Symbol> symbolPair in this)
            {
                if (!_uploadedSymbols.ContainsKey(symbolPair.Key) && !symbolPair.Value.SymbolDescription.ReadOnly)
                {
                    symbolPair.Value.CurrentValue = null;
                }
            }

            foreach (KeyValuePair<SymbolIdentification, Symbol> symbolPair in _uploadedSymbols)
            {
                if (!symbolPair.Value.SymbolDescription.ReadOnly)
                {
                    // Copies through the two-argument getSymbol, so the value lands on the key
                    // without array index and a missing symbol is created first.
                    getSymbol(symbolPair.Key.DOId, symbolPair.Key.ParameterNumber).CurrentValue = symbolPair.Value.CurrentValue;
                }
            }

            foreach (Symbol symbol in _inconsistentSymbols)
            {
                if (!symbol.SymbolDescription.ReadOnly)
                {
                    getSymbol(symbol.DOId, symbol.ParameterNumber).CurrentValue = symbol.CurrentValue;
                }
            }

            return CommitWithAttributeAccess();
        }

        /// <summary>
        /// Writes one record per writable symbol with a non-null value: DO id, parameter number,
        /// array index and element count, then the values. DeSerialize reads these four fields back
        /// as unsigned 16-bit values, so a single WORD value takes 10 bytes when read.
        /// </summary>
        private CoreBlob SerializationData
        {
            get
            {
                // Scratch buffer of 60 bytes per symbol, e.g. 100 symbols give 6000 bytes; the
                // stream cannot grow, so the records must fit in it.
                byte[] data = new byte[Count * 60];
                using (Stream stream = new MemoryStream(data))
                {
                    BinaryWriter binaryWriter = new BinaryWriter(stream);
                    foreach (var s in Keys)
                    {
                        if (!this[s].SymbolDescription.ReadOnly && this[s].CurrentValue != null)
                        {
                            binaryWriter.Write(s.DOId);
                            binaryWriter.Write(s.ParameterNumber);
                            binaryWriter.Write(this[s].ArrayIndex);
                            binaryWriter.Write(this[s].Count);

                            object[] objectArray;
                            // Only an exact object[] is expanded element by element; any other
                            // value, arrays of other element types included, is written as a
                            // single element.
                            if (this[s].CurrentValue.GetType() == typeof(object[]))
                            {
                                objectArray = (object[])this[s].CurrentValue;
                            }
                            else
                            {
                                objectArray = new[] { this[s].CurrentValue };
                            }

                            WriteDriveSpecificDataType(binaryWriter, s, objectArray);
                        }
                    }

                    // Trims the scratch buffer to the bytes actually written, so an empty result
                    // is a zero-length blob rather than null.
                    byte[] newData = new byte[binaryWriter.BaseStream.Position];
                    Array.Copy(data, newData, binaryWriter.BaseStream.Position);
                    return new CoreBlob(newData);
                }
            }
        }

        /// <summary>
        /// Encodes each element by the symbol's drive type: CHAR as a char in the writer's default
        /// encoding, WORD and INT as 2 bytes, DWORD, DINT and REAL as 4 bytes. The Convert calls
        /// throw OverflowException for values outside the target range; an unlisted type writes no
        /// values.
        /// </summary>
        private void WriteDriveSpecificDataType(BinaryWriter binaryWriter, SymbolIdentification s, object[] objectArray)
        {
            Acx.DriveSpecificType DataType = this[s].DataType;
            switch (DataType)
            {
                case Acx.DriveSpecificType.CHAR:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToChar(o));
                    }
                    break;
                case Acx.DriveSpecificType.WORD:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToUInt16(o));
                    }
                    break;
                case Acx.DriveSpecificType.INT:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToInt16(o));
                    }
                    break;
                case Acx.DriveSpecificType.DWORD:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToUInt32(o));
                    }
                    break;
                case Acx.DriveSpecificType.DINT:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToInt32(o));
                    }
                    break;
                case Acx.DriveSpecificType.REAL:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToSingle(o));
                    }
                    break;
            }
        }

        /// <summary>
        /// DO IDs and Parameter Numbers of DO Servo whose symbols are always
        /// created when the symbols are initialized
        /// </summary>
        internal static System.Collections.Generic.SortedSet<SymbolIdentification> VisibleParameters { get; set; }

        /// <summary>
        /// Fills the static set of servo keys that InitSymbols always creates. The SortedSet keeps
        /// each key once, so repeated entries such as 1135, 2683 and 2684 add nothing.
        /// </summary>
        internal void SymbolIdentificationValue()
        {
            VisibleParameters = new System.Collections.Generic.SortedSet<SymbolIdentification>()
            {
                // V90 PN          
                new SymbolIdentification(DOServo, 922),
                new SymbolIdentification(DOServo, 1082),
                new SymbolIdentification(DOServo, 1083),
                new SymbolIdentification(DOServo, 1086),
                new SymbolIdentification(DOServo, 1135),
                new SymbolIdentification(DOServo, 1215),
                new SymbolIdentification(DOServo, 1216),
                new SymbolIdentification(DOServo, 1217),
                new SymbolIdentification(DOServo, 1226),
                new SymbolIdentification(DOServo, 1227),
                new SymbolIdentification(DOServo, 1228),
                new SymbolIdentification(DOServo, 1414),
                new SymbolIdentification(DOServo, 1415),
                new SymbolIdentification(DOServo, 1417),
                new SymbolIdentification(DOServo, 1418),
                new SymbolIdentification(DOServo, 1419),
                new SymbolIdentification(DOServo, 1420),
                new SymbolIdentification(DOServo, 1441),
                new SymbolIdentification(DOServo, 1520),
                new SymbolIdentification(DOServo, 1521),
                new SymbolIdentification(DOServo, 1656),
                new SymbolIdentification(DOServo, 1658),
                new SymbolIdentification(DOServo, 1659),
                new SymbolIdentification(DOServo, 1663),
                new SymbolIdentification(DOServo, 1664),
                new SymbolIdentification(DOServo, 1665),
                new SymbolIdentification(DOServo, 1666),
                new SymbolIdentification(DOServo, 1668),
                new SymbolIdentification(DOServo, 1669),
                new SymbolIdentification(DOServo, 1670),
                new SymbolIdentification(DOServo, 1671),
                new SymbolIdentification(DOServo, 1673),
                new SymbolIdentification(DOServo, 1674),
                new SymbolIdentification(DOServo, 1675),
                new SymbolIdentification(DOServo, 1676),
                new SymbolIdentification(DOServo, 2000),
                new SymbolIdentification(DOServo, 2003),
                new SymbolIdentification(DOServo, 2121),
                new SymbolIdentification(DOServo, 2139),
                new SymbolIdentification(DOServo, 3980),
                new SymbolIdentification(DOServo, 3982),
                new SymbolIdentification(DOServo, 3983),
                new SymbolIdentification(DOServo, 3984),
                //V90
                new SymbolIdentification(DOServo, 29000),
                new SymbolIdentification(DOServo, 29001),
                new SymbolIdentification(DOServo, 29006),
                new SymbolIdentification(DOServo, 29020),
                new SymbolIdentification(DOServo, 29021),
                new SymbolIdentification(DOServo, 29022),
                new SymbolIdentification(DOServo, 29023),
                new SymbolIdentification(DOServo, 29025),
                new SymbolIdentification(DOServo, 29026),
                new SymbolIdentification(DOServo, 29027),
                new SymbolIdentification(DOServo, 29120),
                new SymbolIdentification(DOServo, 29121),
                new SymbolIdentification(DOServo, 29003),
                new SymbolIdentification(DOServo, 29111),
                new SymbolIdentification(DOServo, 29110),
                new SymbolIdentification(DOServo, 2533),
                
                //for axis initiator
                new SymbolIdentification(DOServo,29245),
                new SymbolIdentification(DOServo,29246),
                new SymbolIdentification(DOServo,29247),
                new SymbolIdentification(DOServo,29248),
                new SymbolIdentification(DOServo,29249),
                new SymbolIdentification(DOServo,2583),
                // Digital Speed P and I
                new SymbolIdentification(DOServo, 2683),
                new SymbolIdentification(DOServo, 2684),
                // Actual DI Value
                new SymbolIdentification(DOServo, 54),
                // Torque Feed forward
                new SymbolIdentification(DOServo, 2666),
                // Speed Feed forward
                new SymbolIdentification(DOServo, 2665),
                // High Speed Setting operation
                new SymbolIdentification(DOServo, 2521),
                new SymbolIdentification(DOServo, 2522),
                new SymbolIdentification(DOServo, 2682),
                // Identification Entry
                new SymbolIdentification(DOServo, 2565),
                // Slip Compensation
                new SymbolIdentification(DOServo, 2646),
                // touch Probe
                new SymbolIdentification(DOServo, 2050),
                // TIO
                new SymbolIdentification(DOServo, 2640),
                new SymbolIdentification(DOServo, 2641),
                new SymbolIdentification(DOServo, 2669),
                new SymbolIdentification(DOServo, 2092),
                new SymbolIdentification(DOServo, 29400),
                new SymbolIdentification(DOServo, 2580),
                new SymbolIdentification(DOServo, 2581),
                new SymbolIdentification(DOServo, 2582),

                new SymbolIdentification(DOServo, 29301),
                new SymbolIdentification(DOServo, 29302),
                new SymbolIdentification(DOServo, 29303),
                new SymbolIdentification(DOServo, 29304),
                new SymbolIdentification(DOServo, 2571),
                new SymbolIdentification(DOServo, 2572),
                new SymbolIdentification(DOServo, 2573),
                new SymbolIdentification(DOServo, 2574),
                new SymbolIdentification(DOServo, 1121),
                new SymbolIdentification(DOServo, 1135),
                new SymbolIdentification(DOServo, 2575),
                new SymbolIdentification(DOServo, 2585),
                new SymbolIdentification(DOServo, 2586),
                new SymbolIdentification(DOServo, 2587),
                new SymbolIdentification(DOServo, 2588),
                new SymbolIdentification(DOServo, 2090),
                new SymbolIdentification(DOServo, 2091),

            };
            // Parameter 29239 is included only when the firmware check reports version 1.4 or
            // higher.
            if (IsFwVersionGreaterOneFour)
            {
                VisibleParameters.Add(new SymbolIdentification(DOServo, 29239));
            }
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2600));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2599));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2609));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2606));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2605));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2611));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2608));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2546));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2563));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2544));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2545));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2542));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2543));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2683));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2684));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2093));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 29330));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 29331));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2670));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2671));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2672));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2681));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2687));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2526));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2634));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2635));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2621));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2622));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2623));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2617));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2618));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2619));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2620));
            VisibleParameters.Add(new SymbolIdentification(DOServo, 2060));
        }

        /// <summary>
        /// Creates every visible symbol first so they exist whatever the blob holds. With reset,
        /// all other symbols are dropped and the visible ones are put back as the same objects,
        /// keyed by DO id and parameter number, before the blob is read.
        /// </summary>
        internal void InitSymbols(CoreBlob blob, bool reset)
        {
            List<Symbol> oldSymbols = new List<Symbol>(60);
            foreach (SymbolIdentification symbolIdentification in VisibleParameters)
            {
                oldSymbols.Add(getSymbol(symbolIdentification.DOId, symbolIdentification.ParameterNumber));
            }

            if (reset)
            {
                Clear();
                foreach (var symbol in oldSymbols)
                {
                    var symbolIdentification = new SymbolIdentification(symbol.DOId, symbol.ParameterNumber);
                    this[symbolIdentification] = symbol;
                }
            }

            DeSerialize(blob);
        }

        /// <summary>
        /// Does nothing for a null blob or when online. Reads records until the end of the stream,
        /// creating symbols for keys not yet present, and afterwards sets every symbol not named in
        /// the blob to null, so the blob fully describes the stored values.
        /// </summary>
        internal void DeSerialize(CoreBlob blob)
        {
            if (blob == null)
            {
                return;
            }

            if (m_bIsOnline)
            {
                return;
            }

            // Blocks Commit while values are loaded through initvalue.
            this.m_bDeserializing = true;

            Stream stream = blob.GetStream(BlobMode.ReadOnly);
            BinaryReader binaryReader = new BinaryReader(stream);
            List<SymbolIdentification> symbolIdentifications = new List<SymbolIdentification>();
            SymbolIdentification symbolIdentification = new SymbolIdentification(0, 0);
            while (stream.Position < stream.Length)
            {
                // Each record starts with three unsigned 16-bit fields, matching the first three
                // fields written by SerializationData; a truncated record makes BinaryReader throw
                // EndOfStreamException.
                symbolIdentification.DOId = binaryReader.ReadUInt16();
                symbolIdentification.ParameterNumber = binaryReader.ReadUInt16();
                ushort arrayindex = binaryReader.ReadUInt16();
                symbolIdentification.ArrayIndex = arrayindex;

                // The description is looked up before the symbol is known, so a DO id outside the
                // mapping throws even when the dictionary already holds the key.
                var symbolDescription = m_SymbolDescriptions[m_InstanceTypeMapping[symbolIdentification.DOId]][symbolIdentification.ParameterNumber];
                Symbol symbol;
                TryGetValue(symbolIdentification, out symbol);
                if (symbol == null)
                {
                    symbol = new Symbol(this, m_bIsOnline,
                        symbolDescription,
                        symbolIdentification.DOId, arrayindex,
                            symbolDescription.ArrayLength == 0 ? (byte)1 : symbolDescription.ArrayLength);
                    this[symbolIdentification] = symbol;
                }
                // Sized by the symbol's Count, not by the count stored in the record;
                // ReadDriveSpecificDataType writes up to the stored count into it.
                var dataValue = new object[symbol.Count];
                ReadDriveSpecificDataType(binaryReader, symbol, dataValue);
                // A single value is stored unwrapped and several values as an object array, the
                // same shapes SerializationData expands when writing.
                symbol.initvalue(symbol.Count == 1 ? dataValue[0] : dataValue);
                symbolIdentifications.Add(symbolIdentification);
            }

            foreach (KeyValuePair<SymbolIdentification, Symbol> de in this)
            {
                if (!symbolIdentifications.Contains(de.Key))
                {
                    de.Value.initvalue(null);
                }
            }

            this.m_bDeserializing = false;
        }

        /// <summary>
        /// Reads the element count, then that many values of the symbol's drive type. It must
        /// mirror WriteDriveSpecificDataType case for case, because the blob carries no type tag
        /// and a size mismatch shifts every following record.
        /// </summary>
        private static void ReadDriveSpecificDataType(BinaryReader binaryReader, Symbol symbol, object[] objectArray)
        {
            ushort count = binaryReader.ReadUInt16();

            Acx.DriveSpecificType dataType = symbol.DataType;
            switch (dataType)
            {
                case Acx.DriveSpecificType.CHAR:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadChar();
                    }
                    break;
                case Acx.DriveSpecificType.WORD:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadUInt16();
                    }
                    break;
                case Acx.DriveSpecificType.INT:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadInt16();
                    }
                    break;
                case Acx.DriveSpecificType.DWORD:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadUInt32();
                    }
                    break;
                case Acx.DriveSpecificType.DINT:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadInt32();
                    }
                    break;
                case Acx.DriveSpecificType.REAL:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadSingle();
                    }
                    break;
            }
        }

        #endregion

        #region event handlers
        /// <summary>
        /// update the buffer and the symbols if the a parameter property was changed
        /// </summary>
        private void ParametersChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The adapter may already have been released when the event arrives.
            if (PropertyAdapter == null)
            {
                return;
            }

            CoreBlob blob = new CoreBlob(PropertyAdapter.PropertyValue as byte[]);
            // The value equals the last blob written or read, for example the one
            // CommitWithPropertyAdapter just wrote, so reading it again is skipped.
            if (blob.CompareTo(m_Buffer) == 0)
            {
                return;
            }

            m_Buffer = blob;
            ReadParameters();
        }
        /// <summary>
        /// Re-reads the symbols from m_Buffer, which ParametersChanged and the commit paths keep up
        /// to date.
        /// </summary>
        internal void ReadParameters()
        {
            DeSerialize(m_Buffer);
        }
        #endregion

        // what keys needs to be set while uploading with todo parameters as an additional keys
        // 2000 control selection word 1082 MotorindependenInputs
        // 2003 Reserved ControlWord1
        // 418 Compensation virtual Speed
        // 419 Compensation of virtual speed smoothening time
        // 404 Moment of inertia of the motor
        // 408 Adaption of moment of inertia
        // 421 Moment of inter tia of load
        // 29249 Configuration analog input
        // 29248 USer faults
        // 29247 User warnings
        internal static readonly SymbolIdentification[] TodoParameters = new SymbolIdentification[]
        {
            new SymbolIdentification(DOServo, 2000),
            new SymbolIdentification(DOServo, 1082),
            new SymbolIdentification(DOServo, 2003),
            new SymbolIdentification(DOServo, 418),
            new SymbolIdentification(DOServo, 419),
            new SymbolIdentification(DOServo, 404),
            new SymbolIdentification(DOServo, 408),
            new SymbolIdentification(DOServo, 421),
            new SymbolIdentification(DOServo, 29249),
            new SymbolIdentification(DOServo, 29248),
            new SymbolIdentification(DOServo, 29247)
        };

        /// <summary>
        /// delays the commit of the symbols until the last bulk operation is disposed
        /// </summary>
        internal class Bulkoperation : IDisposable
        {
            /// <summary>
            /// Cleared on dispose, so after Dispose the instance no longer refers to the
            /// dictionary.
            /// </summary>
            private Symbols m_Symbols;

            /// <summary>
            /// Each instance raises the shared counter by one; nested scopes therefore defer Commit
            /// until the outermost one ends.
            /// </summary>
            internal Bulkoperation(Symbols Symbols)
            {
                m_Symbols = Symbols;
                Symbols.m_BulkOperationCounter++;
            }

            /// <summary>
            /// Lowers the counter and commits once it reaches zero, e.g. two nested scopes give
            /// counts 2, 1, 0 and only the last Dispose commits. A second Dispose on the same
            /// instance fails on the cleared reference.
            /// </summary>
            void IDisposable.Dispose()
            {
                m_Symbols.m_BulkOperationCounter--;
                if (m_Symbols.m_BulkOperationCounter == 0)
                {
                    m_Symbols.Commit();
                }
                m_Symbols = null;
            }
        }
    }
}
