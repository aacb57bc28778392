using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    /// <summary>
    /// Provides data set information of parameters.
    /// </summary>
    internal interface IDataSetInfoProvider : IViewService
    {
        /// <summary>
        /// Returns the data set name of the given parameter.
        /// </summary>
        /// <param name="parameterNumber">parameter number.</param>
        /// <returns>data set name.</returns>
        string GetDataSetName(int parameterNumber);
    }
}
