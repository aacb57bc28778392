// Stand-in for the host framework: small enums of the release management.
namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    public enum ProductType { Product = 0, OptionPackage = 1 }
}
