// Stand-in for the host framework: subslot numbers with a fixed meaning.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants
{
    public enum SpecialSlotNumber { MPIAndModuleProxy = 0 }
}
