/*
 * Configuration-time variant of the GALDAVIA trace device logic, which reads a trace configuration
 * by passing it to the base initialization.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.TechTrace.Editor.Interfaces.Strategy;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace
{
    /// <summary>
    /// Trace device configuration logic for GALDAVIA (V90).
    /// </summary>
    internal class DeviceConfigurationLogicGALDAVIA
        : DeviceLogicGALDAVIA, ITraceDeviceConfigurationLogic, ITraceDeviceLogic, ITraceDeviceLogicInfo, IPropertyContainer
    {
        /// <summary>
        /// The descriptor list given to the base constructor must be static, because C# allows only
        /// static members in a constructor initializer.
        /// </summary>
        internal DeviceConfigurationLogicGALDAVIA(ICommandProcessor CommandProcessor,
                                                 TraceDeviceStrategyGALDAVIA strategy)
            : base(m_GenericDeviceLogicPropertyDescriptors, CommandProcessor, strategy)
        {
        }

        /// <summary>
        /// The readOnly argument is ignored, and Initialize is always called with false.
        /// </summary>
        void ITraceDeviceConfigurationLogic.ReadConfiguration(ITraceConfiguration configuration, bool readOnly)
        {
            Initialize(configuration, false);
        }
    }
}
