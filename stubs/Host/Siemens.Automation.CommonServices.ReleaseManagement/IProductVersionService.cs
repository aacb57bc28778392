// Stand-in for the host framework: tells the installed products of a kind (e.g. the option packages).
using System.Collections.Generic;

namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    public interface IProductVersionService
    {
        IList<IProductVersion> GetProductVersions(ProductType productType);
    }
}
