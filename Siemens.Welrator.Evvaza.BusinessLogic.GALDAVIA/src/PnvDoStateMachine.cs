/*
 * Carries a drive-state transition as event data and performs a parameter download from offline
 * symbols to a connected drive. Constructing Download runs the whole download at once. It reads
 * the online values of parameters 29000 and 922 on DO id 2, stops without writing if either read
 * returns null, writes whichever differs from offline and, if one did, compares uploads taken
 * before and after to find parameters the drive changed by itself. It then builds a sorted batch
 * of writable, relevant offline values plus null values for visible online-only parameters. That
 * batch is written between setting parameter 10 on DO ids 1 and 2 to 29 and resetting it to 0.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA
{
    namespace BusinessLogic.GALDAVIA.Online.Functions
    {
        /// <summary>
        /// Immutable pair of the drive state before and after a change, set once in the
        /// constructor.
        /// </summary>
        internal class StateEventArg : EventArgs
        {
            private DriveState m_OldState;
            private DriveState m_NewState;
            internal DriveState OldState { get { return m_OldState; } }
            internal DriveState NewState { get { return m_NewState; } }

            internal StateEventArg(DriveState oldState, DriveState newState)
            {
                m_OldState = oldState;
                m_NewState = newState;
            }

        }

        internal class Download
        {
            protected ISymbolWriter m_Writer;
            protected ISymbolReader m_Reader;
            protected IWorkingContext m_WorkingContext;
            protected ISymbols m_OnlineSymbols;
            protected ISymbols m_OfflineSymbols;
            LoadService m_LoadService;

            /// <summary>
            /// Holds the constructor's fresh result until a failed 29000 write sets WriteFailed or
            /// the final batch write replaces it; the early returns on null reads leave it
            /// untouched.
            /// </summary>
            OnlineAccessResult m_Result;
            /// <summary>
            /// returns result of the last write command
            /// </summary>
            internal OnlineAccessResult onlineAccessResult
            {
                get { return m_Result; }
            }
            /// <summary>
            /// check if last down state was successful
            /// </summary>
            internal bool Success
            {
                get
                {
                    // Compares only the result code; whether a freshly constructed result counts
                    // as Normal depends on the default of OnlineAccessResult.
                    return m_Result.ResultCode == OnlineErrorState.Normal;
                }
            }


            /// <summary>
            /// All the work runs inside this constructor, and id is passed on only to the uploads,
            /// so afterwards the object serves just to read the result.
            /// </summary>
            internal Download(int id, ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols onlineSymbols, ISymbols offlineSymbols, LoadService loadService)
            {
                m_WorkingContext = workingContext;
                m_OfflineSymbols = offlineSymbols;
                m_OnlineSymbols = onlineSymbols;
                m_Writer = writer;
                m_Reader = reader;
                m_LoadService = loadService;

                m_Result = new OnlineAccessResult();
                writeDoInstances(id);
            }

            /// <summary>
            /// This function tells which parameters are will be down with the current download function
            /// </summary>
            /// <param name="parameterNr"></param>
            /// <returns></returns>
            internal static bool isDownLoadRelevant(ushort parameterNr)
            {
                // Starts as relevant and is cleared by the excluded numbers. Traced: 9, 10, 3101,
                // 3103, 995, 4750 and 3981 give false, while 8, 3102 and 4800 give true.
                bool modified = true;
                if (parameterNr >= 9 && parameterNr <= 10) //7111pp877 contolword
                    modified = false;
                // The ranges that return at once and the numbers that only clear the flag both end
                // in false, so the order of the checks does not change the answer.
                if (parameterNr >= 990 && parameterNr <= 999)
                    return false;
                if (parameterNr == 3103 || parameterNr == 3101)
                    modified = false;

                if (parameterNr >= 4700 && parameterNr <= 4799) //7111K2666 4p3/8p5 nicht aktiv freigeben
                    return false;

                if (parameterNr >= 3980 && parameterNr <= 3983) //cross commands (always reset after execution)
                    return false;

                return modified;
            }

            private void writeDoInstances(int id)
            {
                // Parameter 29000 on DO id 2 is looked up in both symbol sets, but only the online
                // one is read from the device.
                Symbol offParameterfile = m_OfflineSymbols.getSymbol(2, 29000);
                Symbol onParameterfile = m_OnlineSymbols.getSymbol(2, 29000);
                object onlineVal = m_Reader.readSync(onParameterfile);
                // A null read is treated as no connection: the method returns before any write and
                // leaves m_Result as constructed.
                if (onlineVal == null) //offline
                    return;

                Symbol onOptPlaceholder = m_OnlineSymbols.getSymbol(2, 922);
                Symbol offOptPlaceholder = m_OfflineSymbols.getSymbol(2, 922);
                object onlineVal2 = m_Reader.readSync(onOptPlaceholder);
                if (onlineVal2 == null) //offline
                    return;

                // Compared against the offline symbol's stored value, not against a second device
                // read.
                bool parameterIsEqual = Utilities.EqualValue(onlineVal, offParameterfile.CurrentValue);
                bool optionFieldIsEqual = Utilities.EqualValue(onlineVal2, offOptPlaceholder.CurrentValue);

                // Collects the keys the drive changed by itself after 29000 or 922 was written; it
                // stays empty when neither differs.
                SortedSet<SymbolIdentification> allParameterChangedByDownload = new SortedSet<SymbolIdentification>();

                //add 29943
                Symbol onIntAdd = m_OnlineSymbols.getSymbol(2, 29943);

                // The snapshot is taken before any write, so that UploadParameterCheck can diff it
                // against an upload taken afterwards.
                Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions.Upload onlineBefore = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions.Upload(id, m_Reader, m_OnlineSymbols, m_LoadService);

                if (!parameterIsEqual)
                {
                    onParameterfile.CurrentValue = offParameterfile.CurrentValue;
                    m_Writer.WriteSync(onParameterfile);
                    // Any access result other than 255 counts as a failed write: the result is
                    // marked WriteFailed and nothing further is written.
                    if (onParameterfile.LastAccessResult != 255)
                    {
                        m_Result.ResultCode = OnlineErrorState.WriteFailed;
                        return;
                    }

                    // A null read here ends the download with no batch write and with m_Result
                    // unchanged.
                    object interfaceVal = m_Reader.readSync(onIntAdd);
                    if (interfaceVal == null)
                        return;
                    //avoid datatype and status problem with waiting for the Ready bit
                    do
                    {
                        // Sleeps before each read, so the wait lasts at least one second; polling
                        // continues while bit 1 of parameter 29943 is set.
                        System.Threading.Thread.Sleep(1000);
                        interfaceVal = m_Reader.readSync(onIntAdd);
                    } while (SymbolDescription.getBit(interfaceVal, 1));
                }
                if (!optionFieldIsEqual)
                {
                    onOptPlaceholder.CurrentValue = offOptPlaceholder.CurrentValue;
                    // Unlike the 29000 write, the outcome of this write is not checked.
                    m_Writer.WriteSync(onOptPlaceholder);
                }

                if (!parameterIsEqual || !optionFieldIsEqual)
                {
                    // A second upload is made only when one of the two parameters was rewritten,
                    // to find parameters the drive altered in response.
                    UploadParameterCheck(id, onlineBefore, allParameterChangedByDownload);
                }

                IDictionary<SymbolIdentification, Symbol> offlineSymbols = m_OfflineSymbols.getSymbols();
                // Keyed by SymbolIdentification, so the batch goes out in key order; the offline
                // symbol count is used only as the starting capacity.
                SortedList<SymbolIdentification, Symbol> listOfSymbols = new SortedList<SymbolIdentification, Symbol>(offlineSymbols.Count);

                ParameterValueCheck(offlineSymbols, allParameterChangedByDownload, listOfSymbols);
                foreach (KeyValuePair<SymbolIdentification, Symbol> keyValue in onlineBefore.UploadedSymbols)
                {
                    // Visible online parameters that are absent from the offline set and were not
                    // changed by the drive are queued with a null value. For example, a visible
                    // key that appears only in the upload is written as null.
                    if (!offlineSymbols.ContainsKey(keyValue.Key) && !allParameterChangedByDownload.Contains(keyValue.Key) && Symbols.VisibleParameters.Contains(keyValue.Key))
                    {
                        //remove other parameters which differ from the offline list
                        Symbol newSymbol = m_OnlineSymbols.getSymbol(keyValue.Key.DOId, keyValue.Key.ParameterNumber);
                        newSymbol.CurrentValue = null;
                        listOfSymbols[keyValue.Key] = newSymbol;
                    }
                }

                // Parameter 10 on DO ids 1 and 2 is set to 29 before the batch and back to 0 after
                // it, bracketing the batch write; the results of these four writes are not kept.
                Symbol onCOBalance = m_OnlineSymbols.getSymbol(1, 10);
                Symbol onCOBalance2 = m_OnlineSymbols.getSymbol(2, 10);
                onCOBalance.CurrentValue = 29;
                onCOBalance2.CurrentValue = 29;

                m_Writer.WriteSync(onCOBalance);
                m_Writer.WriteSync(onCOBalance2);

                // Only this batch result is stored in m_Result, so Success reflects the batch
                // alone.
                m_Result = m_Writer.WriteSync(listOfSymbols.Values);

                onCOBalance.CurrentValue = 0;
                onCOBalance2.CurrentValue = 0;
                m_Writer.WriteSync(onCOBalance);
                m_Writer.WriteSync(onCOBalance2);

            }

            /// <summary>
            /// For each offline symbol that passes every filter, copies its value onto a fresh
            /// online symbol with the same key and adds that symbol to listOfSymbols. An entry with
            /// a key already present overwrites the earlier one.
            /// </summary>
            private void ParameterValueCheck(IDictionary<SymbolIdentification, Symbol> offlineSymbols, SortedSet<SymbolIdentification> modifiedbyWriting, SortedList<SymbolIdentification, Symbol> listOfSymbols)
            {
                foreach (KeyValuePair<SymbolIdentification, Symbol> keyValue in offlineSymbols)
                {
                    ushort number = keyValue.Value.ParameterNumber;
                    // The symbol must be neither ReadOnly nor OnlySet0, and must not be the
                    // parameter-file number 29000.
                    if (!keyValue.Value.SymbolDescription.ReadOnly &&
                        !keyValue.Value.SymbolDescription.OnlySet0 &&
// and parameter 29000 internal Parameter (drive parameter file) will not written
                        number != 29000)
                    {
                        // Parameter 29003 passes only when the download enabler reports
                        // ControlModeChanged; every other number passes this check regardless.
                        if (Helper.CustomDownloadEnabler.GetObject().ControlModeChanged || number != 29003)//Control Mode has changed
                        {
                            // and parameter 922 internal Parameter (drive parameter file) will not written // option field
                            if (number != 922)
                            {
                                if (isDownLoadRelevant(number))
                                {
                                    //parameterSetChangedByCurrentParSet
                                    if (Symbols.VisibleParameters.Contains(keyValue.Key) || !modifiedbyWriting.Contains(keyValue.Key))//complex problem (TStates)
                                    {
                                        Symbol newSymbol = m_OnlineSymbols.getSymbol(keyValue.Key.DOId, number);
                                        newSymbol.CurrentValue = keyValue.Value.CurrentValue;
                                        listOfSymbols[keyValue.Key] = newSymbol;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Adds to modifiedbyWriting every key whose value changed between the two uploads,
            /// appeared only afterwards, or disappeared. For example, before {A=1, B=2} and after
            /// {A=1, B=3, C=0} adds B and C.
            /// </summary>
            private void UploadParameterCheck(int id, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions.Upload uploadBefore, SortedSet<SymbolIdentification> modifiedbyWriting)
            {
                Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions.Upload uploadAfter = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions.Upload(id, m_Reader, m_OnlineSymbols, m_LoadService);

                foreach (KeyValuePair<SymbolIdentification, Symbol> keyValue in uploadAfter.UploadedSymbols)
                {
                    Symbol value;
                    if (uploadBefore.UploadedSymbols.TryGetValue(keyValue.Key, out value))
                    {
                        if (!Utilities.EqualValue(keyValue.Value.CurrentValue, value.CurrentValue))//changed value
                        {
                            modifiedbyWriting.Add(keyValue.Key);
                        }
                    }
                    else
                    {
                        modifiedbyWriting.Add(keyValue.Key);
                    }
                }
                // This second pass catches keys that were present before but are absent after,
                // which the first loop cannot see.
                foreach (KeyValuePair<SymbolIdentification, Symbol> keyValue in uploadBefore.UploadedSymbols)
                {
                    Symbol value;
                    if (!uploadAfter.UploadedSymbols.TryGetValue(keyValue.Key, out value))
                    {
                        modifiedbyWriting.Add(keyValue.Key);
                    }
                }
            }
        }
    }
}
