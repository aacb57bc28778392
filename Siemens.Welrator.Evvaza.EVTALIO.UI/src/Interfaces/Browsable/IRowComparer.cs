using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable
{
    /// <summary>
    /// Result object for IRowFinder
    /// </summary>
    internal interface IRowComparer: IComparer<object>
    {
        /// <summary>
        /// Gets the nearest row.
        /// </summary>
        IPropertyContainer NearestRow { get; }
    }
}
