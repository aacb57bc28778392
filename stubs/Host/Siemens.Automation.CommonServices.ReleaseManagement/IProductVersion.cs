// Stand-in for the host framework: an installed product: its name and version.
namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    public interface IProductVersion
    {
        /// <summary>The product id with its version, e.g. "Vendor.Product:V1.0".</summary>
        string Id { get; }
        string ProductName { get; }
        string Version { get; }
    }
}
