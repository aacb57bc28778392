using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common
{
    /// <summary>
    /// Enum for data set values.
    /// </summary>
    public enum DataSetType
    {
        /// <summary>
        /// The order matches the data set keys; if any code casts these to integers, reordering
        /// would change those numbers.
        /// </summary>
        CDS,
        DDS,
        EDS,
        MDS,
        PDS
    }
}
