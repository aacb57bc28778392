/*
 * Keeps a drive's parameter symbols in a dictionary keyed by drive object id, parameter number and
 * array index, and creates each symbol from the parsed parameter description the first time it is
 * requested. Offline values travel as a binary blob: the constructor and DeSerialize read the blob
 * into symbols. Commit writes the values back in one of two ways: into an attached property
 * adapter, or by running a save command when no adapter is attached. CommitWithAttributeAccess
 * instead writes the blob straight into the config object's attribute. Commit returns early while
 * a blob is being loaded, while the persistence is read-only, and while a Bulkoperation is alive;
 * in the last case the outermost Dispose commits. In an online session, DeSerialize loads nothing,
 * and the adapter and attribute writes return without writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider
{
    /// <summary>
    /// The drive's parameter symbols by drive object id, parameter number and array index, over the
    /// parameter description package the config object names; offline values are kept in a blob
    /// attribute of the config object.
    /// </summary>
    internal class Symbols : Dictionary<SymbolIdentification, Symbol>
    {
        /// <summary>
        /// Parsed once from the description package string, then indexed by DO type and parameter
        /// number whenever a symbol is created.
        /// </summary>
        private readonly DriveTypeDescription m_SymbolDescriptions;
        private IPropertyAdapter m_PropertyAdapter;
        /// <summary>
        /// Counts how many times the adapter has been attached; only the first attachment installs
        /// it (see the PropertyAdapter setter).
        /// </summary>
        private int m_propertyAdapterReferences;
        /// <summary>
        /// Loaded lazily on the first Commit that has no property adapter attached.
        /// </summary>
        private ICommandProcessor m_CommandProcessor;
        private readonly IConfigBase m_ConfigBase;
        private readonly ICommandTarget m_CommandTarget;
        /// <summary>
        /// Attribute that holds the value blob; the constructor reads it and
        /// CommitWithAttributeAccess writes it.
        /// </summary>
        private readonly string m_PersistAttributeName;
        /// <summary>
        /// Non-zero while at least one Bulkoperation is undisposed; Commit returns early during
        /// that time.
        /// </summary>
        private int m_BulkOperationCounter;
        /// <summary>
        /// The last blob read or written. ParametersChanged compares incoming adapter values with
        /// it, so an unchanged value does not trigger a reload.
        /// </summary>
        private CoreBlob m_Buffer;
        private readonly bool m_bIsOnline;
        /// <summary>
        /// True while DeSerialize loads values, so any Commit made meanwhile returns without
        /// writing.
        /// </summary>
        private bool m_bDeserializing;
        /// <summary>
        /// Set only when the core object offers a persistence service; without one it stays false.
        /// </summary>
        private readonly bool m_CorePersistanceIsReadOnly;

        internal Symbols(ICommandTarget commandTarget, IConfigBase configBase, string persistAttributeName, IWorkingContext workingContext)
        {
            m_CommandTarget = commandTarget;
            m_ConfigBase = configBase;
            m_PersistAttributeName = persistAttributeName;

            AttributeAccessCode attributeAccessControl = new AttributeAccessCode();
            string parameterDescription = ((IConfigObject)configBase).AttributeAccess.GetAnyAttribute<string>(
                "GaNDrive_ParameterDescription", attributeAccessControl, "");
            CoreBlob buffer = ((IConfigObject)configBase).AttributeAccess.GetAnyAttribute<CoreBlob>(
                persistAttributeName, attributeAccessControl, (CoreBlob)null);

            // Fixed for the life of this collection and passed to every symbol it creates.
            m_bIsOnline = ((configBase.OperationalMode & OperationalModes.Online) != 0);
            m_SymbolDescriptions = new DriveTypeDescription(parameterDescription);
            m_Buffer = buffer;
            // Loads the stored values into newly created symbols. A null blob or an online session
            // leaves the dictionary empty.
            InitSymbols(buffer, false);

            ICorePersistence service = configBase.CoreObject.Persistence;
            if (service != null)
                m_CorePersistanceIsReadOnly = service.IsReadOnly;
        }

        internal DriveTypeDescription SymbolDescriptions
        {
            get { return m_SymbolDescriptions; }
        }

        internal IPropertyAdapter PropertyAdapter
        {
            get
            {
                return m_PropertyAdapter;
            }
            // The reference counter counts the panels that attach the adapter. Only the assignment that
            // finds the count at zero installs the adapter and subscribes. Later non-null
            // assignments only count up. Assigning null counts down and unsubscribes when zero is
            // reached, so every non-null assignment needs a matching null.
            set
            {
                if (value == null)
                {
                    // Trace: attaching A at count 0 installs A and subscribes (count 1). Attaching
                    // B only raises the count to 2, and A stays installed. One null lowers the
                    // count to 1 and keeps A. A second null reaches 0, unsubscribes, and then sets
                    // the field to null below.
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

        private ICommandProcessor CommandProcessor
        {
            get
            {
                if (m_CommandProcessor == null)
                {
                    // Resolved through the config object's working context. The "as" cast gives
                    // null when the loaded object is not a command processor.
                    IDlcManager dlcManager = ((IConfigObject)m_ConfigBase).ConfigObject.EvvazaBasicsFacade.WorkingContext.DlcManager;
                    m_CommandProcessor = dlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                }
                return m_CommandProcessor;
            }
        }

        /// <summary>
        /// The symbol of a parameter of a drive object, created from its description on first use.
        /// </summary>
        internal Symbol getSymbol(ushort parameterNumber, ushort DOId)
        {
            // The key carries array index 0, so this overload and the ranged overload with
            // arrayIndex 0 share one dictionary entry. Whichever call creates that entry first
            // fixes its count.
            SymbolIdentification symbolIdentification = new SymbolIdentification(DOId, parameterNumber);
            Symbol symbol;
            TryGetValue(symbolIdentification, out symbol);
            if (symbol == null)
            {
                SymbolDescription symbolDescription = m_SymbolDescriptions[(DOType)DOId][parameterNumber];
                if (symbolDescription == null)
                    return null;
                // Example: a scalar with ArrayLength 0 gets count 1. An array with ArrayLength 4
                // gets count 4, covering the whole array from index 0.
                symbol = new Symbol(this, m_bIsOnline, symbolDescription, DOId, 0,
                    symbolDescription.ArrayLength == 0 ? (ushort)1 : (ushort)symbolDescription.ArrayLength);
                this[symbolIdentification] = symbol;
            }
            return symbol;
        }

        /// <summary>
        /// The symbol of count elements of an array parameter from arrayIndex on.
        /// </summary>
        internal Symbol getSymbol(ushort parameterNumber, ushort arrayIndex, ushort count, ushort DOId)
        {
            SymbolIdentification symbolIdentification = new SymbolIdentification(DOId, parameterNumber, arrayIndex);
            Symbol symbol;
            TryGetValue(symbolIdentification, out symbol);
            if (symbol == null)
            {
                SymbolDescription symbolDescription = m_SymbolDescriptions[(DOType)DOId][parameterNumber];
                if (symbolDescription == null)
                    return null;
                // The count is taken as passed; it is not compared with the description's
                // ArrayLength.
                symbol = new Symbol(this, m_bIsOnline, symbolDescription, DOId, arrayIndex, count);
                this[symbolIdentification] = symbol;
            }
            return symbol;
        }

        /// <summary>
        /// The symbols of every parameter the description package lists for a drive object type.
        /// </summary>
        internal List<Symbol> getSymbolList(DOType doType)
        {
            DOTypeDescription description;
            // An unknown DO type yields an empty list rather than null.
            if (!m_SymbolDescriptions.TryGetValue(doType, out description))
                return new List<Symbol>();
            // Ordered by parameter number. Parameters whose lookup gives null are dropped, and
            // every symbol found is added to the dictionary as a side effect.
            return description.SymbolDescriptions.Keys.OrderBy(n => n)
                .Select(n => getSymbol((ushort)n, (ushort)doType)).Where(s => s != null).ToList();
        }

        /// <summary>
        /// writes the changed values to the configuration
        /// </summary>
        internal void Commit()
        {
            // This check runs before the bulk check. A Commit blocked here is not repeated later,
            // while one blocked by a bulk operation is made up by the last Dispose.
            if (m_bDeserializing || m_CorePersistanceIsReadOnly)
            {
                // nothing to do in these cases
                return;
            }

            if (m_BulkOperationCounter != 0)
            {
                return;
            }

            // With an adapter attached, the blob goes to the adapter; otherwise the save command
            // is run on the core object with input validation turned off.
            if (m_PropertyAdapter != null)
            {
                CommitWithPropertyAdapter();
            }
            else
            {
                ICommand cmd = CommandProcessor.CreateCommand("Siemens.Welrator.Evvaza.HSP0311.SaveParameter");
                cmd.CommandTarget = m_CommandTarget;
                cmd.CommandObjects = new List<object> { m_ConfigBase.CoreObject };
                cmd.WorkingContext = m_ConfigBase.EvvazaBasicsFacade.WorkingContext;
                cmd.Arguments.Add("RequiresInputValidation", false);
                CommandProcessor.Execute(cmd);
            }
        }

        internal void CommitWithPropertyAdapter()
        {
            if (m_bIsOnline)
            {
                return;
            }

            // Unsubscribing around the write keeps the adapter's change notification from calling
            // ParametersChanged and reloading the blob that was just written.
            m_PropertyAdapter.PropertyChanged -= ParametersChanged;
            CoreBlob blob = SerializationData;
            if (blob != null)
            {
                m_Buffer = blob;
                m_PropertyAdapter.PropertyValue = blob;
            }
            m_PropertyAdapter.PropertyChanged += ParametersChanged;
        }

        internal bool CommitWithAttributeAccess()
        {
            // Online, it reports success without writing anything.
            if (m_bIsOnline)
                return true;

            CoreBlob blob = SerializationData;
            if (blob != null)
            {
                m_Buffer = blob;
                AttributeAccessResult aar = ((IConfigObject)m_ConfigBase).AttributeAccess.SetAnyAttribute<CoreBlob>(
                    m_PersistAttributeName, blob);
                return aar.IsOkay;
            }

            return false;
        }

        internal bool AcceptUploadData(ICommand command)
        {
            // Expects CommandObjects[0] to be the uploaded symbols dictionary and
            // CommandObjects[1] the list of inconsistent symbols. Other types make the casts throw
            // InvalidCastException.
            IDictionary<SymbolIdentification, Symbol> _uploadedSymbols = (IDictionary<SymbolIdentification, Symbol>) command.CommandObjects[0];
            IList<Symbol> _inconsistentSymbols = (IList<Symbol>)command.CommandObjects[1];

            // Step 1: writable symbols missing from the upload are set to null. This raises their
            // ValueChangedEvent, and offline their value then falls back to the default.
            foreach (KeyValuePair<SymbolIdentification, Symbol> symbolPair in this)
            {
                if (!_uploadedSymbols.ContainsKey(symbolPair.Key) && !symbolPair.Value.SymbolDescription.ReadOnly)
                {
                    symbolPair.Value.CurrentValue = null;
                }
            }

            // Step 2: copies uploaded values through getSymbol by parameter number and DO id,
            // which means into the entry at array index 0, creating it when needed. The uploaded
            // key's array index is not used.
            foreach (KeyValuePair<SymbolIdentification, Symbol> symbolPair in _uploadedSymbols)
            {
                if (!symbolPair.Value.SymbolDescription.ReadOnly)
                {
                    getSymbol(symbolPair.Key.ParameterNumber, symbolPair.Key.DOId).CurrentValue = symbolPair.Value.CurrentValue;
                }
            }

            // Runs after step 2, so an inconsistent symbol's value overrides an uploaded value for
            // the same parameter.
            foreach (Symbol symbol in _inconsistentSymbols)
            {
                if (!symbol.SymbolDescription.ReadOnly)
                {
                    getSymbol(symbol.ParameterNumber, symbol.DOId).CurrentValue = symbol.CurrentValue;
                }
            }

            // The result is whether the attribute write succeeded.
            return CommitWithAttributeAccess();
        }

        private CoreBlob SerializationData
        {
            get
            {
                // A MemoryStream over a fixed array cannot grow, so all records together must fit
                // in Count * 60 bytes; for example, 3 symbols allow 180 bytes.
                byte[] data = new byte[Count * 60];
                using (Stream stream = new MemoryStream(data))
                {
                    BinaryWriter binaryWriter = new BinaryWriter(stream);
                    foreach (var s in Keys)
                    {
                        // Read-only symbols are skipped. For a writable offline symbol with no
                        // stored value, CurrentValue returns its default, so defaults are written
                        // too unless the default is null.
                        if (!this[s].SymbolDescription.ReadOnly && this[s].CurrentValue != null)
                        {
                            // Record layout: DOId, ParameterNumber, ArrayIndex and Count, each a
                            // little-endian UInt16, followed by the elements. For example, a WORD
                            // scalar takes 8 + 2 = 10 bytes.
                            binaryWriter.Write(s.DOId);
                            binaryWriter.Write(s.ParameterNumber);
                            binaryWriter.Write(this[s].ArrayIndex);
                            // DeSerialize reads this Count as the number of elements that follow,
                            // so it must equal the number of elements written below.
                            binaryWriter.Write(this[s].Count);

                            object[] objectArray;
                            if (this[s].CurrentValue.GetType() == typeof(object[]))
                            {
                                objectArray = (object[])this[s].CurrentValue;
                            }
                            else
                            {
                                // Wrapping a scalar in a one-element array lets both cases share
                                // the same element writer.
                                objectArray = new[] { this[s].CurrentValue };
                            }

                            // Each element is converted to the symbol's data type before writing.
                            // Data types not listed below write no elements after the header.
                            WriteDriveSpecificDataType(binaryWriter, s, objectArray);
                        }
                    }

                    // Trims the blob to the bytes actually written; the rest of the fixed buffer
                    // is dropped.
                    byte[] newData = new byte[binaryWriter.BaseStream.Position];
                    Array.Copy(data, newData, binaryWriter.BaseStream.Position);
                    return new CoreBlob(newData);
                }
            }
        }

        private void WriteDriveSpecificDataType(BinaryWriter binaryWriter, SymbolIdentification s, object[] objectArray)
        {
            DriveSpecificType DataType = this[s].DataType;
            switch (DataType)
            {
                case DriveSpecificType.CHAR:
                    foreach (var o in objectArray)
                    {
                        // BinaryWriter writes a char in UTF-8 by default, so values below 128 take
                        // one byte and higher values more. ReadChar reads them back with the same
                        // encoding.
                        binaryWriter.Write(Convert.ToChar(o));
                    }
                    break;
                case DriveSpecificType.WORD:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToUInt16(o));
                    }
                    break;
                case DriveSpecificType.INT:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToInt16(o));
                    }
                    break;
                case DriveSpecificType.DWORD:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToUInt32(o));
                    }
                    break;
                case DriveSpecificType.DINT:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToInt32(o));
                    }
                    break;
                case DriveSpecificType.REAL:
                    foreach (var o in objectArray)
                    {
                        binaryWriter.Write(Convert.ToSingle(o));
                    }
                    break;
            }
        }

        internal void InitSymbols(CoreBlob blob, bool reset)
        {
            // Reset drops the stored values: every symbol starts again from its default.
            if (reset)
            {
                foreach (Symbol symbol in Values)
                    symbol.initvalue(null);
            }

            DeSerialize(blob);
        }

        internal void DeSerialize(CoreBlob blob)
        {
            // A null blob leaves every current value unchanged.
            if (blob == null)
            {
                return;
            }

            if (m_bIsOnline)
            {
                return;
            }

            // Set before any value is loaded, so a Commit reached through value-change handlers
            // returns early instead of writing the blob back.
            this.m_bDeserializing = true;

            Stream stream = blob.GetStream(BlobMode.ReadOnly);
            BinaryReader binaryReader = new BinaryReader(stream);
            List<SymbolIdentification> symbolIdentifications = new List<SymbolIdentification>();
            // A single struct is reused for every record. Because it is a value type, each
            // dictionary store and each list Add copies its current fields.
            SymbolIdentification symbolIdentification = new SymbolIdentification(0, 0);
            // Reads records until the end of the stream; every record must be complete.
            while (stream.Position < stream.Length)
            {
                symbolIdentification.DOId = binaryReader.ReadUInt16();
                symbolIdentification.ParameterNumber = binaryReader.ReadUInt16();
                ushort arrayindex = binaryReader.ReadUInt16();
                symbolIdentification.ArrayIndex = arrayindex;

                // The description is looked up before the symbol exists. A DOId the package does
                // not describe, or an unknown parameter number, throws here.
                var symbolDescription = m_SymbolDescriptions[(DOType)symbolIdentification.DOId][symbolIdentification.ParameterNumber];
                Symbol symbol;
                TryGetValue(symbolIdentification, out symbol);
                if (symbol == null)
                {
                    symbol = new Symbol(this, m_bIsOnline,
                        symbolDescription,
                        symbolIdentification.DOId, arrayindex,
                            symbolDescription.ArrayLength == 0 ? (ushort)1 : (ushort)symbolDescription.ArrayLength);
                    this[symbolIdentification] = symbol;
                }
                // Sized from the symbol's count. Elements the record does not supply stay null.
                var dataValue = new object[symbol.Count];
                ReadDriveSpecificDataType(binaryReader, symbol, dataValue);
                // A symbol with count 1 receives its single element as a scalar, and an array
                // symbol receives the whole object[]. Both pass through the CurrentValue setter,
                // which converts them to the described data type.
                symbol.initvalue(symbol.Count == 1 ? dataValue[0] : dataValue);
                symbolIdentifications.Add(symbolIdentification);
            }

            // Symbols the blob does not mention are reset to null, so after loading, the stored
            // values match the blob exactly.
            foreach (KeyValuePair<SymbolIdentification, Symbol> de in this)
            {
                if (!symbolIdentifications.Contains(de.Key))
                {
                    de.Value.initvalue(null);
                }
            }

            this.m_bDeserializing = false;
        }

        private static void ReadDriveSpecificDataType(BinaryReader binaryReader, Symbol symbol, object[] objectArray)
        {
            // The count comes from the record header, not from the symbol; for example, a DWORD
            // record with count 3 consumes 12 bytes.
            ushort count = binaryReader.ReadUInt16();

            DriveSpecificType dataType = symbol.DataType;
            switch (dataType)
            {
                case DriveSpecificType.CHAR:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadChar();
                    }
                    break;
                case DriveSpecificType.WORD:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadUInt16();
                    }
                    break;
                case DriveSpecificType.INT:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadInt16();
                    }
                    break;
                case DriveSpecificType.DWORD:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadUInt32();
                    }
                    break;
                case DriveSpecificType.DINT:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadInt32();
                    }
                    break;
                case DriveSpecificType.REAL:
                    for (int i = 0; i < count; i++)
                    {
                        objectArray[i] = binaryReader.ReadSingle();
                    }
                    break;
            }
        }


        /// <summary>
        /// update the buffer and the symbols if the a parameter property was changed
        /// </summary>
        private void ParametersChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (PropertyAdapter == null)
            {
                return;
            }

            // The adapter value is read as a byte[]. A blob equal to m_Buffer, such as one this
            // collection wrote itself, causes no reload.
            CoreBlob blob = new CoreBlob(PropertyAdapter.PropertyValue as byte[]);
            if (blob.CompareTo(m_Buffer) == 0)
            {
                return;
            }

            m_Buffer = blob;
            // Reloading replaces the stored values with the adapter's blob; online it loads
            // nothing.
            ReadParameters();
        }
        internal void ReadParameters()
        {
            DeSerialize(m_Buffer);
        }


        /// <summary>
        /// delays the commit of the symbols until the last bulk operation is disposed
        /// </summary>
        internal class Bulkoperation : IDisposable
        {
            private Symbols m_Symbols;

            /// <summary>
            /// Meant for a using block. Nested instances only raise the counter, and only the
            /// outermost Dispose commits.
            /// </summary>
            internal Bulkoperation(Symbols Symbols)
            {
                m_Symbols = Symbols;
                Symbols.m_BulkOperationCounter++;
            }

            void IDisposable.Dispose()
            {
                m_Symbols.m_BulkOperationCounter--;
                if (m_Symbols.m_BulkOperationCounter == 0)
                {
                    m_Symbols.Commit();
                }
                // Clearing the reference means a second Dispose fails with NullReferenceException
                // instead of lowering the counter again.
                m_Symbols = null;
            }
        }
    }
}
