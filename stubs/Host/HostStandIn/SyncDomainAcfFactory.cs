// Stand-in for the host framework: the host's ACF factory of sync domains.
using Siemens.Welrator.HwConfiguration.Basics.Acf;

namespace HostStandIn
{
    public class SyncDomainAcfFactory : StandInDlc, IAcfFactory
    {
        public const string DlcName = "Siemens.Welrator.HwConfiguration.PNFunctions.SyncDomainAcfFactory";

        public IAcf CreateAcf(IAcfInfo acfInfo) => acfInfo.Name == AcfSyncDomain.AcfName ? new AcfSyncDomain(acfInfo) : null;
    }
}
