// Stand-in for the host framework: the isochronous synchronisation protocols a PROFINET interface supports.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues
{
    public enum PnIrtSupportedSyncProtocols
    {
        None = 0,
        OrangeClock = 1
    }
}
