namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet
{
    /// <summary>
    /// Marker of the services that wrap an attribute set of a core object.
    /// </summary>
    public interface IAttributeSetService : ITiaServiceBase
    {
    }
}
