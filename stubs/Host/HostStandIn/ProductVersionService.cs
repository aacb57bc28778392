// Stand-in for the host framework: the installed products; the stand-in installs the engineering framework alone, without option packages.
using System.Collections.Generic;
using Siemens.Automation.CommonServices.ReleaseManagement;

namespace HostStandIn
{
    public class ProductVersionService : StandInDlc, IProductVersionService
    {
        public const string DlcName = "Siemens.Automation.CommonServices.ReleaseManagement.ProductVersionService";

        public IList<IProductVersion> GetProductVersions(ProductType productType) => new List<IProductVersion>();
    }
}
