/*
 * Each constant uses nameof, so its value equals its own identifier: CompileTypes is
 * "CompileTypes".
 */
namespace Evvaza.BusinessLogic.PNDriver.HSP.ConsistencyCheck
{


    public static class CheckConsistency
    {

        #region Public Fields

        /// <summary>
        /// Renaming the class also changes this value.
        /// </summary>
        public const string Name = nameof(CheckConsistency);
        public const string CompileTypes = nameof(CompileTypes);
        public const string CompileScope = nameof(CompileScope);
        public const string CentralCheckForwarderStationId = nameof(CentralCheckForwarderStationId);

        #endregion

    }
}
