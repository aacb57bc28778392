/*
 * Adapts the shared device logic for reading trace records. Each instance is built with the
 * generic property descriptors and initialises itself from a record when one is read.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.TechTrace.Editor.Interfaces.Strategy;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
using Siemens.Automation.Basics.Collections;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.MetaService;
using Siemens.TechTrace.Editor.Interfaces.CultureVariant;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Helper;
using Siemens.Automation.FrameApplication.PropertyEditor;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic.ConfigurationInspector;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace
{
    /// <summary>
    /// Device logic used to read trace records.
    /// </summary>
    internal class DeviceRecordLogicGALDAVIA : DeviceLogicGALDAVIA, ITraceDeviceRecordLogic
    {
        /// <summary>
        /// Passes the shared descriptors built by the base type's static constructor.
        /// </summary>
        internal DeviceRecordLogicGALDAVIA(ICommandProcessor CommandProcessor, TraceDeviceStrategyGALDAVIA DeviceStategy): base(m_GenericDeviceLogicPropertyDescriptors, CommandProcessor, DeviceStategy)
        {
        }

        #region ITraceDeviceRecordLogic

        /// <summary>
        /// Initialises with the read-only flag set to true, so no default signals are added and the
        /// controllers are created read-only. Transient records still get their signals' units and
        /// selection filled in.
        /// </summary>
        void ITraceDeviceRecordLogic.ReadRecord(ITraceRecord record, bool readOnly)
        {
            Initialize(record, true);
        }

        #endregion

    }
}
