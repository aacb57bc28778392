using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable
{
    /// <summary>
    /// Provides the fixed set of values the spinner buttons step through.
    /// </summary>
    internal interface IStandardValueAdapter
    {
        /// <summary>
        /// Returns list of standard values for spinner buttons.
        /// </summary>
        /// <returns>List of un-typed <c>object</c></returns>
        IList<object> GetStandardValues();
    }
}
