namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService
{
    /// <summary>
    /// Marker of every service the factory hands out.
    /// </summary>
    public interface ITiaServiceBase
    {
    }
}
