/*
 * Process-wide singleton that caches one motor component table per firmware version. On the first
 * request for a version, it creates a table and fills it by reading that version's "MotorList"
 * data through MotorDataReader and a MotorDataCollector. The filled table is stored, and later
 * requests return it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Motor;
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Acx;
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData
{
    [ExcludeFromCodeCoverage]
    sealed internal class MotorDataTableMap : IComponentTableMap
    {
        /// <summary>
        /// The lookup dictionary is created on first use and shared by every call on the single
        /// instance.
        /// </summary>
        private readonly Lazy<IDictionary<string, IParameterizableComponentTable>> m_LazyMotorTable =
            new Lazy<IDictionary<string, IParameterizableComponentTable>>(
                () => new Dictionary<string, IParameterizableComponentTable>());

        private static readonly Lazy<IComponentTableMap> s_LazyInstance =
            new Lazy<IComponentTableMap>(() => new MotorDataTableMap());

        public static IComponentTableMap Instance => s_LazyInstance.Value;
        IParameterizableComponentTable IComponentTableMap.GetTable(string fwVersion)
        {
            // A null or an empty version throws ArgumentNullException.
            if (string.IsNullOrEmpty(fwVersion))
            {
                throw new ArgumentNullException(nameof(fwVersion));
            }
            var lookup = m_LazyMotorTable.Value;

            if (lookup.TryGetValue(fwVersion, out var motorTable))
            {
                return motorTable;
            }

            motorTable = new MotorComponentTable();
            IFwDataCollector collector = new MotorDataCollector(motorTable);
            // The table is filled before it is stored, so if Read throws nothing is cached and the
            // next call for that version reads again.
            new MotorDataReader().Read(fwVersion, MotorListTag, collector);

            lookup.Add(fwVersion, motorTable);

            return motorTable;
        }

        private const string MotorListTag = "MotorList";

        /// <summary>
        /// Private so that Instance is the only way to obtain the map.
        /// </summary>
        private MotorDataTableMap()
        {

        }
    }
}
