// Stand-in for the host framework: the editor views a product package leaves out or adds.
using System.Collections.Generic;

namespace Siemens.Welrator.HwConfiguration.Application.ProductPackageInfo
{
    public interface IProductPackageViewsInfo
    {
        IList<string> GetExcludedViews();
        IList<string> GetInlcudedViews();
    }
}
