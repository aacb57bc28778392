// Stand-in for the host framework: the results of a sync domain's schedule calculation.

namespace Siemens.Welrator.HwConfiguration.PNFunctions
{
    public class SlcAndLautherResults
    {
        /// <summary>The time the IRT part of the cycle takes, in ns.</summary>
        public long CalculatedPartIrt { get; set; }
    }
}
