/*
 * Wraps a configuration module's drive data so callers can read parameter symbols by name or by
 * number and data-set index, write a batch of parameter values, and tell whether an undo or redo
 * is running. The constructor takes the MDD access factory from the drive data and subscribes to
 * the undo manager found through the working context's DlcResolver. Dispose removes those
 * handlers, so each wrapper should be disposed once it is no longer used.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Undo;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData
{
    sealed internal class ConfigAccessWrapper : IDisposable
    {
        /// <summary>
        /// Cached by FwVersion after the first read; while it is null or empty, every access reads
        /// the symbol again.
        /// </summary>
        string m_FwVersion;
        private readonly IFC2DriveData m_Fc2DriveData;
        private readonly IWorkingContext m_WorkingContext;
        private IUndoManager m_UndoManager;

        internal ConfigAccessWrapper(IConfigBase module, IFC2DriveData fc2DriveData)
        {
            m_Fc2DriveData = fc2DriveData;
            m_WorkingContext = module.EvvazaBasicsFacade.WorkingContext;
            MddFactory = fc2DriveData.GetMddAccessFactory();
            RegisterEvents();
        }

        public bool IsUndoRedoExecuting { get; set; }

        public IMddAccessFactory MddFactory { get; }

        public string FwVersion
        {
            get
            {
                // Reads the "FwVersion" symbol's current value only while the cache is empty, then
                // stores it and returns it.
                return string.IsNullOrEmpty(m_FwVersion)
                    ? m_FwVersion = GetParameter("FwVersion").CurrentValue.ToString()
                    : m_FwVersion;
            }
        }

        public ISymbol GetParameter(string parameterName)
        {
            return MddFactory.GetMddSymbol(parameterName);
        }

        public ISymbol GetParameter(int parameterNumber, uint dataSetIndex)
        {
            var parameterName = CreateParamName(parameterNumber, dataSetIndex);
            return GetParameter(parameterName);
        }

        public bool SetParameters(IDictionary<ISymbol, object> paramValueMap)
        {
            // A null or empty map returns false without calling the drive data, so false covers
            // both "nothing to write" and a failed write.
            if (paramValueMap == null || paramValueMap.Count == 0)
            {
                return false;
            }
            return m_Fc2DriveData.GetSetParameterValue().SetParameters(paramValueMap).IsOkay;
        }

        /// <summary>
        /// Pads the number to six digits and the index to four, e.g. number 307 with index 1 gives
        /// "v_p000307_0001".
        /// </summary>
        private string CreateParamName(int parameterNumber, uint parameterIndex)
        {
            return string.Format("v_p{0:D6}_{1:D4}", parameterNumber, parameterIndex);
        }

        private void RegisterEvents()
        {
            m_UndoManager = m_WorkingContext.DlcResolver.Get<IUndoManager>();

            // Without an undo manager no handlers are attached, and IsUndoRedoExecuting only
            // changes if set through its public setter.
            if (m_UndoManager == null) { return; }

            m_UndoManager.Executed += UndoManagerExecuted;
            m_UndoManager.Executing += UndoManagerExecuting;
        }

        private void UnRegisterEvents()
        {
            if (m_UndoManager == null) { return; }

            m_UndoManager.Executed -= UndoManagerExecuted;
            m_UndoManager.Executing -= UndoManagerExecuting;
        }

        /// <summary>
        /// Executing sets the flag and Executed clears it, so the flag is true only between the two
        /// events.
        /// </summary>
        private void UndoManagerExecuting(object sender, EventArgs eventArgs)
        {
            IsUndoRedoExecuting = true;
        }

        private void UndoManagerExecuted(object sender, EventArgs eventArgs)
        {
            IsUndoRedoExecuting = false;
        }

        public void Dispose()
        {
            UnRegisterEvents();
            m_UndoManager = null;
        }
    }
}
