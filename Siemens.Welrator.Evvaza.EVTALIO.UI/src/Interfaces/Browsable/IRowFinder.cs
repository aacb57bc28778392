using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable
{
    /// <summary>
    /// This interface supports search for DrivePropertyAdapter on IPropertyGrid object order by value.
    /// </summary>
    /// <typeparam name="T">any object typ</typeparam>
    internal interface IRowFinder<in T>
    {
        /// <summary>
        /// Search for row DrivePropertyAdapter in PropertyGrid.
        /// </summary>
        /// <param name="value">The value to search.</param>
        /// <param name="comparer">The comparer object.</param>
        /// <returns>Target row.</returns>
        IPropertyContainer FindRow(T value, IRowComparer comparer);
    }
}
