/*
 * Holds the settings shared while one adapter model is built, so a builder can fill it once and
 * pass it to the helpers that create the device, proxy and submodule adapter objects. Fields that
 * are not assigned keep the defaults given here.
 */
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using System.Collections.Generic;

namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.ModelBuilder
{
    /// <summary>
    /// class used as context for creating the adapter model
    /// </summary>
    public class ModelBuilderCustomContext
    {
        internal uint IOSystemNumber;
        internal int IODeviceNumber;
        internal uint? pnAlarmFilter = null;
        internal bool? IsClockSyncModeActivatedForAllModules { get; set; }
        internal IList<string> MappingObjects { get; set; }
        internal IConfigObject cfgIuMDataSource
        {
            get { return m_cfgIuMDataSource; }
            set { m_cfgIuMDataSource = value; }
        }
        private IConfigObject m_cfgIuMDataSource;
        internal bool processImagesDefault = true;
        internal int hwCompatModeFromCPU = -1;
        internal int vendorId = 42;

        /// <summary>
        /// Returns false when no mapping list was assigned; otherwise it checks whether the list
        /// contains the given object type.
        /// </summary>
        internal bool HasMappingObject(string objectType)
        {
            if (MappingObjects == null)
                return false;
            else
                return MappingObjects.Contains(objectType);
        }
    }
}
