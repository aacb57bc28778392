// Stand-in for the host framework: the sync domain's ACF: the results of its scheduling.

namespace Siemens.Welrator.HwConfiguration.PNFunctions
{
    public interface IAcfSyncDomain
    {
        SlcAndLautherResults SlcAndLautherResults { get; }
    }
}
