/*
 * Immutable record that pairs a parameter number with a value used during download and a value
 * used afterwards. The constructor fixes all three, and no setters exist.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation.Loader
{
    class SafetyParameter
    {
        public ushort ParameterNumber { get; }

        public object ValueInDownload { get; }

        public object ValuePostDownload { get; }

        public SafetyParameter(ushort parameterNumber, object valueInDownload, object valuePostDownload)
        {
            ParameterNumber = parameterNumber;
            ValueInDownload = valueInDownload;
            ValuePostDownload = valuePostDownload;
        }
    }
}
