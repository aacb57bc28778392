/*
 * Hands out one drive data set synchronization service per core object. The service is created on
 * first request and cached, so later requests for the same core object get the same instance. A
 * null core object yields null instead.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService.Interfaces;
using Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces;
using System.Runtime.CompilerServices;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService
{
    internal class ToDoSyncServiceFactory : IToDoSyncServiceFactory
    {
        /// <summary>
        /// ConditionalWeakTable holds its keys weakly, so a cached service lives only as long as
        /// its core object is referenced elsewhere; the table is static and shared by every factory
        /// instance.
        /// </summary>
        private static readonly ConditionalWeakTable<ICoreObject, ToDoDriveDataSetSynchronService> m_DataSetServices = new ConditionalWeakTable<ICoreObject, ToDoDriveDataSetSynchronService>();

        /// <summary>
        /// Each read builds a new factory, but because the cache is static every factory sees the
        /// same services.
        /// </summary>
        public static IToDoSyncServiceFactory Factory => new ToDoSyncServiceFactory();


        public IToDoParameterNotification GetDoDriveDataSetSynchronService(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                return null;
            }
            return GetDrivateService(coreObject);
        }

        public Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces.IToDoDriveDataSetSynchronService<T> GetDoDriveDataSetSynchronService<T>(ICoreObject doCoreObject) where T : IToDoEPOSSynchronService
        {
            if (doCoreObject == null)
            {
                return null;
            }
            // The as cast yields null when the cached service does not implement the generic
            // interface for T.
            return GetDrivateService(doCoreObject) as Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces.IToDoDriveDataSetSynchronService<T>;
        }

        private ToDoDriveDataSetSynchronService GetDrivateService(ICoreObject doCoreObject)
        {
            if (!m_DataSetServices.TryGetValue(doCoreObject, out ToDoDriveDataSetSynchronService dataSetService))
            {
                dataSetService = new ToDoDriveDataSetSynchronService(doCoreObject);
                m_DataSetServices.Add(doCoreObject, dataSetService);
            }
            return dataSetService;
        }
    }
}
