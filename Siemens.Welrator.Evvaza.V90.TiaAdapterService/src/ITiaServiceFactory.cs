/*
 * Contract shared by the top-level factory and its sub-factories.
 */
namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService
{
    public interface ITiaServiceFactory
    {
        #region Public Function

        T GetService<T>(object parameters) where T : ITiaServiceBase;

        #endregion
    }
}
