// Stand-in for the host framework: the installation's metadata: a service's files are the folder named after it in a part's data/ folder.
using Siemens.Automation.Basics.IO;
using Siemens.Automation.Basics.PackagingService;

namespace Siemens.Automation.Basics.MetaService
{
    public class MetaServiceFacade
    {
        public static MetaServiceFacade InstallationMetaService { get; } = new MetaServiceFacade();

        public IMetaAccess GetServiceMeta(string serviceName) => new PackageMetaAccess(PackagingAccess.Open("data/" + serviceName));

        private sealed class PackageMetaAccess : IMetaAccess
        {
            private readonly IPackagingService m_Package;
            public PackageMetaAccess(IPackagingService package) { m_Package = package; }
            public PlatformStream Open(string fileName) => new PlatformStream(m_Package.OpenStream(fileName));
            public void Dispose() => m_Package.Dispose();
        }
    }
}
