// Stand-in for the host framework: tells the host about a product package.
namespace Siemens.Welrator.HwConfiguration.Application.ProductPackageInfo
{
    public interface IProductPackageInfo
    {
    }
}
