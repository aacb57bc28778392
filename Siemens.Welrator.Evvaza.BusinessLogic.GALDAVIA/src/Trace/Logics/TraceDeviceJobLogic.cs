/*
 * Binds one trace record to a device strategy and turns the strategy's device-side trace states
 * into the editor's job states. ReadRecord must run first. It stores the record and, through the
 * Initialize override, also keeps it as the configuration that InstallJob and RemoveJob use.
 * StartReadJob subscribes OnStateChanged to the strategy and starts observation. Each state change
 * is mapped and written to the record, and reaching Complete starts reading the samples.
 * StopReadJob unsubscribes, stops observation and resets the state to Stop.
 */
using Siemens.TechTrace.Editor.Interfaces.Strategy;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
using System;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Logics
{
    internal class TraceDeviceJobLogic : DeviceLogicGALDAVIA, ITraceDeviceJobLogic
    {
        private ITraceRecord m_Record = null;

        private TraceDeviceStrategyGALDAVIA m_TraceDeviceStrategy = null;

        private ITraceConfiguration m_TraceConfiguration = null;

        /// <summary>
        /// Starts at Stop and changes only through OnStateChanged, StartReadJob, StopReadJob or the
        /// internal setter.
        /// </summary>
        private TraceJobState m_TraceState = TraceJobState.Stop;

        /// <summary>
        /// Set by StartReadJob and when a finished trace starts the sample read. Cleared by
        /// StopReadJob, ActivateJob and DeactivateJob.
        /// </summary>
        private bool m_bIsReading = false;

        #region Members

        internal TraceJobState TraceState
        {
            get
            {
                return m_TraceState;
            }

            set
            {
                m_TraceState = value;
            }
        }

        internal bool IsReading
        {
            get
            {
                return m_bIsReading;
            }
        }

        internal TraceDeviceStrategyGALDAVIA TraceDeviceStrategy
        {
            get
            {
                return m_TraceDeviceStrategy;
            }
            set
            {
                m_TraceDeviceStrategy = value;
            }
        }

        internal ITraceRecord Record
        {
            get
            {
                return m_Record;
            }
        }
        #endregion

        public TraceDeviceJobLogic(ICommandProcessor CommandProcessor, TraceDeviceStrategyGALDAVIA strategy)
            : base(m_GenericDeviceLogicPropertyDescriptors, CommandProcessor, strategy)
        {

            m_TraceDeviceStrategy = strategy;
        }

        #region ITraceDeviceJobLogic Member

        bool ITraceDeviceJobLogic.JobActive
        {
            get
            {
                // PreTrigger, Complete and Stop all count as inactive.
                return (TraceState == TraceJobState.Run || TraceState == TraceJobState.Trigger);
            }
        }

        bool ITraceDeviceJobLogic.JobActiveHandlingEnabled
        {
            get
            {
                return true;
            }
        }

        bool ITraceDeviceJobLogic.JobReadOnly
        {
            get
            {
                return false;
            }
        }

        bool ITraceDeviceJobLogic.ReadJobHandlingEnabled
        {
            get
            {
                return true;
            }
        }

        bool ITraceDeviceJobLogic.ActivateJob()
        {
            // Any read in progress is marked finished before the trace is started on the device.
            // DeactivateJob does the same before stopping it.
            if (m_bIsReading)
            {
                m_bIsReading = false;
            }
            bool hr = TraceDeviceStrategy.HandleTrace(true);
            return hr;
        }

        bool ITraceDeviceJobLogic.DeactivateJob()
        {
            
            if (m_bIsReading)
            {
                m_bIsReading = false;
            }
            bool hr = TraceDeviceStrategy.HandleTrace(false);
            return hr;
        }

        bool ITraceDeviceJobLogic.InstallJob()
        {
            // Passes the record and the configuration stored by Initialize, so ReadRecord must
            // have run before this.
            return TraceDeviceStrategy.InstallJob(this, m_Record, m_TraceConfiguration, this.TraceConfigurationContainer);
        }

        internal void OnStateChanged(object sender, EventArgs e)
        {
            TraceJobState oldJobState = TraceState;
            // Several device states can map to one job state. For example, TRACE_PREPARE and
            // TRACE_NORMAL both give Trigger, so a change between those two is dropped by the
            // check below.
            switch (TraceDeviceStrategy.CurrentState)
            {
                case UploadDownload.BO.Siemens.WELRATOR.TM.Services.Lib.TraceState.TRACE_WAIT:
                    TraceState = TraceJobState.PreTrigger;
                    break;
                case UploadDownload.BO.Siemens.WELRATOR.TM.Services.Lib.TraceState.TRACE_PREPARE:
                case UploadDownload.BO.Siemens.WELRATOR.TM.Services.Lib.TraceState.TRACE_NORMAL:
                    TraceState = TraceJobState.Trigger;
                    break;
                case UploadDownload.BO.Siemens.WELRATOR.TM.Services.Lib.TraceState.TRACE_RUNNING:
                    TraceState = TraceJobState.Run;
                    break;
                case UploadDownload.BO.Siemens.WELRATOR.TM.Services.Lib.TraceState.TRACE_FINISHED:
                    TraceState = TraceJobState.Complete;
                    break;
                default:
                    TraceState = TraceJobState.Stop;
                    break;
            }
            // A repeated notification that maps to the same job state leaves the record untouched
            // and does not start a second sample read.
            if (TraceState == oldJobState)
                return;
            if (TraceState != m_Record.JobState)
            {
                m_Record.JobState = TraceState;

                if (TraceState == TraceJobState.Complete)
                {
                    // The sample read starts only on the transition into Complete, and the reading
                    // flag is set before it starts.
                    m_bIsReading = true;
                    TraceDeviceStrategy.ReadSignalsSamples(this, m_Record, this.TraceConfigurationContainer);
                }
            }
        }

        void ITraceDeviceJobLogic.ReadRecord(ITraceRecord record, bool readOnly)
        {
            m_Record = record;
            // The record is passed as the configuration, so the override below also stores it in
            // m_TraceConfiguration.
            Initialize(m_Record, true);
        }

        bool ITraceDeviceJobLogic.RemoveJob()
        {

            // The strategy removes its job only when its last configuration ID equals this
            // record's configuration ID; otherwise nothing is removed. Both paths return true.
            if(TraceDeviceStrategy.LastConfigurationID != m_TraceConfiguration.Id)
            {
                return true;
            }

            TraceDeviceStrategy.RemoveJob();

            return true;
        }

        bool ITraceDeviceJobLogic.StartReadJob()
        {
            m_bIsReading = true;

            // The record and the local state are both reset to Stop before subscribing, so the
            // first notification is compared against Stop.
            m_Record.JobState = TraceState = TraceJobState.Stop;
            // The handler is attached before observation starts, so it is in place for any state
            // change raised from then on.
            this.TraceDeviceStrategy.OnStateChanged += new EventHandler(OnStateChanged);

            this.TraceDeviceStrategy.StartObservation();
            return true;
        }

        bool ITraceDeviceJobLogic.StopReadJob()
        {
            // A new delegate for the same instance and method equals the one added in
            // StartReadJob, so this removes that subscription.
            this.TraceDeviceStrategy.OnStateChanged -= new EventHandler(OnStateChanged);
            this.TraceDeviceStrategy.StopObservation();
            m_Record.JobState = TraceState = TraceJobState.Stop;
            m_bIsReading = false;
            return true;
        }
        #endregion

        protected override void Initialize(ITraceConfiguration configuration, bool IsReadOnly)
        {
            // Keeps the configuration for InstallJob and RemoveJob before passing it on to the
            // base class.
            m_TraceConfiguration = configuration;

            base.Initialize(configuration, IsReadOnly);
        }
    }
}
