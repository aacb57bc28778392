namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService.Interfaces;
    using Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces;

    /// <summary>
    /// Data set synchronization service.
    /// </summary>
    internal class ToDoDriveDataSetSynchronService :
        IToDoDriveDataSetSynchronService,
        IToDoParameterNotification,
        IToDoDriveDataSetSynchronService<IToDoEPOSSynchronService>
    {
        /// <summary>
        /// Only data set 0 exists, and every lookup is checked against this list.
        /// </summary>
        private const uint DataSet0 = 0;

        /// <summary>
        /// Occurs when data sets changed. This needs to be public as MC adaption needs to subscribe to this event.
        /// </summary>
        public event EventHandler<DataSetChangedEventArgs> DataSetsChanged;

        /// <summary>
        /// One service per data set, created lazily and never removed, so repeated requests return
        /// the same instance and subscriptions stay attached to it.
        /// </summary>
        private readonly Dictionary<uint, ToDoParameterSynchronService> m_DataSetParamServices = new ();
        private readonly Dictionary<uint, ToDoEposSynchronService> m_DataSetEposParamServices = new ();

        /// <summary>
        /// Initializes a new instance of the <see cref="ToDoDriveDataSetSynchronService"/> class.</summary>
        /// <param name="coreObject">The core object.</param>
        public ToDoDriveDataSetSynchronService(ICoreObject coreObject) => CoreObject = coreObject;

        private ICoreObject CoreObject { get; set; }

        /// <summary>
        /// Get list of enabled drive data sets.
        /// </summary>
        /// <param name="dataSets">Output parameter with enabled data sets.</param>
        public void GetEnabledDataSets(out IEnumerable<uint> dataSets)
        {
            dataSets = new uint[]
            {
                DataSet0,
            };
        }

        /// <summary>
        /// Get the synchronization service of the drive data set.
        /// </summary>
        /// <param name="dataSet">drive data set number.</param>
        /// <returns>Returns the parameter synchronization service.</returns>
        public IToDoParameterSynchronService GetSynchronServiceForDDS(uint dataSet)
        {
            GetEnabledDataSets(out var enabledDataSets);
            // Unknown data set numbers give null instead of creating a service.
            return enabledDataSets.Contains(dataSet) ? CreateParameterSynchronService(dataSet) : null;
        }

        /// <summary>
        /// Notification received from the TO Service, that it got a notification about
        /// changed parameter values, so the listeners can be updated.
        /// </summary>
        /// <param name="sender">The sender's object.</param>
        /// <param name="e">The changed parameters event argument.</param>
        void IToDoParameterNotification.OnParametersChanged(object sender, ToDoChangedParametersEventArgs e)
        {
            // Only services already created receive the notification, so InitParameterService must
            // run first or early changes are lost.
            foreach (var entry in this.m_DataSetParamServices)
            {
                entry.Value.OnParametersChanged(sender, e);
            }
        }

        /// <inheritdoc/>
        void IToDoParameterNotification.OnEPOSParametersChanged(object sender, ToDoChangedParametersEventArgs e)
        {
            foreach (var entry in this.m_DataSetEposParamServices)
            {
                entry.Value.OnParametersChanged(sender, e);
            }
        }

        /// <summary>
        /// Initializes the data set drive parameter services for all related datasets.
        /// </summary>
        public void InitParameterService()
        {
            // Creates both services up front so that change notifications have receivers; returns
            // are discarded because both services are kept in the dictionaries.
            _ = CreateParameterSynchronService(DataSet0);
            _ = CreateEposParameterSynchronService(DataSet0);
        }

        /// <summary>
        /// Creates and initializes the new instance for ToDoParameterSynchronService class.
        /// </summary>
        /// <param name="dataSet">The drive data set number.</param>
        /// <returns>The created parameter synchronization service.</returns>
        private IToDoParameterSynchronService CreateParameterSynchronService(uint dataSet)
        {
            // Get-or-create; the instance passed the first time is reused for later requests of
            // that data set.
            if (!this.m_DataSetParamServices.ContainsKey(dataSet))
            {
                var dataSetParamSynchronService = new ToDoParameterSynchronService(this.CoreObject);
                this.m_DataSetParamServices.Add(dataSet, dataSetParamSynchronService);
                return dataSetParamSynchronService;
            }
            else
            {
                return this.m_DataSetParamServices[dataSet];
            }
        }

        /// <summary>
        /// Calls the external event handler.
        /// </summary>
        /// <param name="e">The DataSetEventArgs instance containing the event data.</param>
        protected virtual void OnDataSetsChanged(DataSetChangedEventArgs e) =>
            DataSetsChanged?.Invoke(this, e);

        /// <summary>
        /// Explicit implementation used by the generic interface; it shares the same
        /// enabled-data-set check as the non-EPOS lookup.
        /// </summary>
        IToDoEPOSSynchronService IToDoDriveDataSetSynchronService<IToDoEPOSSynchronService>.
            GetSynchronServiceForDDS(uint dataSet)
        {
            GetEnabledDataSets(out var enabledDataSets);
            return enabledDataSets.Contains(dataSet) ? CreateEposParameterSynchronService(dataSet) : null;
        }

        /// <summary>
        /// Creates and initializes the new instance for ToDoEPOSSynchronService class.
        /// </summary>
        /// <param name="dataSet">The drive data set number.</param>
        /// <returns>The created EPOS synchronization service.</returns>
        private ToDoEposSynchronService CreateEposParameterSynchronService(uint dataSet)
        {
            if (!this.m_DataSetEposParamServices.ContainsKey(dataSet))
            {
                var dataSetParamSynchronService = new ToDoEposSynchronService(this.CoreObject);
                this.m_DataSetEposParamServices.Add(dataSet, dataSetParamSynchronService);
                return dataSetParamSynchronService;
            }
            else
            {
                return this.m_DataSetEposParamServices[dataSet];
            }
        }
    }
}
