// Stand-in for the host framework: an installed product: its id and version.
namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    public interface IProductVersion
    {
        /// <summary>The product id with its version, e.g. "Vendor.Product:V1.0".</summary>
        string Id { get; }
        string Version { get; }
    }
}
