// Stand-in for the host framework: the catalogue products a product package supports and enables.
using System.Collections.Generic;

namespace Siemens.Welrator.HwConfiguration.Application.ProductPackageInfo
{
    public interface IProductPackageCatalogInfo
    {
        IEnumerable<string> GetSupportedProductIds();
        bool IsEnabled(string productId, bool silentMode);
    }
}
