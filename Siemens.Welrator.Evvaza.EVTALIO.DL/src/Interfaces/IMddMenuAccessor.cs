using Siemens.Welrator.Evvaza.EVTALIO.DL.Implementation;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces
{
    /// <summary>
    /// Get the menu information from MDD
    /// </summary>
    public interface IMddMenuAccessor
    {
        /// <summary>
        /// Get the items in menu
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="menuName">The name of the menu</param>
        /// <returns>The items in the menu</returns>
        object GetMenuParameters(object configObject, string menuName);

        /// <summary>
        /// Get the label(name) of the menu.
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="menuName">The name of the menu</param>
        /// <returns>The label of the menu</returns>
        string GetLabel(object configObject, string menuName);

        /// <summary>
        /// Get the access of the menu
        /// </summary>
        /// <param name="configObject">Configuration object</param>
        /// <param name="menuName">The name of the menu</param>
        /// <returns>The access of the menu</returns>
        string GetAccess(object configObject, string menuName);
    }
}
