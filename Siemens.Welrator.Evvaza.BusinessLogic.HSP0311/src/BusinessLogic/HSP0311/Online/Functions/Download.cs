/*
 * Writes writable offline parameter values to the drive in one pass. Execute takes every offline
 * symbol, keeps those that IsDownLoadRelevant accepts, and copies each kept value onto the
 * matching online symbol. It then sends them in a single synchronous write and judges success from
 * both the overall result and each symbol's access result. Progress goes to the load service at 1%
 * before the work and 100% after. A success or failure message that carries the number of symbols
 * sent is logged in both cases. Construct once with all collaborators, then call Execute.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.DomainServices;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices;


using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.Functions
{

    internal class Download
    {
        #region Attribute

        /// <summary />
        protected ISymbolWriter m_Writer = null;

        /// <summary />
        protected IWorkingContext m_WorkingContext = null;

        /// <summary />
        protected ISymbols m_OnlineSymbols = null;
        /// <summary />
        protected ISymbols m_OfflineSymbols = null;

        private LoadService m_LoadService = null;
        private int m_Id = 0;
        #endregion

        #region CTor
        /// <summary>
        /// The id is passed as the first argument to every LoadService.Step call, so it must match
        /// the entry the load service expects for this download.
        /// </summary>
        internal Download(int id, ISymbolWriter writer, IWorkingContext workingContext, ISymbols onlineSymbols, ISymbols offlineSymbols, LoadService loadService)
        {
            m_WorkingContext = workingContext;
            m_OfflineSymbols = offlineSymbols;
            m_OnlineSymbols = onlineSymbols;
            m_Writer = writer;
            m_LoadService = loadService;
            m_Id = id;
        }
        #endregion

        /// <summary />
        public bool Execute()
        {
            System.Collections.Generic.IDictionary<SymbolIdentification, Symbol> dict = m_OfflineSymbols.GetSymbols();
            // A SortedList keyed by SymbolIdentification makes the write go out in key order
            // rather than dictionary order; writing through the indexer replaces rather than
            // throws on a repeated key.
            System.Collections.Generic.SortedList<SymbolIdentification, Symbol> list = new System.Collections.Generic.SortedList<SymbolIdentification, Symbol>();

            // Step 1  set progress bar to 1%
            m_LoadService.Step(m_Id, 1);

            // not all symbols need to be written (FOR EXAMPLE HWconfig)
            foreach (System.Collections.Generic.KeyValuePair<SymbolIdentification, Symbol> kvp in dict)
            {
                if (IsDownLoadRelevant(kvp.Value.SymbolDescription))
                {
                    // get writable online symbols
                    Symbol oSymbol = m_OnlineSymbols.GetSymbol(kvp.Value.ParameterNumber, kvp.Key.DOId);
                    // init new value format and order to offline symbols
                    oSymbol.CurrentValue = kvp.Value.CurrentValue;

                    list[kvp.Key] = oSymbol;
                }
            }

            // All collected symbols go out in one synchronous call; an empty list still makes the
            // call and, if it reports Done, counts as success with a count of 0.
            OnlineAccessResult ret = m_Writer.WriteSync(list.Values);

            // Success needs the overall code to be Done and every symbol's LastAccessResult to be
            // 0 or 255; for results 255, 0, 3 the third symbol sets false and the loop stops
            // there. If the overall code is not Done, the loop breaks after the first symbol.
            bool bResult = ret.ResultCode == OnlineErrorState.Done;
            foreach (Symbol symbol in list.Values)
            {
                if (symbol.LastAccessResult != 255 && symbol.LastAccessResult != 0)
                {
                    bResult = false;
                }

                if (!bResult)
                {
                    break;
                }
            }

            m_LoadService.Step(m_Id, 100);

            // The message parameter is the number of symbols that were sent, not the number that
            // succeeded; only the message template differs between success and failure.
            string[] param = new string[1];
            param[0] = list.Count.ToString();
            if (bResult)
            {
                m_LoadService.MessagePathFactory.FeedbackContext.Log("GaNDrive.Messages", "Text_InfoWriteTemplateParam2", m_LoadService.MessagePathFactory.DisplayStrategy, new MessageCellParameters(null, param));
            }
            else
            {
                m_LoadService.MessagePathFactory.FeedbackContext.Log("GaNDrive.Messages", "Text_InfoWriteTemplateParam3", m_LoadService.MessagePathFactory.DisplayStrategy, new MessageCellParameters(null, param));
            }

            return bResult;
        }

        /// <summary>
        /// A symbol is written only if it has a description, is not read-only and is flagged for
        /// writing in a download; a null description means not relevant.
        /// </summary>
        internal static bool IsDownLoadRelevant(Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx.SymbolDescription sd)
        {
            if (sd == null)
            {
                return false;
            }

            if (sd.ReadOnly)
            {
                return false;
            }

            if (!sd.WriteInDl)
            {
                return false;
            }

            return true;
        }
    }
}
