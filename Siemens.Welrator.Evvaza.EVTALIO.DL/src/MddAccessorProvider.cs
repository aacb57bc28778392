using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Implementation;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL
{
    /// <summary>
    /// Provides accessors for menus and variables of the MDD.
    /// </summary>
    public class MddAccessorProvider
    {
        /// <summary>
        /// Get the parameters of menu
        /// </summary>
        public IMddMenuAccessor GetMddMenuAccessor()
        {
            // Each call returns a new accessor; the accessors keep no instance state, so callers
            // may hold one or ask again.
            return new Implementation.MddMenuAccessor();
        }

        /// <summary>
        /// Get the information of variables
        /// </summary>
        public IMddVariableAccessor GetMddVariableAccessor()
        {
            // The variable accessor shares one static unit-group cache across every instance
            // returned here.
            return new Implementation.MddVariableAccessor();
        }
    }
}
